using System;
using System.IO;
using Pelrimex.Installer;
using Xunit;

namespace CalriTo.Tests
{
	/// <summary>
	/// Install, uninstall and update from a local release.tgz, through LocalInstall as MainForm drives it.
	/// </summary>
	public class LocalArchiveTests : IDisposable
	{
		private Sandbox box = new Sandbox();

		public void Dispose()
		{
			box.Dispose();
		}

		private LocalInstall Install(string archive, params string[] packages)
		{
			LocalInstall install = box.Open();
			box.Refresh(install, false, archive);
			Assert.False(box.RepositoryError, box.RepositoryMessage);
			box.Run(install, install.StartInstall, packages);
			return install;
		}

		[Fact]
		public void Install_copies_the_chosen_packages_and_records_them()
		{
			string archive = box.MakeAlphaBeta("1.0.0.0", "one");
			LocalInstall install = box.Open();
			box.Refresh(install, false, archive);
			Assert.Equal(new[] { "alpha", "beta" }, install.InstallWeb.Packages);

			box.Run(install, install.StartInstall, "alpha");
			Assert.Empty(box.Errors);
			Assert.Contains("Install Complete.", box.Progress);
			Assert.Equal("a1 one", File.ReadAllText(box.Installed("alpha", "a1.txt")));
			Assert.Equal("a2 one", File.ReadAllText(box.Installed("alpha", "a2.txt")));
			Assert.False(File.Exists(box.Installed("beta", "b1.txt")));
			Assert.True(File.Exists(box.Path("startup/release.xml")));

			// What the home panel reads after a restart.
			LocalInstall again = box.Open();
			Assert.True(again.hasInstall);
			Assert.Equal(new[] { "alpha" }, again.InstallInfos.Packages);
			Assert.Equal("1.0.0.0", again.InstallInfos.Version.ToString());
			Assert.Equal(DateTime.Today, again.InstallInfos.InstallTime.Date);
			Assert.Equal(DateTime.MinValue, again.InstallInfos.LastUpdateTime);
		}

		[Fact]
		public void Uninstall_removes_the_files_and_with_none_left_the_version()
		{
			LocalInstall install = Install(box.MakeAlphaBeta("1.0.0.0", "one"), "alpha", "beta");

			install = box.Open();
			box.Run(install, install.StartUninstall, "alpha");
			Assert.Empty(box.Errors);
			Assert.False(File.Exists(box.Installed("alpha", "a1.txt")));
			Assert.True(File.Exists(box.Installed("beta", "b1.txt")));
			Assert.Equal(new[] { "beta" }, box.Open().InstallInfos.Packages);

			box.Run(install, install.StartUninstall, "beta");
			Assert.False(File.Exists(box.Installed("beta", "b2.txt")));
			LocalInstall after = box.Open();
			Assert.False(after.hasInstall);
			Assert.Equal("0.0.0.0", after.InstallInfos.Version.ToString());
			Assert.Equal(DateTime.MinValue, after.InstallInfos.InstallTime);
		}

		[Fact]
		public void Update_replaces_files_from_a_newer_archive_only()
		{
			Install(box.MakeAlphaBeta("1.0.0.0", "one"), "alpha");
			string newer = box.MakeAlphaBeta("1.1.0.0", "two");

			LocalInstall install = box.Open();
			install.archive_file = newer;
			box.Run(install, install.StartUpdate);
			Assert.Empty(box.Errors);
			Assert.Contains("Update complete.", box.Progress);
			Assert.Equal("a1 two", File.ReadAllText(box.Installed("alpha", "a1.txt")));
			Assert.False(File.Exists(box.Installed("beta", "b1.txt")));
			LocalInstall after = box.Open();
			Assert.Equal("1.1.0.0", after.InstallInfos.Version.ToString());
			Assert.Equal(DateTime.Today, after.InstallInfos.LastUpdateTime.Date);

			box.Progress.Clear();
			after.archive_file = newer;
			box.Run(after, after.StartUpdate);
			Assert.Contains("No update found", box.Progress);
		}

		[Fact]
		public void Corrupt_archive_ends_the_refresh_with_an_error()
		{
			File.WriteAllText(box.Path("release.tgz"), "not an archive");
			LocalInstall install = box.Open();
			box.Refresh(install, false, box.Path("release.tgz"));
			Assert.True(box.RepositoryError);
			Assert.False(File.Exists(install.getDepotFilename("release.xml")));
		}
	}
}
