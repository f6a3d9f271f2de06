using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;

namespace Pelrimex.Common
{
	/// <summary>
	/// Proxy settings taken by every web request, kept in proxy.xml beside the program.
	/// </summary>
	[Serializable, XmlRoot(ElementName = "Proxy", IsNullable = false)]
	public class WebProxyParameters
	{
		private bool enabled;
		private string host = "";
		private int port = 8080;
		
		#region Getters and setters
		public bool Enabled {
			get { return enabled; }
			set { enabled = value; }
		}
		
		public string Host {
			get { return host; }
			set { host = value; }
		}
		
		public int Port {
			get { return port; }
			set { port = value; }
		}
		#endregion
		
		/// <summary>
		/// File that keeps the settings between runs.
		/// </summary>
		public static string FileName {
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "proxy.xml"); }
		}
		
		/// <summary>
		/// Open the saved settings; without a saved file no proxy is set.
		/// </summary>
		public static WebProxyParameters Open()
		{
			if (!File.Exists(FileName)) return new WebProxyParameters();
			try {
				FileStream stream = new FileStream(FileName, FileMode.Open, FileAccess.Read);
				XmlSerializer reader = new XmlSerializer(typeof(WebProxyParameters));
				WebProxyParameters parameters = (WebProxyParameters)reader.Deserialize(stream);
				stream.Close();
				return parameters;
			} catch (Exception e) {
				throw new Exception("WebProxyParameters opening error", e);
			}
		}
		
		/// <summary>
		/// Save the settings.
		/// </summary>
		public void Save()
		{
			try {
				File.Delete(FileName);
				FileStream stream = new FileStream(FileName, FileMode.Create, FileAccess.Write);
				XmlSerializer writer = new XmlSerializer(typeof(WebProxyParameters));
				writer.Serialize(stream, this);
				stream.Close();
			} catch (Exception e) {
				throw new Exception("WebProxyParameters saving error", e);
			}
		}
		
		/// <summary>
		/// Proxy for a web request: the saved one when it is enabled, else the system's.
		/// </summary>
		public static IWebProxy GetProxy()
		{
			WebProxyParameters parameters = Open();
			if (!parameters.Enabled) return WebRequest.DefaultWebProxy;
			return new WebProxy(parameters.Host, parameters.Port);
		}
	}
}
