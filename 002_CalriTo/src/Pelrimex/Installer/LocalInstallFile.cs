using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Pelrimex.Common;

namespace Pelrimex.Installer
{
	/// <summary>
	/// State of the local install (install.xml): installed packages, version, dates and choices.
	/// </summary>
	[Serializable, XmlRoot(ElementName = "Install", IsNullable = false)]
	public class LocalInstallFile
	{
		private string[] packages = new string[0];
		private bool agreement;
		private bool use_online;
		private WebVersion version = new WebVersion("0.0.0.0");
		private DateTime install_time = DateTime.MinValue;
		private DateTime last_update_time = DateTime.MinValue;
		private WindowsVersion edition;
		private ArchitectureSystem architecture;
		
		/// <summary>
		/// Open Xml serializer file.
		/// </summary>
		public static LocalInstallFile Open(string file)
		{
			try {
				FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read);
				XmlSerializer reader = new XmlSerializer(typeof(LocalInstallFile));
				LocalInstallFile install = (LocalInstallFile)reader.Deserialize(stream);
				stream.Close();
				return install;
			} catch (Exception e) {
				throw new Exception("LocalInstallFile opening error", e);
			}
		}
		
		/// <summary>
		/// Save Xml serializer file.
		/// </summary>
		public void Save(string file)
		{
			try {
				File.Delete(file);
				FileStream stream = new FileStream(file, FileMode.Create, FileAccess.Write);
				XmlSerializer writer = new XmlSerializer(typeof(LocalInstallFile));
				writer.Serialize(stream, this);
				stream.Close();
			} catch (Exception e) {
				throw new Exception("LocalInstallFile saving error", e);
			}
		}
		
		#region Getters and setters
		public string[] Packages {
			get { return packages; }
			set { packages = value; }
		}
		
		/// <summary>
		/// Licence accepted.
		/// </summary>
		public bool Agreement {
			get { return agreement; }
			set { agreement = value; }
		}
		
		/// <summary>
		/// Web repository chosen rather than a local archive.
		/// </summary>
		public bool UseOnline {
			get { return use_online; }
			set { use_online = value; }
		}
		
		public WebVersion Version {
			get { return version; }
			set { version = value; }
		}
		
		public DateTime InstallTime {
			get { return install_time; }
			set { install_time = value; }
		}
		
		public DateTime LastUpdateTime {
			get { return last_update_time; }
			set { last_update_time = value; }
		}
		
		public WindowsVersion Edition {
			get { return edition; }
			set { edition = value; }
		}
		
		public ArchitectureSystem Architecture {
			get { return architecture; }
			set { architecture = value; }
		}
		#endregion
		
		/// <summary>
		/// Check the package is installed.
		/// </summary>
		public bool HasPackage(string package)
		{
			return Array.IndexOf(packages, package) >= 0;
		}
		
		/// <summary>
		/// Add the packages that are not installed yet.
		/// </summary>
		public void MergePackageList(string[] list)
		{
			List<string> merged = new List<string>(packages);
			foreach (string package in list) {
				if (!merged.Contains(package)) merged.Add(package);
			}
			packages = merged.ToArray();
		}
		
		/// <summary>
		/// Remove the packages from the installed ones.
		/// </summary>
		public void RemovePackageList(string[] list)
		{
			List<string> kept = new List<string>(packages);
			foreach (string package in list) {
				kept.Remove(package);
			}
			packages = kept.ToArray();
		}
	}
}
