using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Pelrimex.Installer;
using Xunit;

namespace CalriTo.Tests
{
	/// <summary>
	/// Release rules that run other programs, and the library's hashes and AES helpers.
	/// </summary>
	public class ActionTests : IDisposable
	{
		private Sandbox box = new Sandbox();
		private string previous = Environment.CurrentDirectory;

		public ActionTests()
		{
			// netsh.exe and the third-party installer run in the working folder, as in the README's start.
			Directory.CreateDirectory(box.Path("work"));
			Environment.CurrentDirectory = box.Path("work");
		}

		public void Dispose()
		{
			Environment.CurrentDirectory = previous;
			box.Dispose();
		}

		private static string Stub(string name)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
		}

		private LocalInstall Install(params string[] release)
		{
			box.MakeRelease("1.0.0.0", new[] { "-path", box.InstallPath, "-packages", "tools" }.Concat(release).ToArray());
			LocalInstall install = box.Open();
			box.Refresh(install, false, box.Path("release/release.tgz"));
			box.Run(install, install.StartInstall, "tools");
			return install;
		}

		[Fact]
		public void Third_installer_runs_with_the_item_commands()
		{
			LocalInstall install = Install("-rules", "ThirdInstaller", "-command", "/S /D=tools", "-command-uninstall", "/S /U", Stub("ThirdInstaller.exe"));
			Assert.Empty(box.Errors);
			Assert.Contains("Install Complete.", box.Progress);
			Assert.Equal(new[] { "/S /D=tools" }, File.ReadAllLines(box.Path("work/third-installer.log")));

			box.Run(install, install.StartUninstall, "tools");
			Assert.Empty(box.Errors);
			Assert.Contains("Uninstall complete.", box.Progress);
			Assert.Equal(new[] { "/S /D=tools", "/S /U" }, File.ReadAllLines(box.Path("work/third-installer.log")));
		}

		[Fact]
		public void Third_installer_failing_or_not_matching_its_checksum_fails_the_install()
		{
			// The netsh stand-in refuses these arguments and exits with 1.
			Install("-rules", "ThirdInstaller", "-command", "/S", Stub("netsh.exe"));
			Assert.Equal(new[] { "Failed to execute third installer." }, box.Errors);
			Assert.Contains("Installation failed.", box.Progress);

			box.Errors.Clear();
			LocalInstall install = box.Open();
			box.Refresh(install, false, box.Path("release/release.tgz"));
			File.WriteAllText(install.getDepotFilename(install.InstallWeb.Files[0].CRC32 + ".ipart"), "changed");
			box.Run(install, install.StartInstall, "tools");
			Assert.Equal(new[] { "The third installer does not match its checksum." }, box.Errors);
		}

		[Fact]
		public void Firewall_rule_is_added_on_install_and_removed_on_uninstall()
		{
			File.Copy(Stub("netsh.exe"), box.Path("work/netsh.exe"));
			LocalInstall install = Install("-rules", "Firewall", box.File("server.exe", "server"));
			string program = box.Installed("tools", "server.exe");
			Assert.Empty(box.Errors);
			Assert.Equal(new[] { program }, File.ReadAllLines(box.Path("work/" + Stubs.Netsh.ListFile)));

			box.Run(install, install.StartUninstall, "tools");
			Assert.Empty(box.Errors);
			Assert.Empty(File.ReadAllLines(box.Path("work/" + Stubs.Netsh.ListFile)));
		}

		/// <summary>Once the process list shows, does what the user does, then clicks the button.</summary>
		private static Thread Answer(string button, Action before, bool[] shown)
		{
			Thread thread = new Thread(() => {
				for (int i = 0; i < 300 && !shown[0]; i++) {
					ProcessListForm form = Application.OpenForms.OfType<ProcessListForm>().FirstOrDefault();
					if (form != null && form.Visible) {
						shown[0] = true;
						before();
						form.Invoke((MethodInvoker)(() => ((Button)form.Controls.Find(button, false)[0]).PerformClick()));
					}
					Thread.Sleep(100);
				}
			});
			thread.Start();
			return thread;
		}

		[Fact]
		public void Running_process_is_listed_until_closed_or_cancelled()
		{
			Process sleep = Process.Start("sleep", "60");
			try {
				box.MakeRelease("1.0.0.0", "-path", box.InstallPath, "-packages", "tools", "-rules", "CheckProcess", box.File("sleep.exe", "sleep"));
				LocalInstall install = box.Open();
				box.Refresh(install, false, box.Path("release/release.tgz"));

				bool[] shown = { false };
				Thread user = Answer("buttonCancel", () => { }, shown);
				box.Run(install, install.StartInstall, "tools");
				user.Join();
				Assert.True(shown[0]);
				Assert.Contains("Abord Intallation.", box.Progress);
				Assert.False(File.Exists(box.Installed("tools", "sleep.exe")));
				Assert.False(box.Open().hasInstall);

				shown[0] = false;
				user = Answer("buttonRetry", () => { sleep.Kill(); sleep.WaitForExit(); }, shown);
				box.Run(install, install.StartInstall, "tools");
				user.Join();
				Assert.True(shown[0]);
				Assert.Contains("Install Complete.", box.Progress);
				Assert.True(File.Exists(box.Installed("tools", "sleep.exe")));
			} finally {
				if (!sleep.HasExited) sleep.Kill();
			}
		}

		[Fact]
		public void Strings_round_trip_through_the_AES_helpers()
		{
			string text = "proxy password: s3cret";
			string crypted = InstallTools.CryptStr(text);
			Assert.NotEqual(text, crypted);
			Assert.Equal(text, InstallTools.DecryptStr(crypted));
		}

		[Fact]
		public void CRC32_is_the_standard_one()
		{
			Assert.Equal(new byte[] { 0xCB, 0xF4, 0x39, 0x26 }, new CRC32().ComputeHash(Encoding.ASCII.GetBytes("123456789")));
		}
	}
}
