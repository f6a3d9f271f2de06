/*
 * Drives the wizard windows the way a user would: it finds controls by name, clicks them with
 * PerformClick, and checks which panel is in front. MainForm reads install.xml, release.xml,
 * update.xml and the depot folder from Application.StartupPath. ResetState removes them first, so
 * each test starts with no install. This works because the assembly turns off parallel tests.
 * Message boxes are answered by Sandbox.AnswerMessages. The file also tests guide-line drawing in
 * LineParameter and saving proxy settings in ProxyForm.
 */
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using Pelrimex.Common;
using Pelrimex.Installer;
using System.Windows.Forms;
using Xunit;

namespace CalriTo.Tests
{
	/// <summary>
	/// The wizard window as a user starts it; MainForm keeps install.xml beside the program (tests/bin).
	/// </summary>
	public class WizardTests
	{
		private static MainForm Start()
		{
			MainForm form = new MainForm(new string[0]);
			form.Show();
			// Runs the pending messages so that the handlers that run at load time have filled the
			// panels before the assertions.
			Application.DoEvents();
			return form;
		}

		private static Control Find(Form form, string name)
		{
			// Searches nested controls and takes the first match; no match throws.
			return form.Controls.Find(name, true)[0];
		}

		/// <summary>The panel in front of the others, as showPanel leaves it.</summary>
		private static bool Shown(Form form, string name)
		{
			Control panel = Find(form, name);
			// Child index 0 is the top of the z-order inside the parent.
			return panel.Visible && panel.Parent.Controls.GetChildIndex(panel) == 0;
		}

		private static void ResetState()
		{
			foreach (string file in new[] { "install.xml", "release.xml", "update.xml" }) {
				// File.Delete does nothing when the file is missing.
				File.Delete(Path.Combine(Application.StartupPath, file));
			}
			string depot = Path.Combine(Application.StartupPath, "depot");
			if (Directory.Exists(depot)) Directory.Delete(depot, true);
		}

		[Fact]
		public void Home_panel_shows_no_install_and_Install_leads_to_the_licence()
		{
			ResetState();
			using (MainForm form = Start()) {
				Assert.Equal("No installed version", Find(form, "valueInstallVerison").Text);
				Assert.Equal("Never", Find(form, "valueInstallDate").Text);
				Assert.Equal("Never", Find(form, "valueUpdateDate").Text);
				Assert.Equal(Application.ProductVersion, Find(form, "valueInstallerVerison").Text);
				Assert.False(Find(form, "buttonRemove").Enabled);
				Assert.False(Find(form, "buttonUpdate").Enabled);

				((Button)Find(form, "buttonInstall")).PerformClick();
				Assert.True(Shown(form, "panelLicence"));
				Assert.Contains("placeholder agreement", Find(form, "richTextBoxLicence").Text);
			}
		}

		[Fact]
		public void Accepted_licence_is_kept_and_declined_one_returns_home()
		{
			ResetState();
			using (MainForm form = Start()) {
				((Button)Find(form, "buttonInstall")).PerformClick();
				((Button)Find(form, "buttonLicenceNotAccept")).PerformClick();
				Assert.True(Shown(form, "panelHome"));
				((Button)Find(form, "buttonInstall")).PerformClick();
				((Button)Find(form, "buttonLicenceAccept")).PerformClick();
				// Accepting moves on to the repository choice.
				Assert.True(Shown(form, "panelDepot"));
			}
			// After a restart the licence is skipped.
			using (MainForm form = Start()) {
				((Button)Find(form, "buttonInstall")).PerformClick();
				// The acceptance was saved in install.xml, so the licence panel is skipped.
				Assert.True(Shown(form, "panelDepot"));
			}
		}

		[Fact]
		public void Local_repository_without_archive_is_refused()
		{
			ResetState();
			using (MainForm form = Start()) {
				((Button)Find(form, "buttonInstall")).PerformClick();
				((Button)Find(form, "buttonLicenceAccept")).PerformClick();
				((RadioButton)Find(form, "radioButtonDepotLocal")).Checked = true;
				// A message box blocks this thread, but the timer keeps ticking inside its message
				// loop and answers OK.
				var texts = Sandbox.AnswerMessages(() => ((Button)Find(form, "buttonDepotNext")).PerformClick(), DialogResult.OK);
				Assert.Contains("Please select a archive file.", texts);
				Assert.True(Shown(form, "panelDepot"));
			}
		}

