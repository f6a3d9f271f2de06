using System.Drawing;
using System.Windows.Forms;

namespace Pelrimex.Installer
{
	/// <summary>
	/// Lists the running programs that must be closed: Retry looks again, Cancel aborts.
	/// </summary>
	public class ProcessListForm : Form
	{
		private Label labelMessage;
		private ListBox listBoxProcess;
		private Button buttonRetry;
		private Button buttonCancel;
		
		public ProcessListForm()
		{
			labelMessage = new Label();
			labelMessage.Location = new Point(12, 9);
			labelMessage.Size = new Size(300, 20);
			labelMessage.Text = "Please close these programs, then retry.";
			listBoxProcess = new ListBox();
			listBoxProcess.Location = new Point(12, 32);
			listBoxProcess.Size = new Size(300, 95);
			buttonRetry = new Button();
			buttonRetry.Location = new Point(156, 136);
			buttonRetry.Name = "buttonRetry";
			buttonRetry.Text = "Retry";
			buttonRetry.DialogResult = DialogResult.Retry;
			buttonCancel = new Button();
			buttonCancel.Location = new Point(237, 136);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Text = "Cancel";
			buttonCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { labelMessage, listBoxProcess, buttonRetry, buttonCancel });
			AcceptButton = buttonRetry;
			CancelButton = buttonCancel;
			ClientSize = new Size(324, 171);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "CalriTo";
		}
		
		/// <summary>
		/// Programs to list.
		/// </summary>
		public void setProcessList(string[] list)
		{
			listBoxProcess.Items.Clear();
			listBoxProcess.Items.AddRange(list);
		}
	}
}
