/*
 * Builds releases with the MakeRelease tool, loads them from a local archive (Refresh with online
 * false) and runs install, uninstall and update through LocalInstall, then checks the installed
 * files and the records. Each test uses the order Open, Refresh, Run. After an action the tests
 * call Open again, so the assertions read what was saved in the startup folder rather than what
 * one instance holds in memory. Each test has its own temporary root, which Dispose deletes with
 * all files in it.
 */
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
		/// <summary>
		/// xUnit makes a new instance of the class for each test, so no two tests share a sandbox.
		/// </summary>
		private Sandbox box = new Sandbox();

		public void Dispose()
		{
			box.Dispose();
		}

		/// <summary>
		/// The refresh has to succeed before the install can run; the assertion shows the
		/// repository message when it fails.
		/// </summary>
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
			// The packages are listed in the order of the -packages groups that MakeAlphaBeta
			// passes.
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
			// This instance loaded nothing but the startup folder, so this checks what the install
			// saved.
			Assert.True(again.hasInstall);
			Assert.Equal(new[] { "alpha" }, again.InstallInfos.Packages);
			Assert.Equal("1.0.0.0", again.InstallInfos.Version.ToString());
			Assert.Equal(DateTime.Today, again.InstallInfos.InstallTime.Date);
			// MinValue means no update has happened yet; the home panel shows it as never.
			Assert.Equal(DateTime.MinValue, again.InstallInfos.LastUpdateTime);
		}

		[Fact]
		public void Uninstall_removes_the_files_and_with_none_left_the_version()
		{
			LocalInstall install = Install(box.MakeAlphaBeta("1.0.0.0", "one"), "alpha", "beta");

			// A fresh instance, so the uninstall works from the saved record alone.
			install = box.Open();
			box.Run(install, install.StartUninstall, "alpha");
			Assert.Empty(box.Errors);
			Assert.False(File.Exists(box.Installed("alpha", "a1.txt")));
			Assert.True(File.Exists(box.Installed("beta", "b1.txt")));
			Assert.Equal(new[] { "beta" }, box.Open().InstallInfos.Packages);

			// The same instance as before, now removing the last package, which clears the install
			// record.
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
			// MakeAlphaBeta writes to the same release/release.tgz and overwrites the source
			// files, so this archive takes the place of the first one.
			string newer = box.MakeAlphaBeta("1.1.0.0", "two");

			LocalInstall install = box.Open();
			install.archive_file = newer;
			// Run clears ActionPackages, so the update works from the installed packages alone,
			// and beta stays absent.
			box.Run(install, install.StartUpdate);
			Assert.Empty(box.Errors);
			Assert.Contains("Update complete.", box.Progress);
			Assert.Equal("a1 two", File.ReadAllText(box.Installed("alpha", "a1.txt")));
			Assert.False(File.Exists(box.Installed("beta", "b1.txt")));
			LocalInstall after = box.Open();
			Assert.Equal("1.1.0.0", after.InstallInfos.Version.ToString());
			Assert.Equal(DateTime.Today, after.InstallInfos.LastUpdateTime.Date);

			box.Progress.Clear();
			// The same archive again has the installed version, so it counts as no update.
			after.archive_file = newer;
			box.Run(after, after.StartUpdate);
			Assert.Contains("No update found", box.Progress);

			// An archive that can't be read is said so, not taken for no update.
			box.Progress.Clear();
			// This is Root/release.tgz, beside the real release folder. It is text, so reading it
			// as gzip fails.
			File.WriteAllText(box.Path("release.tgz"), "not an archive");
			after.archive_file = box.Path("release.tgz");
			box.Run(after, after.StartUpdate);
			Assert.DoesNotContain("No update found", box.Progress);
			Assert.Contains(box.Progress, message => message.Contains("GZIP"));
		}

		[Fact]
		public void Corrupt_archive_ends_the_refresh_with_an_error()
		{
			File.WriteAllText(box.Path("release.tgz"), "not an archive");
			LocalInstall install = box.Open();
			box.Refresh(install, false, box.Path("release.tgz"));
			Assert.True(box.RepositoryError);
			// With no repository before this, a failed refresh leaves no release.xml in the depot.
			Assert.False(File.Exists(install.getDepotFilename("release.xml")));

			// A repository already there outlives a corrupt archive.
			box.Refresh(install, false, box.MakeAlphaBeta("1.0.0.0", "one"));
			// After a good refresh, the corrupt archive fails but release.xml is still there.
			box.Refresh(install, false, box.Path("release.tgz"));
			Assert.True(box.RepositoryError);
			Assert.True(File.Exists(install.getDepotFilename("release.xml")));
		}

		[Fact]
		public void Source_not_matching_its_checksum_fails_the_install()
		{
			LocalInstall install = box.Open();
			box.Refresh(install, false, box.MakeAlphaBeta("1.0.0.0", "one"));
			// The depot keeps each source file as its CRC32 plus ".ipart". Here the a1.txt part is
			// overwritten after the refresh, so the check made while copying fails.
			string part = install.InstallWeb.Files.Find(item => item.Filename == "a1.txt").CRC32 + ".ipart";
			File.WriteAllText(install.getDepotFilename(part), "changed");

			box.Run(install, install.StartInstall, "alpha");
			// Exactly one error is expected: the first bad file stops the install.
			Assert.Equal(new[] { "The copied file does not match its checksum." }, box.Errors);
			Assert.Contains("Installation failed.", box.Progress);
			// A failed install saves no record.
			Assert.False(box.Open().hasInstall);
		}

		[Fact]
		public void Items_without_rules_or_packages_in_release_xml_install()
		{
			// readme.txt comes before any -packages group, so it belongs to no package.
			box.MakeRelease("1.0.0.0", "-path", box.InstallPath, box.File("readme.txt", "readme"), "-packages", "alpha", box.File("a1.txt", "a1"));
			LocalInstall install = box.Open();
			box.Refresh(install, false, box.Path("release/release.tgz"));
			// As another tool may write it: no empty Rules, and no Packages for a file in none.
			string xml = install.getDepotFilename("release.xml");
			// Removes the empty elements, then OpenWebRelease reloads the edited file so the
			// install reads it.
			File.WriteAllText(xml, File.ReadAllText(xml).Replace("<Rules />", "").Replace("<Packages />", ""));
			install.OpenWebRelease();

			box.Run(install, install.StartInstall, "alpha");
			Assert.Empty(box.Errors);
			Assert.Equal("a1", File.ReadAllText(box.Installed("alpha", "a1.txt")));
		}
	}
}
