using System;
using System.Text;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace Pelrimex.Installer.Action
{
	/// <summary>
	/// Create an icon (desktop or startmenu).
	/// </summary>
	public class IconAction : IAction
	{
		private string source;
		private string name;
		private string workdir;
		private string shortcut;
		private IconActionType type;
		private bool complete;
		private bool uninstall;
		
		/// <summary>
		/// Action to create icon.
		/// </summary>
		/// <param name="source">Path en filename to the file.</param>
		public IconAction(string source, IconActionType type)
		{
			complete = false;
			this.source = source;
			this.type = type;
			name = Path.GetFileNameWithoutExtension(source);
			workdir = Path.GetDirectoryName(source);
			shortcut = null;
			
			// shortcut stays null when the StartMenuPath value is absent and for any other type.
			// Later steps then do nothing, and AfterAction reports incomplete.
			switch (type) {
				case IconActionType.Desktop:
					shortcut = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), name+".lnk");
					break;
				case IconActionType.StartMenu:
					// IDSbackup registry.
					RegistryKey hklm = Registry.LocalMachine;
					// CreateSubKey opens the key for writing and creates it when missing, so this
					// constructor needs write access to the local-machine hive.
					RegistryKey idsbackup = hklm.CreateSubKey(@"SOFTWARE\IDSbackup\CalriTo");
					string startmenu_path = idsbackup.GetValue("StartMenuPath", null) as string;
					idsbackup.Close();
					hklm.Close();
					
					// Check if startmenu_path is not null.
					if (startmenu_path != null) {
						shortcut = Path.Combine(startmenu_path, name+".lnk");
					}
					break;
			}
		}
		
		#region Install, Update, Uninstall
		/// <summary>
		/// Install a windows link.
		/// </summary>
		public void Install()
		{
			// Do nothing, will be create in After Action.
		}
		
		/// <summary>
		/// Update a windows link.
		/// </summary>
		public void Update()
		{
			// File.Exists returns false for a null path, so a missing shortcut path passes here
			// without error.
			if (File.Exists(shortcut)) {
				File.Delete(shortcut);
			}
			// Do nothing on update, will be create in After Action.
		}
		
		/// <summary>
		/// Uninstall a windows link.
		/// </summary>
		public void Uninstall()
		{
			if (File.Exists(shortcut)) {
				File.Delete(shortcut);
			}
			complete = true;
			uninstall = true;
		}
		
		/// <summary>
		/// Revert icon action.
		/// </summary>
		public void Revert()
		{
		}
		#endregion
		
		/// <summary>
		/// Do nothing.
		/// </summary>
		public void BeforeAction()
		{
		}

		/// <summary>
		/// Create windows link.
		/// </summary>
		public void AfterAction()
		{
			// After Uninstall, AfterAction must not recreate the link that was just removed.
			if (uninstall) return;
			doCreateLnk();
			// No shortcut path, no shortcut made.
			complete = shortcut != null;
		}

		/// <summary>
		/// Return true if Action is complete.
		/// </summary>
		public bool IsComplete {
			get { return complete; }
		}
		
		#region Private process
		private void doCreateLnk()
		{
			if (shortcut == null) { return; }
			
			try {
				string folder = Path.GetDirectoryName(shortcut);
				if (!Directory.Exists(folder)) {
					Directory.CreateDirectory(folder);
				}

				// VBScript code.
				string script  = "Option Explicit\r\n";
				script += "Dim objShell, objLink\r\n";
				script += "Set objShell = CreateObject(\"WScript.Shell\")\r\n";
				// Paths and name are placed inside VBScript string literals as they are, so they
				// must not contain a double quote.
				script += "Set objLink = objShell.CreateShortcut(\"" + shortcut +"\")\r\n";
				script += "objLink.Description = \""+ name +"\"\r\n";
				// ",0" selects the first icon resource inside the target file.
				script += "objLink.IconLocation = \""+ source +",0\"\r\n";
				script += "objLink.TargetPath = \"" + source +"\"\r\n";
				script += "objLink.WorkingDirectory = \""+ workdir +"\"\r\n";
				script += "objLink.Save\r\n";
				script += "WScript.Quit";

				// Write temp file.
				string tempscript = Path.Combine(Path.GetTempPath(), "idshortcut.vbs");
				File.WriteAllText(tempscript, script, Encoding.Default);

				// Launch wscript.exe with hidden windows.
				ProcessStartInfo info = new ProcessStartInfo(tempscript);
				info.WindowStyle = ProcessWindowStyle.Hidden;
				Process process = Process.Start(info);
				process.WaitForExit();
				process.Close();
				File.Delete(tempscript);
			} catch (Exception e) {
				throw new Exception("Failed to create shortcut.", e);
			}
		}
		#endregion
	}
}
