/*
 * Runs repository refresh, install, update, checksum checks, error reports and queued downloads
 * against a local HTTP server. The constructor calls Serve, which serves Root/release on a free
 * loopback port and saves proxy settings that point at that port. Dispose stops the server and
 * saves default proxy settings. Refresh is called with online true and no archive, so LocalInstall
 * fetches everything over HTTP. To make a failure, a test changes or deletes the served files
 * between the refresh and the action.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pelrimex.Common;
using Pelrimex.Installer;
using Xunit;

namespace CalriTo.Tests
{
	/// <summary>
	/// The web repository jobs, with the depot stand-in reached through the proxy settings.
	/// </summary>
	public class WebRepositoryTests : IDisposable
	{
		/// <summary>
		/// Requests for this host go through the saved proxy to the local server; the path after it
		/// names a file under Root/release.
		/// </summary>
		private const string Depot = "http://www.depot-host.example/depot/";
		private Sandbox box = new Sandbox();
		/// <summary>
		/// Kept so the report test can read the server's report folder.
		/// </summary>
		private Stubs.DepotServer server;

		public WebRepositoryTests()
		{
			server = box.Serve();
		}

		public void Dispose()
		{
			box.Dispose();
		}

		/// <summary>
		/// Name of the depot file for a release file: its CRC32 followed by ".ipart".
		/// </summary>
		private string Part(LocalInstall install, string name)
		{
			return install.InstallWeb.Files.Find(item => item.Filename == name).CRC32 + ".ipart";
		}

		[Fact]
		public void Install_downloads_the_release_then_each_file()
		{
			box.MakeAlphaBeta("1.0.0.0", "one");
			LocalInstall install = box.Open();
			box.Refresh(install, true, null);
			Assert.False(box.RepositoryError, box.RepositoryMessage);
			Assert.Equal(new[] { "alpha", "beta" }, install.InstallWeb.Packages);
			// An online refresh fetches the release data only; the parts are downloaded later, at
			// install time.
			Assert.False(File.Exists(install.getDepotFilename(Part(install, "a1.txt"))));

			box.Run(install, install.StartInstall, "alpha");
			Assert.Empty(box.Errors);
			Assert.True(File.Exists(install.getDepotFilename(Part(install, "a1.txt"))));
			// Only parts of the chosen package are downloaded.
			Assert.False(File.Exists(install.getDepotFilename(Part(install, "b1.txt"))));
			Assert.Equal("a2 one", File.ReadAllText(box.Installed("alpha", "a2.txt")));
		}

		[Fact]
		public void Update_installs_the_newer_release()
		{
			box.MakeAlphaBeta("1.0.0.0", "one");
			LocalInstall install = box.Open();
			box.Refresh(install, true, null);
			box.Run(install, install.StartInstall, "alpha");
			box.MakeAlphaBeta("1.0.1.0", "two");

			// Refresh saved UseOnline as true, so this reopened install updates from the server,
			// which now holds 1.0.1.0.
			install = box.Open();
			box.Run(install, install.StartUpdate);
			Assert.Empty(box.Errors);
			Assert.Equal("a1 two", File.ReadAllText(box.Installed("alpha", "a1.txt")));
			Assert.Equal("1.0.1.0", box.Open().InstallInfos.Version.ToString());
		}

		[Fact]
		public void Archive_not_matching_its_checksum_is_refused()
		{
			box.MakeAlphaBeta("1.0.0.0", "one");
			WebUpdate update = WebUpdate.Open(box.Path("release/update.xml"));
			// The archive is unchanged, but update.xml now claims the MD5 of other text, so the
			// downloaded release.tgz does not match it.
			update.Checksum = InstallTools.HashMD5Str("another archive");
			update.Save(box.Path("release/update.xml"));

			LocalInstall install = box.Open();
			box.Refresh(install, true, null);
			Assert.True(box.RepositoryError);
			Assert.Equal("Archive checksum error retry.", box.RepositoryMessage);
			// Refresh calls OpenWebRelease only when there was no error, so InstallWeb is never
			// loaded.
			Assert.Null(install.InstallWeb);
		}

		[Fact]
		public void Download_not_matching_its_checksum_fails_the_install()
		{
			box.MakeAlphaBeta("1.0.0.0", "one");
			LocalInstall install = box.Open();
			box.Refresh(install, true, null);
			// The server keeps each version's parts under release_ plus the version with
			// underscores; this one is changed after the refresh.
			File.WriteAllText(box.Path("release/release_1_0_0_0/" + Part(install, "a1.txt")), "changed");

			box.Run(install, install.StartInstall, "alpha");
			Assert.Equal(new[] { "The downloaded file does not match its checksum." }, box.Errors);
			Assert.False(File.Exists(box.Installed("alpha", "a1.txt")));
		}

		[Fact]
		public void Failed_install_sends_its_report_to_the_depot()
		{
			// Starts with no local reports, so the last assertion sees only this run.
			if (Directory.Exists(ReporException.ReportFolder)) Directory.Delete(ReporException.ReportFolder, true);
			box.MakeAlphaBeta("1.0.0.0", "one");
			LocalInstall install = box.Open();
			box.Refresh(install, true, null);
			File.Delete(box.Path("release/release_1_0_0_0/" + Part(install, "a1.txt")));

			box.Run(install, install.StartInstall, "alpha");
			Assert.Contains("Installation failed.", box.Progress);
			string[] reports = Directory.GetFiles(server.ReportFolder);
			Assert.Single(reports);
			Assert.Contains("Failed to download file from the repository.", File.ReadAllText(reports[0]));
			// The report was sent to the server, and no copy stays in the local report folder.
			Assert.Empty(Directory.GetFiles(ReporException.ReportFolder));
		}

		[Fact]
		public void Queue_download_reports_progress_and_errors()
		{
			box.MakeAlphaBeta("1.0.0.0", "one");
			Directory.CreateDirectory(box.Path("download"));
			List<string> progress = new List<string>();
			List<string> ends = new List<string>();
			HttpDownload download = new HttpDownload();
			download.OnHttpDownloadProgress += (message, percent) => progress.Add(message);
			download.OnHttpDownloadQueueComplete += message => ends.Add(message);
			// Forms too, each called once for each report.
			foreach (Recorder form in new[] { new Recorder(), new Recorder() }) {
				download.OnHttpDownloadProgress += form.Progress;
				download.OnHttpDownloadQueueComplete += form.Complete;
			}

			download.AddFile(Depot + "update.xml", box.Path("download/update.xml"));
			// Download runs the queued update.xml along with release.tgz, and the queue ends once.
			download.Download(Depot + "release.tgz", box.Path("download/release.tgz"));
			Assert.Equal(new[] { "Download Complete." }, ends);
			Assert.Contains("Download release.tgz 100%", progress);
			// Each progress message appears once, even with the two form handlers attached.
			Assert.Equal(progress.Distinct(), progress);
			Assert.Equal(File.ReadAllBytes(box.Path("release/update.xml")), File.ReadAllBytes(box.Path("download/update.xml")));
			Assert.Equal(File.ReadAllBytes(box.Path("release/release.tgz")), File.ReadAllBytes(box.Path("download/release.tgz")));

			download.Download(Depot + "missing.xml", box.Path("download/missing.xml"));
			// A missing file still ends the queue, with a second, error ending.
			Assert.Equal("Download Complete with error.", ends[1]);
		}

		/// <summary>A form that takes the download reports.</summary>
		private class Recorder : Form
		{
			/// <summary>
			/// Gives the form a window handle without showing it.
			/// </summary>
			public Recorder() { CreateHandle(); }
			public void Progress(string message, int percent) { }
			public void Complete(string message) { }
		}
	}
}
