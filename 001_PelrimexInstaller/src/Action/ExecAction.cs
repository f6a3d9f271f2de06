using System;
using System.IO;
using System.Diagnostics;
using Pelrimex.Common;

namespace Pelrimex.Installer.Action
{
	/// <summary>
	/// Execute installation EXE file and check error.
	/// </summary>
	public class ExecAction : IAction
	{
		private string source;
		private string destination;
		private string hash;
		private string name;
		private string install_args;
		private string uninstall_args;
		private string args;
		private bool complete;
		private bool retried;
		
		/// <summary>
		/// Construct.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="name"></param>
		/// <param name="hash"></param>
		/// <param name="install_args"></param>
		/// <param name="uninstall_args"></param>
		public ExecAction(string source, string name, string hash, string install_args, string uninstall_args)
		{
			complete = false;
			this.source = source;
			this.name = name;
			this.hash = hash;
			this.install_args = install_args;
			this.uninstall_args = uninstall_args;
			// The installer is staged in the temp folder under its name, so two actions with the
			// same name share one staging path.
			destination = Path.Combine(Path.GetTempPath(), name);
		}
		
		#region Install, Update, Uninstall
		/// <summary>
		/// Install action.
		/// </summary>
		public void Install()
		{
			// args is set before doCopy because doExec reads it at the end of the copy, check and
			// run chain.
			args = install_args;
			doCopy();
		}
		
		/// <summary>
		/// Update action.
		/// </summary>
		public void Update()
		{
			this.Install();
		}
		
		/// <summary>
		/// Uninstall action.
		/// </summary>
		public void Uninstall()
		{
			// No uninstall command, nothing to run.
			if (String.IsNullOrEmpty(uninstall_args)) return;
			// Uninstall runs the same installer again with the uninstall arguments, so source must
			// still exist and match the hash at uninstall time.
			args = uninstall_args;
			doCopy();
		}
		
		/// <summary>
		/// Revert action.
		/// </summary>
		public void Revert()
		{
			// Do nothing.
		}
		#endregion
		
		/// <summary>
		/// Cannot have before action.
		/// </summary>
		public void BeforeAction() {
		}

		/// <summary>
		/// Cannot have after action.
		/// </summary>
		public void AfterAction() {
		}

		/// <summary>
		/// Return true if action is complete.
		/// </summary>
		public bool IsComplete {
			get { return complete; }
		}
		
		#region Private process
		/// <summary>
		/// Prepare the copy of 3rd EXE file to temporary path.
		/// </summary>
		private void doCopy()
		{
			// Create folder if not exist.
			string folder = Path.GetDirectoryName(destination);
			try {
				if (!Directory.Exists(folder)) {
					Directory.CreateDirectory(folder);
				}
				
				// Remove file if already exist.
				if (File.Exists(destination)) {
					File.Delete(destination);
				}
				// Running the temp copy means the hash is checked on the exact file that is
				// executed.
				File.Copy(source, destination);
			} catch (Exception e) {
				Console.WriteLine(e.Message);
				throw new Exception("Failed to copy in temporary file.", e);
			}
			doCheckSHA512();
		}
		
		/// <summary>
		/// Check SHA512 in copied file in place.
		/// </summary>
		private void doCheckSHA512()
		{
			string thirdFileHash = InstallTools.HashSHA512(destination);
			
			// File checking failed, retried copy action once.
			if (hash != thirdFileHash) {
				File.Delete(destination);
				if (retried) throw new Exception("The third installer does not match its checksum.");
				retried = true;
				doCopy();
				return;
			}
			
			// Everything's all right !
			doExec();
		}
		
		/// <summary>
		/// Install 3rd software silently!
		/// </summary>
		public void doExec()
		{
			try {
				// Launch installer with hidden windows.
				ProcessStartInfo info = new ProcessStartInfo(destination, args);
				info.WindowStyle = ProcessWindowStyle.Hidden;
				Process process = Process.Start(info);
				// Blocks with no timeout until the installer exits.
				process.WaitForExit();
				int exit_code = process.ExitCode;
				process.Close();
				// The temp copy is removed before the exit code is tested, so it is gone whether
				// the installer succeeded or failed. The non-zero exit exception is wrapped by the
				// catch below.
				File.Delete(destination);
				// A failure code from the installer fails the step.
				if (exit_code != 0) throw new Exception("Third installer exited with code " + exit_code + ".");
				complete = true;
			} catch (Exception e) {
				throw new Exception("Failed to execute third installer.", e);
			}
		}
		#endregion
	}
}
