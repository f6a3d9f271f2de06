using System;
using System.Xml.Serialization;

namespace Pelrimex.Common
{
	/// <summary>
	/// Edition of the operating system, stored in release.xml and install.xml.
	/// </summary>
	[Serializable, XmlRoot("WindowsVersion")]
	public class WindowsVersion
	{
		private string edition;
		
		/// <summary>
		/// Construct (Xml serializer).
		/// </summary>
		public WindowsVersion()
		{
		}
		
		/// <summary>
		/// Construct.
		/// </summary>
		/// <param name="edition">Edition name, such as "Windows XP".</param>
		public WindowsVersion(string edition)
		{
			this.edition = edition;
		}
		
		public string Edition {
			get { return edition; }
			set { edition = value; }
		}
		
		/// <summary>
		/// Edition of the running system; a system that is not Windows NT gives its platform name.
		/// </summary>
		public static WindowsVersion GetCurrent()
		{
			OperatingSystem os = Environment.OSVersion;
			if (os.Platform != PlatformID.Win32NT) {
				return new WindowsVersion(os.Platform.ToString());
			}
			switch (os.Version.Major * 10 + os.Version.Minor) {
				case 50: return new WindowsVersion("Windows 2000");
				case 51: return new WindowsVersion("Windows XP");
				case 52: return new WindowsVersion("Windows Server 2003");
				case 60: return new WindowsVersion("Windows Vista");
				case 61: return new WindowsVersion("Windows 7");
				case 62: return new WindowsVersion("Windows 8");
				case 63: return new WindowsVersion("Windows 8.1");
				default: return new WindowsVersion("Windows " + os.Version.Major);
			}
		}
		
		/// <summary>
		/// Two versions are equal when their editions are.
		/// </summary>
		public override bool Equals(object obj)
		{
			WindowsVersion other = obj as WindowsVersion;
			return other != null && String.Equals(edition, other.edition);
		}
		
		public override int GetHashCode()
		{
			return edition == null ? 0 : edition.GetHashCode();
		}
		
		public override string ToString()
		{
			return edition;
		}
	}
}
