using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Pelrimex.Installer
{
	/// <summary>
	/// Xml serializable object.
	/// </summary>
	[Serializable, XmlRoot(ElementName = "Update", IsNullable = false)]
	public class WebUpdate
	{
		private DateTime time;
		private WebVersion version;
		private string checksum;
		
		/// <summary>
		/// Generate a release file Uri.
		/// </summary>
		/// <param name="baseurl">Base url</param>
		/// <returns>Return new Uri object</returns>
		public Uri ForgeUri(string baseurl)
		{
			// A slash is always inserted, so baseurl must come without a trailing slash to avoid a
			// double slash. Version must be set, or this throws.
			return new Uri(baseurl + "/" + version.ToReleaseFolderName() + "/release.tgz");
		}
		
		/// <summary>
		/// Save Xml serializer file.
		/// </summary>
		/// <param name="file"></param>
		public void Save(string file)
		{
			FileStream stream = null;
			try {
				// Always delete file if already exist !
				File.Delete(file);
				
				// Serialize !
				stream = new FileStream(file, FileMode.Create, FileAccess.Write);
				XmlSerializer writer = new XmlSerializer(typeof(WebUpdate));
				writer.Serialize(stream, this);
				stream.Flush();
				stream.Close();
			} catch (Exception e) {
				if (stream != null) stream.Close();
				throw new Exception("WebUpdate saving error", e);
			}
		}
		
		/// <summary>
		/// Open Xml serializer object.
		/// </summary>
		/// <param name="file"></param>
		public static WebUpdate Open(string file)
		{
			FileStream stream = null;
			try {
				stream = new FileStream(file, FileMode.Open, FileAccess.Read);
				XmlSerializer reader = new XmlSerializer(typeof(WebUpdate));
				// Malformed or foreign XML makes Deserialize throw. That error is wrapped as an
				// opening error with the original inside.
				WebUpdate update = (WebUpdate)reader.Deserialize(stream);
				stream.Close();
				return update;
			} catch (Exception e) {
				if (stream != null) stream.Close();
				throw new Exception("WebUpdate opening error", e);
			}
		}
		
		#region Getters and setters
		public DateTime Time {
			get { return time; }
			set { time = value; }
		}
		
		public WebVersion Version {
			get { return version; }
			set { version = value; }
		}
		
		public string Checksum {
			get { return checksum; }
			set { checksum = value; }
		}
		#endregion
	}
}
