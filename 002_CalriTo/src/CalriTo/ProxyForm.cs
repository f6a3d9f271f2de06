using System;
using System.Drawing;
using System.Windows.Forms;
using Pelrimex.Common;

namespace CalriTo
{
	/// <summary>
	/// Views, changes and saves the web proxy settings.
	/// </summary>
	public class ProxyForm : Form
	{
		private WebProxyParameters parameters;
		private CheckBox checkBoxProxy;
		private Label labelHost;
		private TextBox textBoxHost;
		private Label labelPort;
		private TextBox textBoxPort;
		private Button buttonSave;
		private Button buttonCancel;
		
		public ProxyForm()
		{
			checkBoxProxy = new CheckBox();
			checkBoxProxy.Location = new Point(12, 12);
			checkBoxProxy.Size = new Size(200, 20);
			checkBoxProxy.Name = "checkBoxProxy";
			checkBoxProxy.Text = "Use a web proxy";
			labelHost = new Label();
			labelHost.Location = new Point(12, 43);
			labelHost.Size = new Size(60, 20);
			labelHost.Text = "Host";
			textBoxHost = new TextBox();
			textBoxHost.Location = new Point(78, 40);
			textBoxHost.Size = new Size(200, 20);
			textBoxHost.Name = "textBoxHost";
			labelPort = new Label();
			labelPort.Location = new Point(12, 72);
			labelPort.Size = new Size(60, 20);
			labelPort.Text = "Port";
			textBoxPort = new TextBox();
			textBoxPort.Location = new Point(78, 69);
			textBoxPort.Size = new Size(60, 20);
			textBoxPort.Name = "textBoxPort";
			buttonSave = new Button();
			buttonSave.Location = new Point(122, 104);
			buttonSave.Name = "buttonSave";
			buttonSave.Text = "Save";
			buttonSave.Click += new EventHandler(buttonSave_Click);
			buttonCancel = new Button();
			buttonCancel.Location = new Point(203, 104);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Text = "Cancel";
			buttonCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { checkBoxProxy, labelHost, textBoxHost, labelPort, textBoxPort, buttonSave, buttonCancel });
			AcceptButton = buttonSave;
			CancelButton = buttonCancel;
			ClientSize = new Size(290, 139);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Web proxy";
			
			parameters = WebProxyParameters.Open();
			checkBoxProxy.Checked = parameters.Enabled;
			textBoxHost.Text = parameters.Host;
			textBoxPort.Text = parameters.Port.ToString();
		}
		
		/// <summary>
		/// A port that is not a number from 1 to 65535, or an enabled proxy without host, is refused.
		/// </summary>
		private void buttonSave_Click(object sender, EventArgs e)
		{
			int port;
			if (!int.TryParse(textBoxPort.Text.Trim(), out port) || port < 1 || port > 65535) {
				MessageBox.Show("The port must be a number from 1 to 65535.", "CalriTo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (checkBoxProxy.Checked && textBoxHost.Text.Trim().Length == 0) {
				MessageBox.Show("Please enter the proxy host.", "CalriTo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			parameters.Enabled = checkBoxProxy.Checked;
			parameters.Host = textBoxHost.Text.Trim();
			parameters.Port = port;
			parameters.Save();
			DialogResult = DialogResult.OK;
		}
	}
}
