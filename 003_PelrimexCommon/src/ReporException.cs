using System;
using System.IO;
using System.Net;

namespace Pelrimex.Common
{
	/// <summary>
	/// Error reports: kept as files in the reports folder beside the program, then sent to the depot host.
	/// </summary>
	public class ReporException
	{
		private const string ReportUrl = "http://www.depot-host.example/depot/report";
		
		/// <summary>
		/// Folder of the reports not sent yet.
		/// </summary>
		public static string ReportFolder {
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reports"); }
		}
		
		/// <summary>
		/// Keep a report of the exception; never throws.
		/// </summary>
		public static void CreateReport(Exception exception)
		{
			try {
				Directory.CreateDirectory(ReportFolder);
				string file = Path.Combine(ReportFolder, DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + Guid.NewGuid().ToString("N") + ".txt");
				string report = "Date: " + DateTime.Now.ToString("u") + "\r\n";
				report += "System: " + WindowsVersion.GetCurrent().Edition + " " + Windows.ComputerSystemArchType + "\r\n\r\n";
				report += exception.ToString();
				File.WriteAllText(file, report);
			} catch (Exception e) {
				Console.WriteLine(e.Message);
			}
		}
		
		/// <summary>
		/// Send the kept reports through the proxy settings; those sent are removed, the rest kept.
		/// Never throws.
		/// </summary>
		public static void UploadReports()
		{
			try {
				if (!Directory.Exists(ReportFolder)) return;
				foreach (string file in Directory.GetFiles(ReportFolder, "*.txt")) {
					try {
						byte[] data = File.ReadAllBytes(file);
						HttpWebRequest request = WebRequest.Create(ReportUrl) as HttpWebRequest;
						request.Method = "POST";
						request.UserAgent = "CalriTo";
						request.ContentType = "text/plain; charset=utf-8";
						request.Proxy = WebProxyParameters.GetProxy();
						request.ContentLength = data.Length;
						Stream stream = request.GetRequestStream();
						stream.Write(data, 0, data.Length);
						stream.Close();
						request.GetResponse().Close();
						File.Delete(file);
					} catch (Exception e) {
						// Kept for the next upload.
						Console.WriteLine(e.Message);
					}
				}
			} catch (Exception e) {
				Console.WriteLine(e.Message);
			}
		}
	}
}
