// Stand-in for the depot host (www.depot-host.example), which can't be reached from here.
// Run on this machine and set CalriTo's web proxy to it (127.0.0.1 and its port): the requests
// for http://www.depot-host.example/depot/... then come here and are answered from a release
// folder made by examples/MakeRelease. Error reports posted to /depot/report are kept in its
// reports/ folder.
//
//   mono stubs/bin/DepotServer.exe FOLDER [PORT]      (PORT 8080 unless given)
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Stubs
{
	public class DepotServer
	{
		private HttpListener listener;
		private Thread thread;
		private string folder;

		public DepotServer(string folder, int port)
		{
			this.folder = Path.GetFullPath(folder);
			listener = new HttpListener();
			listener.Prefixes.Add("http://*:" + port + "/");
		}

		/// <summary>Folder where posted reports are kept.</summary>
		public string ReportFolder {
			get { return Path.Combine(folder, "reports"); }
		}

		public void Start()
		{
			listener.Start();
			thread = new Thread(Serve);
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		private void Serve()
		{
			while (listener.IsListening) {
				HttpListenerContext context;
				try {
					context = listener.GetContext();
				} catch (Exception) {
					return;
				}
				try {
					Answer(context);
				} catch (Exception e) {
					Console.WriteLine(e.Message);
				}
				context.Response.Close();
			}
		}

		private void Answer(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			HttpListenerResponse response = context.Response;
			// The path below /depot/, with empty segments dropped as a web server does.
			string[] segments = request.Url.AbsolutePath.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			Console.WriteLine(request.HttpMethod + " " + request.Url);
			if (segments.Length < 2 || segments[0] != "depot" || Array.IndexOf(segments, "..") >= 0) {
				response.StatusCode = 404;
				return;
			}
			string relative = String.Join("/", segments, 1, segments.Length - 1);
			if (request.HttpMethod == "POST" && relative == "report") {
				Directory.CreateDirectory(ReportFolder);
				string report = Path.Combine(ReportFolder, DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + Guid.NewGuid().ToString("N") + ".txt");
				using (FileStream stream = File.Create(report)) {
					request.InputStream.CopyTo(stream);
				}
				response.StatusCode = 200;
				return;
			}
			string file = Path.Combine(folder, relative);
			if (request.HttpMethod != "GET" || !File.Exists(file)) {
				response.StatusCode = 404;
				return;
			}
			byte[] data = File.ReadAllBytes(file);
			response.ContentLength64 = data.Length;
			response.OutputStream.Write(data, 0, data.Length);
		}

		public static int Main(string[] args)
		{
			if (args.Length < 1) {
				Console.Error.WriteLine("Usage: DepotServer.exe FOLDER [PORT]");
				return 1;
			}
			int port = args.Length > 1 ? int.Parse(args[1]) : 8080;
			DepotServer server = new DepotServer(args[0], port);
			server.Start();
			Console.WriteLine("Depot stand-in serving " + server.folder + " on port " + port + ": set the web proxy to 127.0.0.1 and this port.");
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
