namespace CalriTo
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.imageListInstallState = new System.Windows.Forms.ImageList(this.components);
			this.ofd = new System.Windows.Forms.OpenFileDialog();
			this.panelBody = new RoundedContainer();
			this.panelHome = new System.Windows.Forms.Panel();
			this.buttonWebproxy = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonUpdate = new System.Windows.Forms.Button();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonInstall = new System.Windows.Forms.Button();
			this.panelUpdateDepot = new System.Windows.Forms.Panel();
			this.buttonSelectUpdate = new System.Windows.Forms.Button();
			this.valueArchiveFilenameUpdate = new System.Windows.Forms.TextBox();
			this.buttonUpdateDepotCancel = new System.Windows.Forms.Button();
			this.buttonUpdateDepotNext = new System.Windows.Forms.Button();
			this.radioButtonUpdateDepotLocal = new System.Windows.Forms.RadioButton();
			this.labelUpdateDepotLocal = new System.Windows.Forms.Label();
			this.radioButtonUpdateDepotWeb = new System.Windows.Forms.RadioButton();
			this.labelUpdateDepotWeb = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.panelDepot = new System.Windows.Forms.Panel();
			this.buttonSelectArchive = new System.Windows.Forms.Button();
			this.valueArchiveFilename = new System.Windows.Forms.TextBox();
			this.buttonDepotCancel = new System.Windows.Forms.Button();
			this.buttonDepotNext = new System.Windows.Forms.Button();
			this.radioButtonDepotLocal = new System.Windows.Forms.RadioButton();
			this.labelDepotSmb = new System.Windows.Forms.Label();
			this.radioButtonDepotWeb = new System.Windows.Forms.RadioButton();
			this.labelDepotWeb = new System.Windows.Forms.Label();
			this.labelDepot = new System.Windows.Forms.Label();
			this.panelUpdate = new System.Windows.Forms.Panel();
			this.labelUpdateSubStatus = new System.Windows.Forms.Label();
			this.progressBarUpdateSub = new System.Windows.Forms.ProgressBar();
			this.buttonUpdateNext = new System.Windows.Forms.Button();
			this.labelUpdateStatus = new System.Windows.Forms.Label();
			this.progressBarUpdate = new System.Windows.Forms.ProgressBar();
			this.label15 = new System.Windows.Forms.Label();
			this.panelUninstall = new System.Windows.Forms.Panel();
			this.labelUninstallSubStatus = new System.Windows.Forms.Label();
			this.progressBarUninstallSub = new System.Windows.Forms.ProgressBar();
			this.buttonUninstallNext = new System.Windows.Forms.Button();
			this.labelUninstallStatus = new System.Windows.Forms.Label();
			this.progressBarUninstall = new System.Windows.Forms.ProgressBar();
			this.label5 = new System.Windows.Forms.Label();
			this.panelInstall = new System.Windows.Forms.Panel();
			this.labelInstallSubStatus = new System.Windows.Forms.Label();
			this.progressBarInstallSub = new System.Windows.Forms.ProgressBar();
			this.buttonInsallNext = new System.Windows.Forms.Button();
			this.labelInstallStatus = new System.Windows.Forms.Label();
			this.progressBarInstall = new System.Windows.Forms.ProgressBar();
			this.label4 = new System.Windows.Forms.Label();
			this.panelUninstallPackage = new System.Windows.Forms.Panel();
			this.buttonUninstallPackageNext = new System.Windows.Forms.Button();
			this.buttonUninstallPackageCancel = new System.Windows.Forms.Button();
			this.listViewUninstallPackage = new System.Windows.Forms.ListView();
			this.columnHeaderUninstallPackage = new System.Windows.Forms.ColumnHeader();
			this.radioButtonUnistallSelect = new System.Windows.Forms.RadioButton();
			this.radioButtonUnistallAll = new System.Windows.Forms.RadioButton();
			this.labelUninstallPackage = new System.Windows.Forms.Label();
			this.panelPackages = new System.Windows.Forms.Panel();
			this.radioButtonPackageSelect = new System.Windows.Forms.RadioButton();
			this.radioButtonPackageAll = new System.Windows.Forms.RadioButton();
			this.animationPackageLoading = new AnimationControl();
			this.labelPackageProgress = new System.Windows.Forms.Label();
			this.listViewPackages = new System.Windows.Forms.ListView();
			this.columnHeaderPackageName = new System.Windows.Forms.ColumnHeader();
			this.buttonPackageNext = new System.Windows.Forms.Button();
			this.buttonPackageCancel = new System.Windows.Forms.Button();
			this.labelPackage = new System.Windows.Forms.Label();
			this.panelLicence = new System.Windows.Forms.Panel();
			this.buttonLicenceNotAccept = new System.Windows.Forms.Button();
			this.buttonLicenceAccept = new System.Windows.Forms.Button();
			this.richTextBoxLicence = new System.Windows.Forms.RichTextBox();
			this.labelLicence = new System.Windows.Forms.Label();
			this.panelLeft = new RoundedContainer();
			this.valueUpdateDate = new System.Windows.Forms.Label();
			this.labelUpdateDate = new System.Windows.Forms.Label();
			this.valueInstallDate = new System.Windows.Forms.Label();
			this.labelInstallDate = new System.Windows.Forms.Label();
			this.valueInstallVerison = new System.Windows.Forms.Label();
			this.labelInstallVersion = new System.Windows.Forms.Label();
			this.panelTop = new RoundedContainer();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.valueInstallerVerison = new System.Windows.Forms.Label();
			this.labelInstallerVersion = new System.Windows.Forms.Label();
			this.panelBody.SuspendLayout();
			this.panelHome.SuspendLayout();
			this.panelUpdateDepot.SuspendLayout();
			this.panelDepot.SuspendLayout();
			this.panelUpdate.SuspendLayout();
			this.panelUninstall.SuspendLayout();
			this.panelInstall.SuspendLayout();
			this.panelUninstallPackage.SuspendLayout();
			this.panelPackages.SuspendLayout();
			this.panelLicence.SuspendLayout();
			this.panelLeft.SuspendLayout();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// imageListInstallState
			// 
			this.imageListInstallState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListInstallState.ImageStream")));
			this.imageListInstallState.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListInstallState.Images.SetKeyName(0, "state-none.png");
			this.imageListInstallState.Images.SetKeyName(1, "state-download.png");
			this.imageListInstallState.Images.SetKeyName(2, "state-install.png");
			this.imageListInstallState.Images.SetKeyName(3, "state-ok.png");
			this.imageListInstallState.Images.SetKeyName(4, "state-error.png");
			this.imageListInstallState.Images.SetKeyName(5, "state-exec.png");
			// 
			// ofd
			// 
			this.ofd.FileName = "openFileDialog1";
			// 
			// panelBody
			// 
			this.panelBody.BackColor = System.Drawing.Color.Gray;
			this.panelBody.Controls.Add(this.panelHome);
			this.panelBody.Controls.Add(this.panelUpdateDepot);
			this.panelBody.Controls.Add(this.panelDepot);
			this.panelBody.Controls.Add(this.panelUpdate);
			this.panelBody.Controls.Add(this.panelUninstall);
			this.panelBody.Controls.Add(this.panelInstall);
			this.panelBody.Controls.Add(this.panelUninstallPackage);
			this.panelBody.Controls.Add(this.panelPackages);
			this.panelBody.Controls.Add(this.panelLicence);
			this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBody.Location = new System.Drawing.Point(130, 74);
			this.panelBody.Name = "panelBody";
			this.panelBody.Padding = new System.Windows.Forms.Padding(8, 8, 1, 1);
			this.panelBody.Size = new System.Drawing.Size(524, 418);
			this.panelBody.TabIndex = 2;
			// 
			// panelHome
			// 
			this.panelHome.BackColor = System.Drawing.Color.White;
			this.panelHome.Controls.Add(this.buttonWebproxy);
			this.panelHome.Controls.Add(this.label6);
			this.panelHome.Controls.Add(this.label3);
			this.panelHome.Controls.Add(this.label2);
			this.panelHome.Controls.Add(this.buttonUpdate);
			this.panelHome.Controls.Add(this.buttonRemove);
			this.panelHome.Controls.Add(this.buttonInstall);
			this.panelHome.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelHome.Location = new System.Drawing.Point(8, 8);
			this.panelHome.Name = "panelHome";
			this.panelHome.Size = new System.Drawing.Size(515, 409);
			this.panelHome.TabIndex = 3;
			// 
			// buttonWebproxy
			// 
			this.buttonWebproxy.Image = global::CalriTo.Properties.Resources.ico_configuration;
			this.buttonWebproxy.Location = new System.Drawing.Point(344, 350);
			this.buttonWebproxy.Name = "buttonWebproxy";
			this.buttonWebproxy.Size = new System.Drawing.Size(141, 31);
			this.buttonWebproxy.TabIndex = 9;
			this.buttonWebproxy.Text = "Configure Web Proxy";
			this.buttonWebproxy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonWebproxy.UseVisualStyleBackColor = true;
			this.buttonWebproxy.Click += new System.EventHandler(this.buttonWebproxy_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label6.Location = new System.Drawing.Point(146, 259);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(165, 19);
			this.label6.TabIndex = 8;
			this.label6.Text = " Update applications";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(146, 76);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(155, 19);
			this.label3.TabIndex = 7;
			this.label3.Text = " Install applications";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(146, 167);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(169, 19);
			this.label2.TabIndex = 6;
			this.label2.Text = "Remove applications";
			// 
			// buttonUpdate
			// 
			this.buttonUpdate.BackColor = System.Drawing.SystemColors.Control;
			this.buttonUpdate.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonUpdate.Image = ((System.Drawing.Image)(resources.GetObject("buttonUpdate.Image")));
			this.buttonUpdate.Location = new System.Drawing.Point(66, 239);
			this.buttonUpdate.Name = "buttonUpdate";
			this.buttonUpdate.Size = new System.Drawing.Size(60, 60);
			this.buttonUpdate.TabIndex = 5;
			this.buttonUpdate.UseVisualStyleBackColor = true;
			this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
			// 
			// buttonRemove
			// 
			this.buttonRemove.BackColor = System.Drawing.SystemColors.Control;
			this.buttonRemove.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemove.Image")));
			this.buttonRemove.Location = new System.Drawing.Point(66, 147);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(60, 60);
			this.buttonRemove.TabIndex = 4;
			this.buttonRemove.UseVisualStyleBackColor = true;
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// buttonInstall
			// 
			this.buttonInstall.BackColor = System.Drawing.SystemColors.Control;
			this.buttonInstall.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonInstall.Image = ((System.Drawing.Image)(resources.GetObject("buttonInstall.Image")));
			this.buttonInstall.Location = new System.Drawing.Point(64, 55);
			this.buttonInstall.Name = "buttonInstall";
			this.buttonInstall.Size = new System.Drawing.Size(60, 60);
			this.buttonInstall.TabIndex = 3;
			this.buttonInstall.UseVisualStyleBackColor = true;
			this.buttonInstall.Click += new System.EventHandler(this.buttonInstall_Click);
			// 
			// panelUpdateDepot
			// 
			this.panelUpdateDepot.BackColor = System.Drawing.Color.White;
			this.panelUpdateDepot.Controls.Add(this.buttonSelectUpdate);
			this.panelUpdateDepot.Controls.Add(this.valueArchiveFilenameUpdate);
			this.panelUpdateDepot.Controls.Add(this.buttonUpdateDepotCancel);
			this.panelUpdateDepot.Controls.Add(this.buttonUpdateDepotNext);
			this.panelUpdateDepot.Controls.Add(this.radioButtonUpdateDepotLocal);
			this.panelUpdateDepot.Controls.Add(this.labelUpdateDepotLocal);
			this.panelUpdateDepot.Controls.Add(this.radioButtonUpdateDepotWeb);
			this.panelUpdateDepot.Controls.Add(this.labelUpdateDepotWeb);
			this.panelUpdateDepot.Controls.Add(this.label13);
			this.panelUpdateDepot.Location = new System.Drawing.Point(38, 309);
			this.panelUpdateDepot.Name = "panelUpdateDepot";
			this.panelUpdateDepot.Size = new System.Drawing.Size(182, 91);
			this.panelUpdateDepot.TabIndex = 10;
			// 
			// buttonSelectUpdate
			// 
			this.buttonSelectUpdate.Location = new System.Drawing.Point(461, 207);
			this.buttonSelectUpdate.Name = "buttonSelectUpdate";
			this.buttonSelectUpdate.Size = new System.Drawing.Size(25, 23);
			this.buttonSelectUpdate.TabIndex = 32;
			this.buttonSelectUpdate.Text = "...";
			this.buttonSelectUpdate.UseVisualStyleBackColor = true;
			this.buttonSelectUpdate.Click += new System.EventHandler(this.buttonSelectUpdate_Click);
			// 
			// valueArchiveFilenameUpdate
			// 
			this.valueArchiveFilenameUpdate.Location = new System.Drawing.Point(37, 209);
			this.valueArchiveFilenameUpdate.Name = "valueArchiveFilenameUpdate";
			this.valueArchiveFilenameUpdate.ReadOnly = true;
			this.valueArchiveFilenameUpdate.Size = new System.Drawing.Size(418, 20);
			this.valueArchiveFilenameUpdate.TabIndex = 31;
			// 
			// buttonUpdateDepotCancel
			// 
			this.buttonUpdateDepotCancel.Image = global::CalriTo.Properties.Resources.dialog_cancel;
			this.buttonUpdateDepotCancel.Location = new System.Drawing.Point(264, 347);
			this.buttonUpdateDepotCancel.Name = "buttonUpdateDepotCancel";
			this.buttonUpdateDepotCancel.Size = new System.Drawing.Size(116, 35);
			this.buttonUpdateDepotCancel.TabIndex = 30;
			this.buttonUpdateDepotCancel.Text = "Cancel";
			this.buttonUpdateDepotCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonUpdateDepotCancel.UseVisualStyleBackColor = true;
			this.buttonUpdateDepotCancel.Click += new System.EventHandler(this.buttonUpdateDepotCancel_Click);
			// 
			// buttonUpdateDepotNext
			// 
			this.buttonUpdateDepotNext.Image = global::CalriTo.Properties.Resources.go_next;
			this.buttonUpdateDepotNext.Location = new System.Drawing.Point(386, 347);
			this.buttonUpdateDepotNext.Name = "buttonUpdateDepotNext";
			this.buttonUpdateDepotNext.Size = new System.Drawing.Size(116, 35);
			this.buttonUpdateDepotNext.TabIndex = 29;
			this.buttonUpdateDepotNext.Text = "Next";
			this.buttonUpdateDepotNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonUpdateDepotNext.UseVisualStyleBackColor = true;
			this.buttonUpdateDepotNext.Click += new System.EventHandler(this.buttonUpdateDepotNext_Click);
			// 
			// radioButtonUpdateDepotLocal
			// 
			this.radioButtonUpdateDepotLocal.AutoSize = true;
			this.radioButtonUpdateDepotLocal.Location = new System.Drawing.Point(37, 136);
			this.radioButtonUpdateDepotLocal.Name = "radioButtonUpdateDepotLocal";
			this.radioButtonUpdateDepotLocal.Size = new System.Drawing.Size(107, 17);
			this.radioButtonUpdateDepotLocal.TabIndex = 20;
			this.radioButtonUpdateDepotLocal.TabStop = true;
			this.radioButtonUpdateDepotLocal.Text = "Use local archive";
			this.radioButtonUpdateDepotLocal.UseVisualStyleBackColor = true;
			// 
			// labelUpdateDepotLocal
			// 
			this.labelUpdateDepotLocal.AutoSize = true;
			this.labelUpdateDepotLocal.Location = new System.Drawing.Point(34, 162);
			this.labelUpdateDepotLocal.Name = "labelUpdateDepotLocal";
			this.labelUpdateDepotLocal.Size = new System.Drawing.Size(245, 26);
			this.labelUpdateDepotLocal.TabIndex = 19;
			this.labelUpdateDepotLocal.Text = "Use downloaded CalriTo Archive.\r\nDownload the archive from http://www.fennotro.example/";
			// 
			// radioButtonUpdateDepotWeb
			// 
			this.radioButtonUpdateDepotWeb.AutoSize = true;
			this.radioButtonUpdateDepotWeb.Location = new System.Drawing.Point(37, 52);
			this.radioButtonUpdateDepotWeb.Name = "radioButtonUpdateDepotWeb";
			this.radioButtonUpdateDepotWeb.Size = new System.Drawing.Size(123, 17);
			this.radioButtonUpdateDepotWeb.TabIndex = 18;
			this.radioButtonUpdateDepotWeb.TabStop = true;
			this.radioButtonUpdateDepotWeb.Text = "Use online repository";
			this.radioButtonUpdateDepotWeb.UseVisualStyleBackColor = true;
			// 
			// labelUpdateDepotWeb
			// 
			this.labelUpdateDepotWeb.AutoSize = true;
			this.labelUpdateDepotWeb.Location = new System.Drawing.Point(34, 75);
			this.labelUpdateDepotWeb.Name = "labelUpdateDepotWeb";
			this.labelUpdateDepotWeb.Size = new System.Drawing.Size(332, 39);
			this.labelUpdateDepotWeb.TabIndex = 17;
			this.labelUpdateDepotWeb.Text = "Use online software repository powered by FennoTro \r\ncheck on server version the next url are allowed in internet Security : \r\nhttp://www.fennotro.example\r\n";
			// 
			// label13
			// 
			this.label13.Dock = System.Windows.Forms.DockStyle.Top;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.Location = new System.Drawing.Point(0, 0);
			this.label13.Name = "label13";
			this.label13.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
			this.label13.Size = new System.Drawing.Size(182, 44);
			this.label13.TabIndex = 16;
			this.label13.Text = "Select update repository";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelDepot
			// 
			this.panelDepot.BackColor = System.Drawing.Color.White;
			this.panelDepot.Controls.Add(this.buttonSelectArchive);
			this.panelDepot.Controls.Add(this.valueArchiveFilename);
			this.panelDepot.Controls.Add(this.buttonDepotCancel);
			this.panelDepot.Controls.Add(this.buttonDepotNext);
			this.panelDepot.Controls.Add(this.radioButtonDepotLocal);
			this.panelDepot.Controls.Add(this.labelDepotSmb);
			this.panelDepot.Controls.Add(this.radioButtonDepotWeb);
			this.panelDepot.Controls.Add(this.labelDepotWeb);
			this.panelDepot.Controls.Add(this.labelDepot);
			this.panelDepot.Location = new System.Drawing.Point(232, 133);
			this.panelDepot.Name = "panelDepot";
			this.panelDepot.Size = new System.Drawing.Size(200, 71);
			this.panelDepot.TabIndex = 5;
			// 
			// buttonSelectArchive
			// 
			this.buttonSelectArchive.Location = new System.Drawing.Point(461, 207);
			this.buttonSelectArchive.Name = "buttonSelectArchive";
			this.buttonSelectArchive.Size = new System.Drawing.Size(25, 23);
			this.buttonSelectArchive.TabIndex = 17;
			this.buttonSelectArchive.Text = "...";
			this.buttonSelectArchive.UseVisualStyleBackColor = true;
			this.buttonSelectArchive.Click += new System.EventHandler(this.buttonSelectArchive_Click);
			// 
			// valueArchiveFilename
			// 
			this.valueArchiveFilename.Location = new System.Drawing.Point(37, 209);
			this.valueArchiveFilename.Name = "valueArchiveFilename";
			this.valueArchiveFilename.ReadOnly = true;
			this.valueArchiveFilename.Size = new System.Drawing.Size(418, 20);
			this.valueArchiveFilename.TabIndex = 16;
			// 
			// buttonDepotCancel
			// 
			this.buttonDepotCancel.Image = global::CalriTo.Properties.Resources.dialog_cancel;
			this.buttonDepotCancel.Location = new System.Drawing.Point(264, 347);
			this.buttonDepotCancel.Name = "buttonDepotCancel";
			this.buttonDepotCancel.Size = new System.Drawing.Size(116, 35);
			this.buttonDepotCancel.TabIndex = 15;
			this.buttonDepotCancel.Text = "Cancel";
			this.buttonDepotCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonDepotCancel.UseVisualStyleBackColor = true;
			this.buttonDepotCancel.Click += new System.EventHandler(this.buttonDepotCancel_Click);
			// 
			// buttonDepotNext
			// 
			this.buttonDepotNext.Image = global::CalriTo.Properties.Resources.go_next;
			this.buttonDepotNext.Location = new System.Drawing.Point(386, 347);
			this.buttonDepotNext.Name = "buttonDepotNext";
			this.buttonDepotNext.Size = new System.Drawing.Size(116, 35);
			this.buttonDepotNext.TabIndex = 14;
			this.buttonDepotNext.Text = "Next";
			this.buttonDepotNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonDepotNext.UseVisualStyleBackColor = true;
			this.buttonDepotNext.Click += new System.EventHandler(this.buttonDepotNext_Click);
			// 
			// radioButtonDepotLocal
			// 
			this.radioButtonDepotLocal.AutoSize = true;
			this.radioButtonDepotLocal.Location = new System.Drawing.Point(37, 144);
			this.radioButtonDepotLocal.Name = "radioButtonDepotLocal";
			this.radioButtonDepotLocal.Size = new System.Drawing.Size(107, 17);
			this.radioButtonDepotLocal.TabIndex = 5;
			this.radioButtonDepotLocal.TabStop = true;
			this.radioButtonDepotLocal.Text = "Use local archive";
			this.radioButtonDepotLocal.UseVisualStyleBackColor = true;
			// 
			// labelDepotSmb
			// 
			this.labelDepotSmb.AutoSize = true;
			this.labelDepotSmb.Location = new System.Drawing.Point(34, 169);
			this.labelDepotSmb.Name = "labelDepotSmb";
			this.labelDepotSmb.Size = new System.Drawing.Size(240, 26);
			this.labelDepotSmb.TabIndex = 4;
			this.labelDepotSmb.Text = "Use downloaded CalriTo Archive.\r\nDownload the archive from http://www.fennotro.example";
			// 
			// radioButtonDepotWeb
			// 
			this.radioButtonDepotWeb.AutoSize = true;
			this.radioButtonDepotWeb.Location = new System.Drawing.Point(37, 60);
			this.radioButtonDepotWeb.Name = "radioButtonDepotWeb";
			this.radioButtonDepotWeb.Size = new System.Drawing.Size(123, 17);
			this.radioButtonDepotWeb.TabIndex = 3;
			this.radioButtonDepotWeb.TabStop = true;
			this.radioButtonDepotWeb.Text = "Use online repository";
			this.radioButtonDepotWeb.UseVisualStyleBackColor = true;
			// 
			// labelDepotWeb
			// 
			this.labelDepotWeb.AutoSize = true;
			this.labelDepotWeb.Location = new System.Drawing.Point(34, 80);
			this.labelDepotWeb.Name = "labelDepotWeb";
			this.labelDepotWeb.Size = new System.Drawing.Size(332, 39);
			this.labelDepotWeb.TabIndex = 2;
			this.labelDepotWeb.Text = "Use online software repository powered by FennoTro \r\ncheck on server version the next url are allowed in internet Security : \r\nhttp://www.fennotro.example\r\n";
			// 
			// labelDepot
			// 
			this.labelDepot.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelDepot.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDepot.Location = new System.Drawing.Point(0, 0);
			this.labelDepot.Name = "labelDepot";
			this.labelDepot.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
			this.labelDepot.Size = new System.Drawing.Size(200, 44);
			this.labelDepot.TabIndex = 1;
			this.labelDepot.Text = "Select installer repository";
			this.labelDepot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelUpdate
			// 
			this.panelUpdate.BackColor = System.Drawing.Color.White;
			this.panelUpdate.Controls.Add(this.labelUpdateSubStatus);
			this.panelUpdate.Controls.Add(this.progressBarUpdateSub);
			this.panelUpdate.Controls.Add(this.buttonUpdateNext);
			this.panelUpdate.Controls.Add(this.labelUpdateStatus);
			this.panelUpdate.Controls.Add(this.progressBarUpdate);
			this.panelUpdate.Controls.Add(this.label15);
			this.panelUpdate.Location = new System.Drawing.Point(232, 309);
			this.panelUpdate.Name = "panelUpdate";
			this.panelUpdate.Size = new System.Drawing.Size(200, 91);
			this.panelUpdate.TabIndex = 11;
			// 
			// labelUpdateSubStatus
			// 
			this.labelUpdateSubStatus.Location = new System.Drawing.Point(33, 225);
			this.labelUpdateSubStatus.Name = "labelUpdateSubStatus";
			this.labelUpdateSubStatus.Size = new System.Drawing.Size(445, 16);
			this.labelUpdateSubStatus.TabIndex = 20;
			this.labelUpdateSubStatus.Text = "-";
			// 
			// progressBarUpdateSub
			// 
			this.progressBarUpdateSub.Location = new System.Drawing.Point(33, 244);
			this.progressBarUpdateSub.Name = "progressBarUpdateSub";
			this.progressBarUpdateSub.Size = new System.Drawing.Size(445, 18);
			this.progressBarUpdateSub.TabIndex = 19;
			// 
			// buttonUpdateNext
			// 
			this.buttonUpdateNext.Image = global::CalriTo.Properties.Resources.go_next;
			this.buttonUpdateNext.Location = new System.Drawing.Point(386, 347);
			this.buttonUpdateNext.Name = "buttonUpdateNext";
			this.buttonUpdateNext.Size = new System.Drawing.Size(116, 35);
			this.buttonUpdateNext.TabIndex = 18;
			this.buttonUpdateNext.Text = "Next";
			this.buttonUpdateNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonUpdateNext.UseVisualStyleBackColor = true;
			this.buttonUpdateNext.Click += new System.EventHandler(this.buttonUpdateNext_Click);
			// 
			// labelUpdateStatus
			// 
			this.labelUpdateStatus.Location = new System.Drawing.Point(33, 131);
			this.labelUpdateStatus.Name = "labelUpdateStatus";
			this.labelUpdateStatus.Size = new System.Drawing.Size(445, 16);
			this.labelUpdateStatus.TabIndex = 16;
			this.labelUpdateStatus.Text = "-";
			// 
			// progressBarUpdate
			// 
			this.progressBarUpdate.Location = new System.Drawing.Point(33, 150);
			this.progressBarUpdate.Name = "progressBarUpdate";
			this.progressBarUpdate.Size = new System.Drawing.Size(445, 18);
			this.progressBarUpdate.TabIndex = 15;
			// 
			// label15
			// 
			this.label15.Dock = System.Windows.Forms.DockStyle.Top;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label15.Location = new System.Drawing.Point(0, 0);
			this.label15.Name = "label15";
			this.label15.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
			this.label15.Size = new System.Drawing.Size(200, 44);
			this.label15.TabIndex = 14;
			this.label15.Text = "Update packages";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelUninstall
			// 
			this.panelUninstall.BackColor = System.Drawing.Color.White;
			this.panelUninstall.Controls.Add(this.labelUninstallSubStatus);
			this.panelUninstall.Controls.Add(this.progressBarUninstallSub);
			this.panelUninstall.Controls.Add(this.buttonUninstallNext);
			this.panelUninstall.Controls.Add(this.labelUninstallStatus);
			this.panelUninstall.Controls.Add(this.progressBarUninstall);
			this.panelUninstall.Controls.Add(this.label5);
			this.panelUninstall.Location = new System.Drawing.Point(226, 242);
			this.panelUninstall.Name = "panelUninstall";
			this.panelUninstall.Size = new System.Drawing.Size(178, 51);
			this.panelUninstall.TabIndex = 8;
			// 
			// labelUninstallSubStatus
			// 
			this.labelUninstallSubStatus.Location = new System.Drawing.Point(33, 225);
			this.labelUninstallSubStatus.Name = "labelUninstallSubStatus";
			this.labelUninstallSubStatus.Size = new System.Drawing.Size(445, 16);
			this.labelUninstallSubStatus.TabIndex = 15;
			this.labelUninstallSubStatus.Text = "-";
			// 
			// progressBarUninstallSub
			// 
			this.progressBarUninstallSub.Location = new System.Drawing.Point(33, 244);
			this.progressBarUninstallSub.Name = "progressBarUninstallSub";
			this.progressBarUninstallSub.Size = new System.Drawing.Size(445, 18);
			this.progressBarUninstallSub.TabIndex = 14;
			// 
			// buttonUninstallNext
			// 
			this.buttonUninstallNext.Image = global::CalriTo.Properties.Resources.go_next;
			this.buttonUninstallNext.Location = new System.Drawing.Point(362, 345);
			this.buttonUninstallNext.Name = "buttonUninstallNext";
			this.buttonUninstallNext.Size = new System.Drawing.Size(116, 35);
			this.buttonUninstallNext.TabIndex = 13;
			this.buttonUninstallNext.Text = "Next";
			this.buttonUninstallNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonUninstallNext.UseVisualStyleBackColor = true;
			this.buttonUninstallNext.Click += new System.EventHandler(this.buttonUninstallNext_Click);
			// 
			// labelUninstallStatus
			// 
			this.labelUninstallStatus.Location = new System.Drawing.Point(33, 131);
			this.labelUninstallStatus.Name = "labelUninstallStatus";
			this.labelUninstallStatus.Size = new System.Drawing.Size(445, 16);
			this.labelUninstallStatus.TabIndex = 11;
			this.labelUninstallStatus.Text = "-";
			// 
			// progressBarUninstall
			// 
			this.progressBarUninstall.Location = new System.Drawing.Point(33, 150);
			this.progressBarUninstall.Name = "progressBarUninstall";
			this.progressBarUninstall.Size = new System.Drawing.Size(445, 18);
			this.progressBarUninstall.TabIndex = 10;
			// 
			// label5
			// 
			this.label5.Dock = System.Windows.Forms.DockStyle.Top;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(0, 0);
			this.label5.Name = "label5";
			this.label5.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
			this.label5.Size = new System.Drawing.Size(178, 44);
			this.label5.TabIndex = 3;
			this.label5.Text = "Uninstall packages";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelInstall
			// 
			this.panelInstall.BackColor = System.Drawing.Color.White;
			this.panelInstall.Controls.Add(this.labelInstallSubStatus);
			this.panelInstall.Controls.Add(this.progressBarInstallSub);
			this.panelInstall.Controls.Add(this.buttonInsallNext);
			this.panelInstall.Controls.Add(this.labelInstallStatus);
			this.panelInstall.Controls.Add(this.progressBarInstall);
			this.panelInstall.Controls.Add(this.label4);
			this.panelInstall.Location = new System.Drawing.Point(33, 159);
			this.panelInstall.Name = "panelInstall";
			this.panelInstall.Size = new System.Drawing.Size(172, 89);
			this.panelInstall.TabIndex = 7;
			// 
			// labelInstallSubStatus
			// 
			this.labelInstallSubStatus.Location = new System.Drawing.Point(33, 225);
			this.labelInstallSubStatus.Name = "labelInstallSubStatus";
			this.labelInstallSubStatus.Size = new System.Drawing.Size(445, 16);
			this.labelInstallSubStatus.TabIndex = 11;
			this.labelInstallSubStatus.Text = "-";
			// 
			// progressBarInstallSub
			// 
			this.progressBarInstallSub.Location = new System.Drawing.Point(33, 244);
			this.progressBarInstallSub.Name = "progressBarInstallSub";
			this.progressBarInstallSub.Size = new System.Drawing.Size(445, 18);
			this.progressBarInstallSub.TabIndex = 10;
			// 
			// buttonInsallNext
			// 
			this.buttonInsallNext.Image = global::CalriTo.Properties.Resources.go_next;
			this.buttonInsallNext.Location = new System.Drawing.Point(362, 345);
			this.buttonInsallNext.Name = "buttonInsallNext";
			this.buttonInsallNext.Size = new System.Drawing.Size(116, 35);
			this.buttonInsallNext.TabIndex = 9;
			this.buttonInsallNext.Text = "Next";
			this.buttonInsallNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonInsallNext.UseVisualStyleBackColor = true;
			this.buttonInsallNext.Click += new System.EventHandler(this.buttonInsallNext_Click);
			// 
			// labelInstallStatus
			// 
			this.labelInstallStatus.Location = new System.Drawing.Point(33, 131);
			this.labelInstallStatus.Name = "labelInstallStatus";
			this.labelInstallStatus.Size = new System.Drawing.Size(445, 16);
			this.labelInstallStatus.TabIndex = 4;
			this.labelInstallStatus.Text = "-";
			// 
			// progressBarInstall
			// 
			this.progressBarInstall.Location = new System.Drawing.Point(33, 150);
			this.progressBarInstall.Name = "progressBarInstall";
			this.progressBarInstall.Size = new System.Drawing.Size(445, 18);
			this.progressBarInstall.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.Dock = System.Windows.Forms.DockStyle.Top;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(0, 0);
			this.label4.Name = "label4";
			this.label4.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
			this.label4.Size = new System.Drawing.Size(172, 44);
			this.label4.TabIndex = 2;
			this.label4.Text = "Install packages";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelUninstallPackage
			// 
			this.panelUninstallPackage.BackColor = System.Drawing.Color.White;
			this.panelUninstallPackage.Controls.Add(this.buttonUninstallPackageNext);
			this.panelUninstallPackage.Controls.Add(this.buttonUninstallPackageCancel);
			this.panelUninstallPackage.Controls.Add(this.listViewUninstallPackage);
			this.panelUninstallPackage.Controls.Add(this.radioButtonUnistallSelect);
			this.panelUninstallPackage.Controls.Add(this.radioButtonUnistallAll);
			this.panelUninstallPackage.Controls.Add(this.labelUninstallPackage);
			this.panelUninstallPackage.Location = new System.Drawing.Point(455, 277);
			this.panelUninstallPackage.Name = "panelUninstallPackage";
			this.panelUninstallPackage.Size = new System.Drawing.Size(74, 132);
			this.panelUninstallPackage.TabIndex = 9;
			// 
			// buttonUninstallPackageNext
			// 
			this.buttonUninstallPackageNext.Image = global::CalriTo.Properties.Resources.go_next;
			this.buttonUninstallPackageNext.Location = new System.Drawing.Point(370, 339);
			this.buttonUninstallPackageNext.Name = "buttonUninstallPackageNext";
			this.buttonUninstallPackageNext.Size = new System.Drawing.Size(116, 35);
			this.buttonUninstallPackageNext.TabIndex = 8;
			this.buttonUninstallPackageNext.Text = "Next";
			this.buttonUninstallPackageNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonUninstallPackageNext.UseVisualStyleBackColor = true;
			this.buttonUninstallPackageNext.Click += new System.EventHandler(this.buttonUninstallPackageNext_Click);
			// 
			// buttonUninstallPackageCancel
			// 
			this.buttonUninstallPackageCancel.Image = global::CalriTo.Properties.Resources.dialog_cancel;
			this.buttonUninstallPackageCancel.Location = new System.Drawing.Point(248, 339);
			this.buttonUninstallPackageCancel.Name = "buttonUninstallPackageCancel";
			this.buttonUninstallPackageCancel.Size = new System.Drawing.Size(116, 35);
			this.buttonUninstallPackageCancel.TabIndex = 7;
			this.buttonUninstallPackageCancel.Text = "Cancel";
			this.buttonUninstallPackageCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonUninstallPackageCancel.UseVisualStyleBackColor = true;
			this.buttonUninstallPackageCancel.Click += new System.EventHandler(this.buttonUninstallPackageCancel_Click);
			// 
			// listViewUninstallPackage
			// 
			this.listViewUninstallPackage.CheckBoxes = true;
			this.listViewUninstallPackage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderUninstallPackage});
			this.listViewUninstallPackage.FullRowSelect = true;
			this.listViewUninstallPackage.Location = new System.Drawing.Point(36, 133);
			this.listViewUninstallPackage.Name = "listViewUninstallPackage";
			this.listViewUninstallPackage.Size = new System.Drawing.Size(444, 182);
			this.listViewUninstallPackage.TabIndex = 6;
			this.listViewUninstallPackage.UseCompatibleStateImageBehavior = false;
			this.listViewUninstallPackage.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderUninstallPackage
			// 
			this.columnHeaderUninstallPackage.Text = "Package";
			this.columnHeaderUninstallPackage.Width = 260;
			// 
			// radioButtonUnistallSelect
			// 
			this.radioButtonUnistallSelect.AutoSize = true;
			this.radioButtonUnistallSelect.Location = new System.Drawing.Point(36, 102);
			this.radioButtonUnistallSelect.Name = "radioButtonUnistallSelect";
			this.radioButtonUnistallSelect.Size = new System.Drawing.Size(225, 17);
			this.radioButtonUnistallSelect.TabIndex = 5;
			this.radioButtonUnistallSelect.TabStop = true;
			this.radioButtonUnistallSelect.Text = "Uninstall Selected JalreBex Package(s)";
			this.radioButtonUnistallSelect.UseVisualStyleBackColor = true;
			this.radioButtonUnistallSelect.CheckedChanged += new System.EventHandler(this.radioButtonUnistallSelect_CheckedChanged);
			// 
			// radioButtonUnistallAll
			// 
			this.radioButtonUnistallAll.AutoSize = true;
			this.radioButtonUnistallAll.Location = new System.Drawing.Point(36, 58);
			this.radioButtonUnistallAll.Name = "radioButtonUnistallAll";
			this.radioButtonUnistallAll.Size = new System.Drawing.Size(187, 17);
			this.radioButtonUnistallAll.TabIndex = 4;
			this.radioButtonUnistallAll.TabStop = true;
			this.radioButtonUnistallAll.Text = "Uninstall All JalreBex Packages";
			this.radioButtonUnistallAll.UseVisualStyleBackColor = true;
			// 
			// labelUninstallPackage
			// 
			this.labelUninstallPackage.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelUninstallPackage.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelUninstallPackage.Location = new System.Drawing.Point(0, 0);
			this.labelUninstallPackage.Name = "labelUninstallPackage";
			this.labelUninstallPackage.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
			this.labelUninstallPackage.Size = new System.Drawing.Size(74, 44);
			this.labelUninstallPackage.TabIndex = 3;
			this.labelUninstallPackage.Text = "Select packages";
			this.labelUninstallPackage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelPackages
			// 
			this.panelPackages.BackColor = System.Drawing.Color.White;
			this.panelPackages.Controls.Add(this.radioButtonPackageSelect);
			this.panelPackages.Controls.Add(this.radioButtonPackageAll);
			this.panelPackages.Controls.Add(this.animationPackageLoading);
			this.panelPackages.Controls.Add(this.labelPackageProgress);
			this.panelPackages.Controls.Add(this.listViewPackages);
			this.panelPackages.Controls.Add(this.buttonPackageNext);
			this.panelPackages.Controls.Add(this.buttonPackageCancel);
			this.panelPackages.Controls.Add(this.labelPackage);
			this.panelPackages.Location = new System.Drawing.Point(450, 19);
			this.panelPackages.Name = "panelPackages";
			this.panelPackages.Size = new System.Drawing.Size(200, 100);
			this.panelPackages.TabIndex = 6;
			// 
			// radioButtonPackageSelect
			// 
			this.radioButtonPackageSelect.AutoSize = true;
			this.radioButtonPackageSelect.Location = new System.Drawing.Point(28, 123);
			this.radioButtonPackageSelect.Name = "radioButtonPackageSelect";
			this.radioButtonPackageSelect.Size = new System.Drawing.Size(202, 17);
			this.radioButtonPackageSelect.TabIndex = 9;
			this.radioButtonPackageSelect.TabStop = true;
			this.radioButtonPackageSelect.Text = "Install selected JalreBex packages";
			this.radioButtonPackageSelect.UseVisualStyleBackColor = true;
			this.radioButtonPackageSelect.CheckedChanged += new System.EventHandler(this.radioButtonPackageSelect_CheckedChanged);
			// 
			// radioButtonPackageAll
			// 
			this.radioButtonPackageAll.AutoSize = true;
			this.radioButtonPackageAll.Location = new System.Drawing.Point(28, 54);
			this.radioButtonPackageAll.Name = "radioButtonPackageAll";
			this.radioButtonPackageAll.Size = new System.Drawing.Size(173, 17);
			this.radioButtonPackageAll.TabIndex = 8;
			this.radioButtonPackageAll.TabStop = true;
			this.radioButtonPackageAll.Text = "Install all JalreBex Packages";
			this.radioButtonPackageAll.UseVisualStyleBackColor = true;
			// 
			// animationPackageLoading
			// 
			this.animationPackageLoading.Image = global::CalriTo.Properties.Resources.gnome_spinner;
			this.animationPackageLoading.ImageDelta = 75;
			this.animationPackageLoading.ImageReserveIndex = 0;
			this.animationPackageLoading.ImageSize = new System.Drawing.Size(24, 24);
			this.animationPackageLoading.Location = new System.Drawing.Point(463, 319);
			this.animationPackageLoading.Name = "animationPackageLoading";
			this.animationPackageLoading.Size = new System.Drawing.Size(24, 24);
			this.animationPackageLoading.TabIndex = 7;
			// 
			// labelPackageProgress
			// 
			this.labelPackageProgress.Location = new System.Drawing.Point(25, 319);
			this.labelPackageProgress.Name = "labelPackageProgress";
			this.labelPackageProgress.Size = new System.Drawing.Size(432, 24);
			this.labelPackageProgress.TabIndex = 6;
			this.labelPackageProgress.Text = "label5";
			// 
			// listViewPackages
			// 
			this.listViewPackages.CheckBoxes = true;
			this.listViewPackages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderPackageName});
			this.listViewPackages.FullRowSelect = true;
			this.listViewPackages.Location = new System.Drawing.Point(28, 157);
			this.listViewPackages.Name = "listViewPackages";
			this.listViewPackages.Size = new System.Drawing.Size(461, 158);
			this.listViewPackages.TabIndex = 5;
			this.listViewPackages.UseCompatibleStateImageBehavior = false;
			this.listViewPackages.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderPackageName
			// 
			this.columnHeaderPackageName.Text = "Package";
			this.columnHeaderPackageName.Width = 295;
			// 
			// buttonPackageNext
			// 
			this.buttonPackageNext.Image = global::CalriTo.Properties.Resources.go_next;
			this.buttonPackageNext.Location = new System.Drawing.Point(374, 351);
			this.buttonPackageNext.Name = "buttonPackageNext";
			this.buttonPackageNext.Size = new System.Drawing.Size(116, 35);
			this.buttonPackageNext.TabIndex = 4;
			this.buttonPackageNext.Text = "Next";
			this.buttonPackageNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonPackageNext.UseVisualStyleBackColor = true;
			this.buttonPackageNext.Click += new System.EventHandler(this.buttonPackageNext_Click);
			// 
			// buttonPackageCancel
			// 
			this.buttonPackageCancel.Image = global::CalriTo.Properties.Resources.dialog_cancel;
			this.buttonPackageCancel.Location = new System.Drawing.Point(252, 351);
			this.buttonPackageCancel.Name = "buttonPackageCancel";
			this.buttonPackageCancel.Size = new System.Drawing.Size(116, 35);
			this.buttonPackageCancel.TabIndex = 3;
			this.buttonPackageCancel.Text = "Cancel";
			this.buttonPackageCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonPackageCancel.UseVisualStyleBackColor = true;
			this.buttonPackageCancel.Click += new System.EventHandler(this.buttonPackageCancel_Click);
			// 
			// labelPackage
			// 
			this.labelPackage.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelPackage.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelPackage.Location = new System.Drawing.Point(0, 0);
			this.labelPackage.Name = "labelPackage";
			this.labelPackage.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
			this.labelPackage.Size = new System.Drawing.Size(200, 44);
			this.labelPackage.TabIndex = 2;
			this.labelPackage.Text = "Select packages";
			this.labelPackage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelLicence
			// 
			this.panelLicence.BackColor = System.Drawing.Color.White;
			this.panelLicence.Controls.Add(this.buttonLicenceNotAccept);
			this.panelLicence.Controls.Add(this.buttonLicenceAccept);
			this.panelLicence.Controls.Add(this.richTextBoxLicence);
			this.panelLicence.Controls.Add(this.labelLicence);
			this.panelLicence.Location = new System.Drawing.Point(232, 19);
			this.panelLicence.Name = "panelLicence";
			this.panelLicence.Size = new System.Drawing.Size(200, 100);
			this.panelLicence.TabIndex = 4;
			// 
			// buttonLicenceNotAccept
			// 
			this.buttonLicenceNotAccept.Image = global::CalriTo.Properties.Resources.dialog_not_accept;
			this.buttonLicenceNotAccept.Location = new System.Drawing.Point(107, 340);
			this.buttonLicenceNotAccept.Name = "buttonLicenceNotAccept";
			this.buttonLicenceNotAccept.Size = new System.Drawing.Size(190, 37);
			this.buttonLicenceNotAccept.TabIndex = 3;
			this.buttonLicenceNotAccept.Text = "I do not accept the agreement";
			this.buttonLicenceNotAccept.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonLicenceNotAccept.UseVisualStyleBackColor = true;
			this.buttonLicenceNotAccept.Click += new System.EventHandler(this.buttonLicenceNotAccept_Click);
			// 
			// buttonLicenceAccept
			// 
			this.buttonLicenceAccept.Image = global::CalriTo.Properties.Resources.dialog_accept;
			this.buttonLicenceAccept.Location = new System.Drawing.Point(303, 340);
			this.buttonLicenceAccept.Name = "buttonLicenceAccept";
			this.buttonLicenceAccept.Size = new System.Drawing.Size(190, 37);
			this.buttonLicenceAccept.TabIndex = 2;
			this.buttonLicenceAccept.Text = "I accept the agreement";
			this.buttonLicenceAccept.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonLicenceAccept.UseVisualStyleBackColor = true;
			this.buttonLicenceAccept.Click += new System.EventHandler(this.buttonLicenceAccept_Click);
			// 
			// richTextBoxLicence
			// 
			this.richTextBoxLicence.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.richTextBoxLicence.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.richTextBoxLicence.Location = new System.Drawing.Point(24, 70);
			this.richTextBoxLicence.Name = "richTextBoxLicence";
			this.richTextBoxLicence.Size = new System.Drawing.Size(469, 252);
			this.richTextBoxLicence.TabIndex = 1;
			this.richTextBoxLicence.Text = "";
			// 
			// labelLicence
			// 
			this.labelLicence.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelLicence.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelLicence.Location = new System.Drawing.Point(0, 0);
			this.labelLicence.Name = "labelLicence";
			this.labelLicence.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
			this.labelLicence.Size = new System.Drawing.Size(200, 44);
			this.labelLicence.TabIndex = 0;
			this.labelLicence.Text = "Orvale Software Suite licence agreement";
			this.labelLicence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelLeft
			// 
			this.panelLeft.BackColor = System.Drawing.Color.Gray;
			this.panelLeft.BackColorInner = System.Drawing.Color.Gray;
			this.panelLeft.Controls.Add(this.valueInstallerVerison);
			this.panelLeft.Controls.Add(this.labelInstallerVersion);
			this.panelLeft.Controls.Add(this.valueUpdateDate);
			this.panelLeft.Controls.Add(this.labelUpdateDate);
			this.panelLeft.Controls.Add(this.valueInstallDate);
			this.panelLeft.Controls.Add(this.labelInstallDate);
			this.panelLeft.Controls.Add(this.valueInstallVerison);
			this.panelLeft.Controls.Add(this.labelInstallVersion);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 74);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(130, 418);
			this.panelLeft.TabIndex = 0;
			// 
			// valueUpdateDate
			// 
			this.valueUpdateDate.AutoSize = true;
			this.valueUpdateDate.ForeColor = System.Drawing.Color.White;
			this.valueUpdateDate.Location = new System.Drawing.Point(26, 301);
			this.valueUpdateDate.Name = "valueUpdateDate";
			this.valueUpdateDate.Size = new System.Drawing.Size(35, 13);
			this.valueUpdateDate.TabIndex = 33;
			this.valueUpdateDate.Text = "label9";
			// 
			// labelUpdateDate
			// 
			this.labelUpdateDate.AutoSize = true;
			this.labelUpdateDate.ForeColor = System.Drawing.Color.LightGray;
			this.labelUpdateDate.Location = new System.Drawing.Point(12, 285);
			this.labelUpdateDate.Name = "labelUpdateDate";
			this.labelUpdateDate.Size = new System.Drawing.Size(65, 13);
			this.labelUpdateDate.TabIndex = 33;
			this.labelUpdateDate.Text = "Last Update";
			// 
			// valueInstallDate
			// 
			this.valueInstallDate.AutoSize = true;
			this.valueInstallDate.ForeColor = System.Drawing.Color.White;
			this.valueInstallDate.Location = new System.Drawing.Point(26, 257);
			this.valueInstallDate.Name = "valueInstallDate";
			this.valueInstallDate.Size = new System.Drawing.Size(35, 13);
			this.valueInstallDate.TabIndex = 33;
			this.valueInstallDate.Text = "label7";
			// 
			// labelInstallDate
			// 
			this.labelInstallDate.AutoSize = true;
			this.labelInstallDate.ForeColor = System.Drawing.Color.LightGray;
			this.labelInstallDate.Location = new System.Drawing.Point(12, 241);
			this.labelInstallDate.Name = "labelInstallDate";
			this.labelInstallDate.Size = new System.Drawing.Size(81, 13);
			this.labelInstallDate.TabIndex = 33;
			this.labelInstallDate.Text = "Installation date";
			// 
			// valueInstallVerison
			// 
			this.valueInstallVerison.AutoSize = true;
			this.valueInstallVerison.ForeColor = System.Drawing.Color.White;
			this.valueInstallVerison.Location = new System.Drawing.Point(26, 216);
			this.valueInstallVerison.Name = "valueInstallVerison";
			this.valueInstallVerison.Size = new System.Drawing.Size(35, 13);
			this.valueInstallVerison.TabIndex = 33;
			this.valueInstallVerison.Text = "label3";
			// 
			// labelInstallVersion
			// 
			this.labelInstallVersion.AutoSize = true;
			this.labelInstallVersion.ForeColor = System.Drawing.Color.LightGray;
			this.labelInstallVersion.Location = new System.Drawing.Point(12, 199);
			this.labelInstallVersion.Name = "labelInstallVersion";
			this.labelInstallVersion.Size = new System.Drawing.Size(84, 13);
			this.labelInstallVersion.TabIndex = 3;
			this.labelInstallVersion.Text = "Installed Verison";
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.Gray;
			this.panelTop.BackColorInner = System.Drawing.Color.Gray;
			this.panelTop.Controls.Add(this.label1);
			this.panelTop.Controls.Add(this.pictureBox1);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(654, 74);
			this.panelTop.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(84, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(637, 64);
			this.label1.TabIndex = 0;
			this.label1.Text = "CalriTo";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = global::CalriTo.Properties.Resources.logo64;
			this.pictureBox1.Location = new System.Drawing.Point(10, 5);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(64, 64);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// valueInstallerVerison
			// 
			this.valueInstallerVerison.AutoSize = true;
			this.valueInstallerVerison.ForeColor = System.Drawing.Color.White;
			this.valueInstallerVerison.Location = new System.Drawing.Point(26, 384);
			this.valueInstallerVerison.Name = "valueInstallerVerison";
			this.valueInstallerVerison.Size = new System.Drawing.Size(35, 13);
			this.valueInstallerVerison.TabIndex = 35;
			this.valueInstallerVerison.Text = "label3";
			// 
			// labelInstallerVersion
			// 
			this.labelInstallerVersion.AutoSize = true;
			this.labelInstallerVersion.ForeColor = System.Drawing.Color.LightGray;
			this.labelInstallerVersion.Location = new System.Drawing.Point(12, 367);
			this.labelInstallerVersion.Name = "labelInstallerVersion";
			this.labelInstallerVersion.Size = new System.Drawing.Size(81, 13);
			this.labelInstallerVersion.TabIndex = 34;
			this.labelInstallerVersion.Text = "Installer Verison";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gray;
			this.ClientSize = new System.Drawing.Size(654, 492);
			this.Controls.Add(this.panelBody);
			this.Controls.Add(this.panelLeft);
			this.Controls.Add(this.panelTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(660, 520);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(660, 520);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CalriTo";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.panelBody.ResumeLayout(false);
			this.panelHome.ResumeLayout(false);
			this.panelHome.PerformLayout();
			this.panelUpdateDepot.ResumeLayout(false);
			this.panelUpdateDepot.PerformLayout();
			this.panelDepot.ResumeLayout(false);
			this.panelDepot.PerformLayout();
			this.panelUpdate.ResumeLayout(false);
			this.panelUninstall.ResumeLayout(false);
			this.panelInstall.ResumeLayout(false);
			this.panelUninstallPackage.ResumeLayout(false);
			this.panelUninstallPackage.PerformLayout();
			this.panelPackages.ResumeLayout(false);
			this.panelPackages.PerformLayout();
			this.panelLicence.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			this.panelLeft.PerformLayout();
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private RoundedContainer panelTop;
		private RoundedContainer panelBody;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panelHome;
		private System.Windows.Forms.Button buttonUpdate;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.Button buttonInstall;
		private System.Windows.Forms.Panel panelLicence;
		private System.Windows.Forms.Label labelLicence;
		private System.Windows.Forms.Button buttonLicenceNotAccept;
		private System.Windows.Forms.Button buttonLicenceAccept;
		private System.Windows.Forms.RichTextBox richTextBoxLicence;
		private System.Windows.Forms.Panel panelDepot;
		private System.Windows.Forms.Label labelDepot;
		private System.Windows.Forms.RadioButton radioButtonDepotLocal;
		private System.Windows.Forms.Label labelDepotSmb;
		private System.Windows.Forms.RadioButton radioButtonDepotWeb;
		private System.Windows.Forms.Label labelDepotWeb;
		private System.Windows.Forms.Button buttonDepotCancel;
		private System.Windows.Forms.Button buttonDepotNext;
		private System.Windows.Forms.Panel panelPackages;
		private System.Windows.Forms.ListView listViewPackages;
		private System.Windows.Forms.ColumnHeader columnHeaderPackageName;
		private System.Windows.Forms.Button buttonPackageNext;
		private System.Windows.Forms.Button buttonPackageCancel;
		private System.Windows.Forms.Label labelPackage;
		private System.Windows.Forms.Panel panelInstall;
		private System.Windows.Forms.Button buttonInsallNext;
		private System.Windows.Forms.Label labelInstallStatus;
		private System.Windows.Forms.ProgressBar progressBarInstall;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ImageList imageListInstallState;
		private System.Windows.Forms.Label labelPackageProgress;
		private AnimationControl animationPackageLoading;
		private System.Windows.Forms.Panel panelUninstall;
		private System.Windows.Forms.Button buttonUninstallNext;
		private System.Windows.Forms.Label labelUninstallStatus;
		private System.Windows.Forms.ProgressBar progressBarUninstall;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panelUninstallPackage;
		private System.Windows.Forms.ListView listViewUninstallPackage;
		private System.Windows.Forms.RadioButton radioButtonUnistallSelect;
		private System.Windows.Forms.RadioButton radioButtonUnistallAll;
		private System.Windows.Forms.Label labelUninstallPackage;
		private System.Windows.Forms.Button buttonUninstallPackageNext;
		private System.Windows.Forms.Button buttonUninstallPackageCancel;
		private System.Windows.Forms.ColumnHeader columnHeaderUninstallPackage;
		private RoundedContainer panelLeft;
		private System.Windows.Forms.Panel panelUpdateDepot;
		private System.Windows.Forms.Panel panelUpdate;
		private System.Windows.Forms.Button buttonUpdateDepotCancel;
		private System.Windows.Forms.Button buttonUpdateDepotNext;
		private System.Windows.Forms.RadioButton radioButtonUpdateDepotLocal;
		private System.Windows.Forms.Label labelUpdateDepotLocal;
		private System.Windows.Forms.RadioButton radioButtonUpdateDepotWeb;
		private System.Windows.Forms.Label labelUpdateDepotWeb;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button buttonUpdateNext;
		private System.Windows.Forms.Label labelUpdateStatus;
		private System.Windows.Forms.ProgressBar progressBarUpdate;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.RadioButton radioButtonPackageSelect;
		private System.Windows.Forms.RadioButton radioButtonPackageAll;
		private System.Windows.Forms.Label labelInstallSubStatus;
		private System.Windows.Forms.ProgressBar progressBarInstallSub;
		private System.Windows.Forms.Label labelUninstallSubStatus;
		private System.Windows.Forms.ProgressBar progressBarUninstallSub;
		private System.Windows.Forms.Label labelUpdateSubStatus;
		private System.Windows.Forms.ProgressBar progressBarUpdateSub;
		private System.Windows.Forms.Button buttonSelectArchive;
		private System.Windows.Forms.TextBox valueArchiveFilename;
		private System.Windows.Forms.Button buttonSelectUpdate;
		private System.Windows.Forms.TextBox valueArchiveFilenameUpdate;
		private System.Windows.Forms.OpenFileDialog ofd;
		private System.Windows.Forms.Label valueUpdateDate;
		private System.Windows.Forms.Label labelUpdateDate;
		private System.Windows.Forms.Label valueInstallDate;
		private System.Windows.Forms.Label labelInstallDate;
		private System.Windows.Forms.Label valueInstallVerison;
		private System.Windows.Forms.Label labelInstallVersion;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonWebproxy;
		private System.Windows.Forms.Label valueInstallerVerison;
		private System.Windows.Forms.Label labelInstallerVersion;
	}
}
