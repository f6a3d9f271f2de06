using System;
using System.IO;

namespace Pelrimex.Installer.Action
{
	/// <summary>
	/// Copy file from path to other path.
	/// </summary>
	public class CopyAction : IAction
	{
		private bool complete;
		private bool retried;
		private string source;
		private string destination;
		private string hash;
		
		/// <summary>
		/// Construct.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="destination"></param>
		/// <param name="hash"></param>
		public CopyAction(string source, string destination, string hash)
		{
			complete = false;
			this.source = source;
			this.destination = destination;
			this.hash = hash;
		}
		
		#region Install, Update, Uninstall
		/// <summary>
		/// Install action.
		/// </summary>
		public void Install()
		{
			// An existing destination is hashed instead of copied, so running Install or Update
			// again skips a file that already matches. A mismatch deletes the file and leads to
			// one fresh copy.
			if (File.Exists(destination)) {
				// Avoid copy if file exist and hash checksum match.
				doCheckSHA512();
				return;
			}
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
			try {
				if (File.Exists(destination)) {
					File.Delete(destination);
				}
			} catch (Exception e) {
				throw new Exception("Failed to delete the file.", e);
			}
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
		/// Do nothing.
		/// </summary>
		public void BeforeAction() {
		}

		/// <summary>
		/// Do nothing.
		/// </summary>
		public void AfterAction() {
		}

		/// <summary>
		/// Return true if Action is complete.
		/// </summary>
		public bool IsComplete {
			get { return complete; }
		}
		
		#region Private process
		/// <summary>
		/// Create folder if doesnt exist and copy file in place.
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
				// File.Copy without overwrite throws when the target exists, which is why any
				// existing file is deleted just above.
				File.Copy(source, destination);
			} catch (Exception e) {
				throw new Exception("Failed to copy the file in place.", e);
			}
			// doCopy and doCheckSHA512 call each other, and the retried flag caps this at two
			// copies in total. A second mismatch throws instead of copying again.
			doCheckSHA512();
		}
		
		/// <summary>
		/// SHA512 integrity checking.
		/// </summary>
		private void doCheckSHA512()
		{
			string installationDirectoryHash = InstallTools.HashSHA512(destination);
			
			// File checking failed, retried copy action once.
			if (hash != installationDirectoryHash) {
				File.Delete(destination);
				// The bad file is deleted before this throw, so a failed check never leaves it in
				// place.
				if (retried) throw new Exception("The copied file does not match its checksum.");
				retried = true;
				doCopy();
				return;
			}
			
			// Everything's all right !
			complete = true;
		}
		#endregion
	}
}
