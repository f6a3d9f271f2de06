using System;
using System.IO;
using System.Net;
using Pelrimex.Common;

namespace Pelrimex.Installer.Action
{
	/// <summary>
	/// Download file from url to destination.
	/// </summary>
	public class DownloadAction : IAction
	{
		private string source;
		private string destination;
		private string hash;
		private bool complete;
		private bool retried;
		
		/// <summary>
		/// Construct.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="destination"></param>
		/// <param name="hash"></param>
		public DownloadAction(string source, string destination, string hash)
		{
			this.hash = hash;
			this.source = source;
			this.destination = destination;
			complete = false;
		}
		
		#region Install, Update, Uninstall
		/// <summary>
		/// Install action.
		/// </summary>
		public void Install()
		{
			// A file already on disk is trusted only if its CRC32 matches. A match marks the
			// action complete without touching the network.
			if (File.Exists(destination)) {
				// Download already complete, checksum
				doCheckCRC32();
				return;
			}
			
			doDownload();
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
			// Does nothing.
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
		/// Return true if action is complete.
		/// </summary>
		public bool IsComplete {
			get { return complete; }
		}
		
		#region Private process
		/// <summary>
		/// Download file from web address.
		/// </summary>
		private void doDownload()
		{
			FileStream stream = null;
			HttpWebRequest request = null;
			HttpWebResponse response = null;
			Stream net_stream = null;
			try {
				// Stream.
				stream = new FileStream(destination, FileMode.Create, FileAccess.Write, FileShare.Read);
				request = WebRequest.Create(source) as HttpWebRequest;
				request.UserAgent = "CalriTo";
				request.Proxy = WebProxyParameters.GetProxy();
				response = request.GetResponse() as HttpWebResponse;
				
				// Downloader.
				long length = response.ContentLength;
				net_stream = response.GetResponseStream();
				int oldProgress = 0;
				long total = 0;
				byte[] buffer = new byte[4096];
				// The loop stops when the declared length is reached or the stream ends. When the
				// server sends no length, ContentLength is -1, length never equals total, and only
				// a zero-byte Read ends the loop.
				while (length != total) {
					int bytes = net_stream.Read(buffer, 0, 4096);
					if (bytes <= 0) break;
					stream.Write(buffer, 0, bytes);
					total += bytes;
					
					// Download progress.
					float progress = ((float)total / (float)length)*100;
					int qpcent = Convert.ToInt32(progress);
					if (oldProgress!=qpcent) {
						oldProgress=qpcent;
					}
				}
				stream.Close();
				net_stream.Close();
			} catch (Exception e) {
				// Clean object.
				if (stream != null) stream.Close();
				if (net_stream != null) net_stream.Close();
				
				// Throw exception.
				throw new Exception("Failed to download file from the repository.", e);
			}
			
			// Start file checking.
			doCheckCRC32();
		}
		
		/// <summary>
		/// Check CRC32 hash.
		/// </summary>
		private void doCheckCRC32()
		{
			// The expected hash must be lowercase hex without separators, as Byte2Hex produces,
			// because this comparison is case-sensitive.
			string DownloadFileHash = InstallTools.HashCRC32(destination);
			
			// File checking failed, retried download once.
			if (hash != DownloadFileHash) {
				File.Delete(destination);
				if (retried) throw new Exception("The downloaded file does not match its checksum.");
				retried = true;
				// One retry only: a second mismatch deletes the file and throws.
				doDownload();
				return;
			}
			
			// Everything's all right !
			complete = true;
		}
		#endregion
	}
}
