/*
 * Drives an installer wizard in one window by showing one panel at a time inside panelBody. Each
 * panel's setup runs when it is shown, so moving to a panel can start work: opening the package
 * panel refreshes the repository, and opening the install, uninstall or update panel starts that
 * action on the shared LocalInstall object. LocalInstall reports back through progress, error,
 * completion and repository events. The handlers route each event by action type to the matching
 * panel's labels, progress bars and Next button. The locked flag is raised while progress arrives
 * and blocks closing the form until the action completes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using CalriTo.Properties;
using Pelrimex.Installer;

namespace CalriTo
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// The one LocalInstall used by every panel, rooted at the application's startup folder;
		/// its ActionPackages list carries the user's package choice from a selection panel to the
		/// action panel.
		/// </summary>
		private LocalInstall install;
		/// <summary>
		/// Raised by any main or sub progress event and cleared only by a completion event;
		/// MainForm_FormClosing reads it.
		/// </summary>
		private bool locked;
		/// <summary>
		/// Raised by showPanel for every panel it shows; MainForm_OnShowPanel turns it into the
		/// matching Init call.
		/// </summary>
		private event EventShowPanel OnShowPanel;

		#region DLG
		public MainForm(string[] args)
		{
			InitializeComponent();
			// Only the first corner flag is true, with a radius of 25, so the body container gets
			// one rounded corner.
			this.panelBody.Rounds = new RoundedContainer.RoundParameters(true, false, false, false, 25);
			// Must be subscribed before the first showPanel call, because showPanel raises
			// OnShowPanel, and raising an event with no handler throws a NullReferenceException.
			OnShowPanel+=new EventShowPanel(MainForm_OnShowPanel);
			install=new LocalInstall(Application.StartupPath);
			install.OnActionProgress+=new EventActionProgress(install_OnActionProgress);
			install.OnSubActionProgress += new EventActionProgress(install_OnSubActionProgress);
			install.OnActionError+=new EventActionError(install_OnActionError);
			install.OnActionComplete+=new EventActionComplete(install_OnActionComplete);
			install.OnRepositoryAction+=new EventRepositoryAction(install_OnRepositoryAction);
			// Showing the home panel here runs InitPanelHome, which sets the Remove and Update
			// buttons and fills the side-panel details.
			this.showPanel(this.panelHome);
			this.valueInstallerVerison.Text = Application.ProductVersion;
		}

		void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing is refused while an action is still reporting progress, so the user cannot
			// quit partway through an install, uninstall or update.
			if (locked)
			{
				e.Cancel = true;
				MessageBox.Show("Please wait until the process complete.");
			}
		}
		#endregion

		#region LocalInstall Handler
		void install_OnActionComplete(LocalInstallAction action)
		{
			// Any completed action releases the lock, whichever panel is showing.
			locked = false;
			switch (action)
			{
				case LocalInstallAction.Install:
					install_OnInstallComplete();
					break;
				case LocalInstallAction.Uninstall:
					install_OnUninstallComplete();
					break;
				case LocalInstallAction.Update:
					install_OnUpdateComplete();
					break;
			}
		}

		void install_OnActionError(LocalInstallAction action, string message)
		{
			
			// Errors only show a message box and leave locked unchanged; the Next button stays
			// disabled until a completion event arrives.
			switch (action)
			{
				case LocalInstallAction.Install:
					install_OnInstallError(message);
					break;
				case LocalInstallAction.Uninstall:
					install_OnUninstallError(message);
					break;
				case LocalInstallAction.Update:
					install_OnUpdateError(message);
					break;
			}
		}

		void install_OnActionProgress(LocalInstallAction action, string message, int progress)
		{
			// Every progress report sets the lock again, so the window cannot be closed for as
			// long as progress keeps arriving.
			locked = true;
			switch (action)
			{
				case LocalInstallAction.Install:
					install_OnInstallProgress(message, progress);
					break;
				case LocalInstallAction.Uninstall:
					install_OnUninstallProgress(message, progress);
					break;
				case LocalInstallAction.Update:
					install_OnUpdateProgress(message, progress);
					break;
			}
		}
		
		void install_OnSubActionProgress(LocalInstallAction action, string message, int progress)
		{
			locked = true;
			switch (action)
			{
				case LocalInstallAction.Install:
					install_OnSubInstallProgress(message, progress);
					break;
				case LocalInstallAction.Uninstall:
					install_OnSubUninstallProgress(message, progress);
					break;
				case LocalInstallAction.Update:
					install_OnSubUpdateProgress(message, progress);
					break;
			}
		}
		
		void install_OnInstallComplete()
		{
			this.buttonInsallNext.Enabled = true;
		}
		void install_OnInstallError(string message)
		{
			MessageBox.Show(message,"CalriTo", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		void install_OnInstallProgress(string message, int progress)
		{
			this.labelInstallStatus.Text = message;
			// A value outside 0..100 switches the bar to an endless marquee. For example, -1 gives
			// a marquee, while 40 gives a solid bar at 40 percent. The five handlers below follow
			// the same rule for their own bars.
			if ((progress < 0) || (progress > 100))
			{
				this.progressBarInstall.Style = ProgressBarStyle.Marquee;
				// Value is reset so that a later switch back to Continuous does not start from a
				// stale position.
				this.progressBarInstall.Value = 0;
			}
			else
			{
				this.progressBarInstall.Style = ProgressBarStyle.Continuous;
				this.progressBarInstall.Value = progress;
			}
		}
		
		void install_OnSubInstallProgress(string message, int progress)
		{
			this.labelInstallSubStatus.Text = message;
			if ((progress < 0) || (progress > 100))
			{
				this.progressBarInstallSub.Style = ProgressBarStyle.Marquee;
				this.progressBarInstallSub.Value = 0;
			}
			else
			{
				this.progressBarInstallSub.Style = ProgressBarStyle.Continuous;
				this.progressBarInstallSub.Value = progress;
			}
		}
		
		void install_OnUninstallComplete()
		{
			this.buttonUninstallNext.Enabled = true;
		}
		void install_OnUninstallError(string message)
		{
			MessageBox.Show(message, "CalriTo", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		void install_OnUninstallProgress(string message, int progress)
		{
			this.labelUninstallStatus.Text = message;
			if ((progress < 0) || (progress > 100))
			{
				this.progressBarUninstall.Style = ProgressBarStyle.Marquee;
				this.progressBarUninstall.Value = 0;
			}
			else
			{
				this.progressBarUninstall.Style = ProgressBarStyle.Continuous;
				this.progressBarUninstall.Value = progress;
			}
		}
		
		void install_OnSubUninstallProgress(string message, int progress)
		{
			this.labelUninstallSubStatus.Text = message;
			if ((progress < 0) || (progress > 100))
			{
				this.progressBarUninstallSub.Style = ProgressBarStyle.Marquee;
				this.progressBarUninstallSub.Value = 0;
			}
			else
			{
				this.progressBarUninstallSub.Style = ProgressBarStyle.Continuous;
				this.progressBarUninstallSub.Value = progress;
			}
		}
		
		void install_OnUpdateComplete()
		{
			this.buttonUpdateNext.Enabled = true;
		}
		void install_OnUpdateError(string message)
		{
			MessageBox.Show(message, "CalriTo", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		void install_OnUpdateProgress(string message, int progress)
		{
			this.labelUpdateStatus.Text = message;
			if ((progress < 0) || (progress > 100))
			{
				this.progressBarUpdate.Style = ProgressBarStyle.Marquee;
				this.progressBarUpdate.Value = 0;
			}
			else
			{
				this.progressBarUpdate.Style = ProgressBarStyle.Continuous;
				this.progressBarUpdate.Value = progress;
			}
		}
		
		void install_OnSubUpdateProgress(string message, int progress)
		{
			this.labelUpdateSubStatus.Text = message;
			if ((progress < 0) || (progress > 100))
			{
				this.progressBarUpdateSub.Style = ProgressBarStyle.Marquee;
				this.progressBarUpdateSub.Value = 0;
			}
			else
			{
				this.progressBarUpdateSub.Style = ProgressBarStyle.Continuous;
				this.progressBarUpdateSub.Value = progress;
			}
		}
		
		void install_OnRepositoryAction(string message, bool complete, bool error)
		{
			// An update refreshes the repository too: reopening the release here would swap the
			// one that the update thread is running through.
			if (this.panelBody.Controls.GetChildIndex(this.panelPackages) != 0) return;
			// The guard above works because showPanel's BringToFront moves the shown panel to
			// index 0 in panelBody's child list. Messages for a repository refresh that is not yet
			// complete only update this label.
			this.labelPackageProgress.Text = message;
			if(complete && !error){
				try
				{
					// The release is opened only after a refresh ends without error; the package
					// list is then rebuilt from it.
					install.OpenWebRelease();
					this.listViewPackages.Items.Clear();
					ListViewItem lItem;
					foreach (string pack in install.InstallWeb.Packages)
	                {
						lItem = new ListViewItem(pack);
						// Packages already installed are greyed and pre-checked.
						// buttonPackageNext_Click still skips them, so checking one again never
						// queues a reinstall.
						if(install.InstallInfos.HasPackage(pack)){
							lItem.ForeColor=Color.Silver;
							lItem.Checked=true;
						}
						this.listViewPackages.Items.Add(lItem);
	                }
					// The list stays locked while "all" is selected;
					// radioButtonPackageSelect_CheckedChanged unlocks it when the user picks
					// "selected".
					this.listViewPackages.Enabled=false;
					this.radioButtonPackageAll.Enabled=true;
					this.radioButtonPackageAll.Checked=true;
					this.radioButtonPackageSelect.Enabled = true;
					this.buttonPackageNext.Enabled = true;
				}
				catch (Exception e)
				{
					// If opening the release fails, its message replaces the progress text and
					// every choice is disabled, leaving Cancel as the only way out.
					Console.Write(e.Message);
					this.labelPackageProgress.Text = e.Message;
					this.listViewPackages.Enabled=false;
					this.radioButtonPackageAll.Enabled=false;
					this.radioButtonPackageAll.Checked=false;
					this.radioButtonPackageSelect.Enabled = false;
					this.buttonPackageNext.Enabled = false;
				}
				// The spinner stops on both outcomes of a successful refresh. The block below
				// stops it when the refresh itself ends in error.
				this.animationPackageLoading.Stop();
			}
			if(complete){
				if(error){
					this.listViewPackages.Enabled=false;
					this.radioButtonPackageAll.Enabled=false;
					this.radioButtonPackageAll.Checked=false;
					this.radioButtonPackageSelect.Enabled = false;
					this.buttonPackageNext.Enabled = false;
					this.animationPackageLoading.Stop();
				}
			}
		}
		#endregion
		
		#region Panel Functions
		private void showPanel(Panel control)
		{
			// The panel is docked to fill the body only while it is shown. Hidden panels are
			// undocked and sent behind the others.
			control.Dock = DockStyle.Fill;
			control.Visible = true;
			control.BringToFront();
			// This raises the panel's Init method, which may start long-running work such as an
			// install or a repository refresh.
			OnShowPanel(control);
		}
		private void hidePanel(Panel control)
		{
			control.Dock = DockStyle.None;
			control.Visible = false;
			control.SendToBack();
		}
		private void switchPanel(Panel open, Panel close)
		{
			// The new panel is shown before the old one is hidden, so its Init has already run by
			// the time the previous panel disappears.
			showPanel(open);
			hidePanel(close);
		}
		#endregion

		#region Panels
		void MainForm_OnShowPanel(Panel control)
		{
			if(control==this.panelHome){
				InitPanelHome();
			}
			if(control==this.panelLicence){
				InitPanelLicence();
			}
			if(control==this.panelDepot){
				InitPanelDepot();
			}
			if(control==this.panelPackages){
				InitPanelPackage();
			}
			if(control==this.panelInstall){
				InitPanelInstall();
			}
			if(control==this.panelUninstallPackage){
				InitPanelUnistallPackage();
			}
			if(control==this.panelUninstall){
				InitPanelUnistall();
			}
			if (control == this.panelUpdateDepot)
			{
				InitPanelUpdateDepot();
			}
			if (control == this.panelUpdate)
			{
				InitPanelUpdate();
			}
		}
		private void InitPanelHome()
		{
			// Remove and Update are only offered once something has been installed.
			if (this.install.hasInstall)
			{
				this.buttonRemove.Enabled = true;
				this.buttonUpdate.Enabled = true;
			}
			else
			{
				this.buttonRemove.Enabled = false;
				this.buttonUpdate.Enabled = false;
			}
			RefreshInfo();
		}
		private void buttonInstall_Click(object sender, EventArgs e)
		{
			// A licence accepted earlier skips straight to the repository choice.
			if (install.InstallInfos.Agreement)
			{
				switchPanel(panelDepot, panelHome);
			}
			else
			{
				switchPanel(panelLicence, panelHome);
			}
		}
		private void buttonRemove_Click(object sender, EventArgs e)
		{
			switchPanel(panelUninstallPackage, panelHome);
		}
		private void buttonUpdate_Click(object sender, EventArgs e)
		{
			switchPanel(panelUpdateDepot, panelHome);
		}
		private void RefreshInfo()
		{
			if (install.InstallInfos.Version.ToString()=="0.0.0.0")
			{
				this.valueInstallVerison.Text = "No installed version";
			}
			else
			{
				this.valueInstallVerison.Text = install.InstallInfos.Version.ToString();
			}
			if (install.InstallInfos.InstallTime == DateTime.MinValue)
			{
				this.valueInstallDate.Text = "Never";
			}
			else
			{
				this.valueInstallDate.Text = install.InstallInfos.InstallTime.ToShortDateString();
			}
			if (install.InstallInfos.LastUpdateTime == DateTime.MinValue)
			{
				this.valueUpdateDate.Text = "Never";
			}
			else
			{
				this.valueUpdateDate.Text = install.InstallInfos.LastUpdateTime.ToShortDateString();
			}
		}
		private void InitPanelLicence()
		{
			// The licence text is reloaded as RTF every time the panel is shown.
			this.richTextBoxLicence.Rtf = Resources.licence_en;
		}
		private void buttonLicenceAccept_Click(object sender, EventArgs e)
		{
			install.InstallInfos.Agreement = true;
			// Acceptance is saved so that later installs skip this panel. Refusal below is not
			// saved.
			install.Save();
			switchPanel(panelDepot, panelLicence);
		}
		private void buttonLicenceNotAccept_Click(object sender, EventArgs e)
		{
			install.InstallInfos.Agreement = false;
			switchPanel(panelHome, panelLicence);
		}
		private void InitPanelDepot()
		{
			// The radio buttons start from the repository choice saved last time.
			if (install.InstallInfos.UseOnline)
			{
				radioButtonDepotLocal.Checked = false;
				radioButtonDepotWeb.Checked = true;
			}
			else
			{
				radioButtonDepotWeb.Checked = false;
				radioButtonDepotLocal.Checked = true;
			}
		}
		private void buttonDepotNext_Click(object sender, EventArgs e)
		{
			if (!radioButtonDepotWeb.Checked && !radioButtonDepotLocal.Checked)
			{
				MessageBox.Show("Please select a repository.", "CalriTo", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				if (radioButtonDepotWeb.Checked)
				{
					install.InstallInfos.UseOnline = true;
					install.Save();
				}
				if (radioButtonDepotLocal.Checked)
				{
					// The local choice is saved before the archive path is checked. A missing file
					// keeps the user on this panel, but the saved choice stays.
					install.InstallInfos.UseOnline = false;
					install.Save();
					if(!File.Exists(this.valueArchiveFilename.Text)){
						MessageBox.Show("Please select a archive file.", "CalriTo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					else{
						install.archive_file=this.valueArchiveFilename.Text;
					}
				}
				// Moving to the package panel starts the repository refresh for the source chosen
				// here.
				switchPanel(panelPackages,panelDepot);
			}
		}
		private void buttonDepotCancel_Click(object sender, EventArgs e)
		{
			switchPanel(panelHome, panelDepot);
		}
		private void buttonSelectArchive_Click(object sender, EventArgs e)
		{
			ofd.Filter = "CalriTo Archive|release.tgz";
			ofd.Multiselect = false;
			if(ofd.ShowDialog()== DialogResult.OK){
				this.valueArchiveFilename.Text=ofd.FileName;
			}
			else{
				// Cancelling the dialog clears the path, so Next will then refuse to continue
				// until a file is picked.
				this.valueArchiveFilename.Text="";
			}
		}
		private void InitPanelPackage()
		{
			// Every choice stays disabled and the spinner runs until install_OnRepositoryAction
			// reports the refresh outcome.
			this.radioButtonPackageAll.Enabled = false;
			this.radioButtonPackageSelect.Enabled = false;
			this.listViewPackages.Enabled = false;
			this.buttonPackageNext.Enabled = false;
			this.animationPackageLoading.Start();
			install.StartUpdateRepository();
		}
		private void radioButtonPackageSelect_CheckedChanged(object sender, EventArgs e)
		{
			this.listViewPackages.Enabled = this.radioButtonPackageSelect.Checked;
		}
		private void buttonPackageNext_Click(object sender, EventArgs e)
		{
			// Nothing left from an earlier action: no package chosen, no package installed.
			install.ActionPackages.Clear();
			if(this.radioButtonPackageAll.Checked){
				// With "all", every listed package not yet installed is queued. For example, with
				// packages A, B and C listed and B installed, A and C are queued.
				install.ActionPackages.Clear();
				foreach (ListViewItem lItem in this.listViewPackages.Items)
                {
					if(!install.InstallInfos.HasPackage(lItem.Text)){
						install.ActionPackages.Add(lItem.Text);
					}
                }
			}
			// With "selected" but nothing checked, the queue stays empty and the message below is
			// shown.
			if(this.radioButtonPackageSelect.Checked && this.listViewPackages.CheckedItems.Count!=0)
			{
				install.ActionPackages.Clear();
				foreach (ListViewItem lItem in this.listViewPackages.CheckedItems)
				{
					if(!install.InstallInfos.HasPackage(lItem.Text)){
						install.ActionPackages.Add(lItem.Text);
					}
				}
			}
			// An empty queue also results when every chosen package is already installed.
			if(install.ActionPackages.Count==0){
				MessageBox.Show("Select one or more not install packages.","CalriTo", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				if(MessageBox.Show("Are you sure ?","CalriTo",MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes){
					// Showing the install panel starts the install of the queued packages through
					// InitPanelInstall.
					switchPanel(panelInstall, panelPackages);
				}
			}
		}
		private void buttonPackageCancel_Click(object sender, EventArgs e)
		{
			switchPanel(panelHome, panelPackages);
		}
		private void InitPanelInstall()
		{
			// Next stays disabled until install_OnInstallComplete re-enables it.
			this.buttonInsallNext.Enabled = false;
			install.StartInstall();
		}
		private void buttonInsallNext_Click(object sender, EventArgs e)
		{
			switchPanel(panelHome, panelInstall);
		}
		private void InitPanelUnistallPackage()
		{
			// Both radio buttons are cleared each time, so the user must make an explicit choice
			// before Next will proceed.
			this.radioButtonUnistallAll.Checked = false;
			this.radioButtonUnistallSelect.Checked = false;
			this.listViewUninstallPackage.Enabled = false;
			this.listViewUninstallPackage.Items.Clear();
			// The list is rebuilt from the packages recorded as installed, with nothing checked.
			foreach (string pack in install.InstallInfos.Packages)
			{
				listViewUninstallPackage.Items.Add(pack);
			}
		}
		private void radioButtonUnistallSelect_CheckedChanged(object sender, EventArgs e)
		{
			this.listViewUninstallPackage.Enabled = this.radioButtonUnistallSelect.Checked;
		}
		private void buttonUninstallPackageCancel_Click(object sender, EventArgs e)
		{
			switchPanel(panelHome, panelUninstallPackage);
		}
		private void buttonUninstallPackageNext_Click(object sender, EventArgs e)
		{
			if(!this.radioButtonUnistallSelect.Checked && !this.radioButtonUnistallAll.Checked){
				MessageBox.Show("Select one of the two solution.","CalriTo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				if(this.radioButtonUnistallSelect.Checked && this.listViewUninstallPackage.CheckedItems.Count==0){
					MessageBox.Show("Select one or more packages.","CalriTo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					install.ActionPackages.Clear();
					if(this.radioButtonUnistallSelect.Checked)
					{
						foreach (ListViewItem lItem in this.listViewUninstallPackage.CheckedItems)
						{
							install.ActionPackages.Add(lItem.Text);
						}
					}
					if(this.radioButtonUnistallAll.Checked)
					{
						// "All" queues every installed package, whatever is checked in the list.
						foreach (string package in install.InstallInfos.Packages)
						{
							install.ActionPackages.Add(package);
						}
					}
					if(MessageBox.Show("Are you sure ?","CalriTo",MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes){
						// Showing the uninstall panel starts the removal through
						// InitPanelUnistall.
						switchPanel(panelUninstall, panelUninstallPackage);
					}
				}
			}
		}
		private void InitPanelUnistall()
		{
			this.buttonUninstallNext.Enabled = false;
			install.StartUninstall();
		}
		private void buttonUninstallNext_Click(object sender, EventArgs e)
		{
			switchPanel(panelHome, panelUninstall);
		}
		private void InitPanelUpdateDepot()
		{
			// Mirrors InitPanelDepot, starting from the saved repository choice.
			if (install.InstallInfos.UseOnline)
			{
				radioButtonUpdateDepotLocal.Checked = false;
				radioButtonUpdateDepotWeb.Checked = true;
			}
			else
			{
				radioButtonUpdateDepotWeb.Checked = false;
				radioButtonUpdateDepotLocal.Checked = true;
			}
		}
		private void buttonUpdateDepotCancel_Click(object sender, EventArgs e)
		{
			switchPanel(panelHome, panelUpdateDepot);
		}
		private void buttonUpdateDepotNext_Click(object sender, EventArgs e)
		{
			if (!radioButtonUpdateDepotWeb.Checked && !radioButtonUpdateDepotLocal.Checked)
			{
				MessageBox.Show("Please select a repository.");
			}
			else
			{
				if (radioButtonUpdateDepotWeb.Checked)
				{
					install.InstallInfos.UseOnline = true;
					install.Save();
				}
				if (radioButtonUpdateDepotLocal.Checked)
				{
					// As in buttonDepotNext_Click, the local choice is saved before the file
					// check, and a missing archive keeps the user on this panel.
					install.InstallInfos.UseOnline = false;
					install.Save();
					if (!File.Exists(this.valueArchiveFilenameUpdate.Text))
					{
						MessageBox.Show("Please select a archive file.", "CalriTo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					else
					{
						install.archive_file = this.valueArchiveFilenameUpdate.Text;
					}
				}
				// Showing the update panel starts the update through InitPanelUpdate.
				switchPanel(panelUpdate, panelUpdateDepot);
			}
		}
		private void buttonSelectUpdate_Click(object sender, EventArgs e)
		{
			ofd.Filter = "CalriTo Archive|release.tgz";
			ofd.Multiselect = false;
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				this.valueArchiveFilenameUpdate.Text = ofd.FileName;
			}
			else
			{
				// A cancelled dialog clears the path, so Next will warn until an archive is
				// chosen.
				this.valueArchiveFilenameUpdate.Text = "";
			}
		}
		private void InitPanelUpdate()
		{
			// The update's completion handler re-enables this button.
			this.buttonUpdateNext.Enabled = false;
			install.StartUpdate();
		}
		private void buttonUpdateNext_Click(object sender, EventArgs e)
		{
			switchPanel(panelHome, panelUpdate);
		}
		#endregion
		
		private void buttonWebproxy_Click(object sender, EventArgs e)
		{
			ProxyForm config = new ProxyForm();
			// The proxy settings dialog is modal, so the wizard cannot be used until it is closed.
			config.ShowDialog();
		}
	}
}