		[Fact]
		public void Update_from_the_web_replaces_the_installed_files()
		{
			ResetState();
			using (Sandbox box = new Sandbox()) {
				box.Serve();
				box.MakeRelease("1.0.0.0", "-path", box.InstallPath, "-packages", "alpha", box.File("a1.txt", "one"));
				// Opened on the startup path, so the install record goes where MainForm reads it.
				LocalInstall install = box.Open(Application.StartupPath);
				box.Refresh(install, true, null);
				box.Run(install, install.StartInstall, "alpha");
				box.MakeRelease("1.0.1.0", "-path", box.InstallPath, "-packages", "alpha", box.File("a1.txt", "two"));

				using (MainForm form = Start()) {
					((Button)Find(form, "buttonUpdate")).PerformClick();
					// Web is selected because Refresh saved UseOnline as true.
					Assert.True(((RadioButton)Find(form, "radioButtonUpdateDepotWeb")).Checked);
					((Button)Find(form, "buttonUpdateDepotNext")).PerformClick();
					// Up to 600 tries of 100 ms, about 60 s. Pumping messages lets the background
					// update reach the form until Next is enabled.
					for (int i = 0; i < 600 && !Find(form, "buttonUpdateNext").Enabled; i++) {
						Application.DoEvents();
						Thread.Sleep(100);
					}
					Assert.Equal("Update complete.", Find(form, "labelUpdateStatus").Text);
				}
				Assert.Equal("two", File.ReadAllText(box.Installed("alpha", "a1.txt")));
			}
		}

		[Fact]
		public void Guide_lines_reach_the_far_edges_of_a_clip_away_from_the_origin()
		{
			using (Bitmap bitmap = new Bitmap(100, 100))
			using (Graphics gfx = Graphics.FromImage(bitmap)) {
				// The clip covers 50 to 89 on both axes. Both lines start at 0, outside it, yet
				// must reach x or y of 85 near the clip's far edge.
				gfx.SetClip(new Rectangle(50, 50, 40, 40));
				new LineParameter(new Point(0, 60), LineDirection.Horizontal, Color.Red).Draw(gfx);
				new LineParameter(new Point(60, 0), LineDirection.Vertical, Color.Red).Draw(gfx);
				Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(85, 60).ToArgb());
				Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(60, 85).ToArgb());
			}
		}

		[Fact]
		public void Proxy_settings_are_saved_and_a_wrong_port_is_refused()
		{
			// Saves default settings, so no proxy from earlier runs is present.
			new WebProxyParameters().Save();
			using (ProxyForm form = new ProxyForm()) {
				form.Show();
				((CheckBox)Find(form, "checkBoxProxy")).Checked = true;
				Find(form, "textBoxHost").Text = "127.0.0.1";
				Find(form, "textBoxPort").Text = "eighty";
				var texts = Sandbox.AnswerMessages(() => ((Button)Find(form, "buttonSave")).PerformClick(), DialogResult.OK);
				Assert.Contains("The port must be a number from 1 to 65535.", texts);
				// The refused port saved nothing; the proxy is still off.
				Assert.False(WebProxyParameters.Open().Enabled);

				Find(form, "textBoxPort").Text = "3128";
				texts = Sandbox.AnswerMessages(() => ((Button)Find(form, "buttonSave")).PerformClick(), DialogResult.OK);
				// A valid port saves with no message box.
				Assert.Empty(texts);
			}
			// A new dialog, as after a restart, shows what was saved; requests take it.
			using (ProxyForm form = new ProxyForm()) {
				Assert.True(((CheckBox)Find(form, "checkBoxProxy")).Checked);
				Assert.Equal("127.0.0.1", Find(form, "textBoxHost").Text);
				Assert.Equal("3128", Find(form, "textBoxPort").Text);
			}
			Assert.Equal(new System.Uri("http://127.0.0.1:3128/"), ((WebProxy)WebProxyParameters.GetProxy()).Address);
			// Restores the default settings for the tests that come after.
			new WebProxyParameters().Save();
		}
	}
}
