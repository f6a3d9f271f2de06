using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Pelrimex.Common;
using Pelrimex.Installer;
using Xunit;

// Tests share the working folder, proxy.xml, the reports folder and MainForm's install.xml.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalriTo.Tests
{
	/// <summary>
	/// A temporary folder with files to release, and LocalInstall driven as MainForm drives it.
	/// </summary>
	public class Sandbox : IDisposable
	{
		public readonly string Root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "calrito-" + Guid.NewGuid().ToString("N"));
		public readonly List<string> Progress = new List<string>();
		public readonly List<string> Errors = new List<string>();
		public string RepositoryMessage;
		public bool RepositoryError;
		private Stubs.DepotServer server;

		public Sandbox()
		{
			Directory.CreateDirectory(Path("startup"));
		}

		public string Path(string relative)
		{
			return System.IO.Path.Combine(Root, relative);
		}

		/// <summary>A file to release, with its content.</summary>
		public string File(string name, string content)
		{
			string file = Path("files/" + name);
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
			System.IO.File.WriteAllText(file, content);
			return file;
		}

		/// <summary>Makes a release in Root/release with the library example.</summary>
		public void MakeRelease(string version, params string[] args)
		{
			List<string> all = new List<string>(new string[] { Path("release"), version, "-systems", Pelrimex.Common.WindowsVersion.GetCurrent().Edition });
			all.AddRange(args);
			Assert.Equal(0, global::MakeRelease.Program.Main(all.ToArray()));
		}

		/// <summary>A release of package alpha (a1, a2) and package beta (b1, b2); returns its local archive.</summary>
		public string MakeAlphaBeta(string version, string content)
		{
			MakeRelease(version, "-path", InstallPath,
				"-packages", "alpha", File("a1.txt", "a1 " + content), File("a2.txt", "a2 " + content),
				"-packages", "beta", File("b1.txt", "b1 " + content), File("b2.txt", "b2 " + content));
			return Path("release/release.tgz");
		}

		/// <summary>Install path of a release file.</summary>
		public string Installed(string package, string name)
		{
			return Path("installed/" + package + "/" + name);
		}

		public string InstallPath {
			get { return Path("installed/%PAK/%FNM"); }
		}

		public LocalInstall Open(string startup = null)
		{
			LocalInstall install = new LocalInstall(startup ?? Path("startup"));
			install.OnActionProgress += (action, message, progress) => { lock (Progress) Progress.Add(message); };
			install.OnActionError += (action, message) => Errors.Add(message);
			return install;
		}

		/// <summary>Refreshes the repository from a local archive or the web, as the package panel does.</summary>
		public void Refresh(LocalInstall install, bool online, string archive)
		{
			install.InstallInfos.UseOnline = online;
			install.Save();
			install.archive_file = archive;
			ManualResetEvent done = new ManualResetEvent(false);
			EventRepositoryAction handler = (message, complete, error) => {
				if (!complete) return;
				RepositoryMessage = message;
				RepositoryError = error;
				// The web refresh also reports each download complete before the last word.
				if (error || message.StartsWith("Repository")) done.Set();
			};
			install.OnRepositoryAction += handler;
			install.StartUpdateRepository();
			Assert.True(done.WaitOne(60000), "repository refresh did not end");
			install.OnRepositoryAction -= handler;
			if (!RepositoryError) install.OpenWebRelease();
		}

		/// <summary>Runs StartInstall, StartUninstall or StartUpdate until OnActionComplete.</summary>
		public void Run(LocalInstall install, Action start, params string[] packages)
		{
			install.ActionPackages.Clear();
			install.ActionPackages.AddRange(packages);
			ManualResetEvent done = new ManualResetEvent(false);
			EventActionComplete handler = action => done.Set();
			install.OnActionComplete += handler;
			start();
			Assert.True(done.WaitOne(60000), "action did not complete");
			install.OnActionComplete -= handler;
		}

		/// <summary>Serves Root/release with the depot stand-in, and points the proxy settings at it.</summary>
		public Stubs.DepotServer Serve()
		{
			int port = FreePort();
			server = new Stubs.DepotServer(Path("release"), port);
			server.Start();
			WebProxyParameters proxy = new WebProxyParameters();
			proxy.Enabled = true;
			proxy.Host = "127.0.0.1";
			proxy.Port = port;
			proxy.Save();
			return server;
		}

		public void Dispose()
		{
			if (server != null) {
				server.Stop();
				new WebProxyParameters().Save();
			}
			try { Directory.Delete(Root, true); } catch (Exception) { }
		}

		public static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		/// <summary>
		/// Answers the message boxes that the call opens on this thread, and returns their texts.
		/// </summary>
		public static List<string> AnswerMessages(Action call, DialogResult answer)
		{
			List<string> texts = new List<string>();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 200;
			timer.Tick += (sender, e) => {
				foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>())) {
					if (form.GetType().Name != "MessageBoxForm") continue;
					// Mono's message box draws its text, kept in a private field.
					texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
					form.DialogResult = answer;
				}
			};
			timer.Start();
			call();
			timer.Stop();
			timer.Dispose();
			return texts;
		}
	}
}
