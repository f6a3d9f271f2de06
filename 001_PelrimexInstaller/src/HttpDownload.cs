using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Net;
using System.ComponentModel;
using Pelrimex.Common;

namespace Pelrimex.Installer
{
	/// <summary>
	/// Http File download on internet.
	/// </summary>
	public class HttpDownload
	{
		private Thread process;
		private Dictionary<Uri, string> queue;
		private event EventHttpDownloadQueueComplete onHttpDownloadQueueComplete;
		private event EventHttpDownloadProgress onHttpDownloadProgress;
		private int qpcent_temp;
		public event EventHttpDownloadQueueComplete OnHttpDownloadQueueComplete {
			add { onHttpDownloadQueueComplete += value; }
			remove { onHttpDownloadQueueComplete -= value; }
		}
		public event EventHttpDownloadProgress OnHttpDownloadProgress {
			add { onHttpDownloadProgress += value; }
			remove { onHttpDownloadProgress -= value; }
		}
		
		/// <summary>
		/// Construct.
		/// </summary>
		public HttpDownload()
		{
			queue = new Dictionary<Uri, string>();
		}
		
		/// <summary>
		/// Add a file to the download file.
		/// </summary>
		/// <param name="url">Url web to download.</param>
		/// <param name="file">Pathname and filename in locale location.</param>
		public void AddFile(string url, string file)
		{
			// Keys are Uris in a Dictionary, so adding the same URL twice throws. A malformed URL
			// throws before anything is queued.
			queue.Add(new Uri(url), file);
		}
		
		/// <summary>
		/// Start downloading queue in background.
		/// </summary>
		public void Start()
		{
			// The queue is not locked. AddFile must not be called while the background thread is
			// iterating it, or the enumeration throws.
			process = new Thread(new ThreadStart(downloadProcess));
			process.Start();
		}
		
		/// <summary>
		/// Start one download, then fire Complete event.
		/// </summary>
		/// <param name="url">Url web to download.</param>
		/// <param name="file">Pathname and filename in locale location.</param>
		public void OnShotDownload(string url, string file)
		{
			AddFile(url, file);
			Start();
		}
		
		/// <summary>
		/// Start one download, then fire Complete event.
		/// </summary>
		/// <param name="url">Url web to download.</param>
		/// <param name="file">Pathname and filename in locale location.</param>
		public void Download(string url, string file)
		{
			AddFile(url, file);
			// Runs on the caller's thread, so progress and completion events fire before this
			// returns.
			downloadProcess();
		}
		
		/// <summary>
		/// Proccess of downloading thread.
		/// </summary>
		private void downloadProcess()
		{
			int queue_total = queue.Count;
			int queue_count = 0;
			int queue_error = 0;
			foreach (KeyValuePair< Uri, string> item in queue) {
				// Iterator.
				queue_count++;
				// Stream.
				FileStream stream = null;
				HttpWebResponse response = null;
				Stream net_stream = null;
				try {
					// Remove file if already exist.
					if (File.Exists(item.Value)) {
						File.Delete(item.Value);
					}
					
					// Download file.
					stream = new FileStream(item.Value, FileMode.Create, FileAccess.Write, FileShare.Read);
					HttpWebRequest request = WebRequest.Create(item.Key) as HttpWebRequest;
					request.UserAgent = "CalriTo";
					request.Proxy = WebProxyParameters.GetProxy();
					response = request.GetResponse() as HttpWebResponse;
					long length = response.ContentLength;
					net_stream = response.GetResponseStream();
					long total = 0;
					byte[] buffer = new byte[4096];
					while (length != total) {
						int bytes = net_stream.Read(buffer, 0, 4096);
						if (bytes <= 0) break;
						stream.Write(buffer, 0, bytes);
						total += bytes;
						FireHttpDownloadProgress(item.Value, queue_total, queue_count, length, total);
					}
					net_stream.Close();
					stream.Close();
					response.Close();
				} catch (Exception e) {
					// Clean object.
					if (stream != null) stream.Close();
					if (net_stream != null) net_stream.Close();
					if (response != null) response.Close();
					
					// Count error.
					queue_error++;
					Console.WriteLine(e.Message);
				}
			}
			// Clear queue.
			queue.Clear();
			
			// File complete.
			if (queue_error == 0) {
				FireHttpDownloadQueueComplete("Download Complete.");
			} else {
				FireHttpDownloadQueueComplete("Download Complete with error.");
			}
		}
		
		/// <summary>
		/// Fire this event on download tick.
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="queue_total"></param>
		/// <param name="queue_count"></param>
		/// <param name="lenght"></param>
		/// <param name="count"></param>
		public void FireHttpDownloadProgress(string filename, int queue_total, int queue_count, long lenght, long count)
		{
			if (onHttpDownloadProgress == null) { return; }
			// Without a content length (-1) there is no percentage to show.
			if (lenght <= 0) { return; }
			// Example with 3 files, the second at 50%: step 1/3, slice 1/3, so progress is (0.333
			// + 0.333 × 0.5) × 100 = 50.
			float step_queue = ((float)queue_count-1)/queue_total;
			float queue_file_progress = 1f/queue_total;
			float donwload_progress = ((float)count/(float)lenght);
			float progress = (step_queue + (queue_file_progress * donwload_progress)) * 100;
			// Convert.ToInt32 rounds halves to even, so 2.5 gives 2.
			int qpcent = Convert.ToInt32(progress);
			string percent_text = "Download "+Path.GetFileName(filename)+" "+qpcent+"%";
			
			// Avoid to many fire.
			if (qpcent != qpcent_temp) {
				qpcent_temp = qpcent;
			} else {
				return;
			}
			
			// Fire.
			foreach (Delegate d in onHttpDownloadProgress.GetInvocationList()) {
				// Handlers whose target needs marshalling are posted with BeginInvoke and not
				// awaited. Others run synchronously on this thread. A throwing handler does not
				// stop the rest.
				try {
					ISynchronizeInvoke syncer = d.Target as ISynchronizeInvoke;
					if (syncer != null) {
						if (syncer.InvokeRequired) {
							syncer.BeginInvoke(d, new Object[] { percent_text, qpcent });
						} else {
							syncer.Invoke(d, new Object[] { percent_text, qpcent });
						}
					} else {
						d.DynamicInvoke(new Object[] { percent_text, qpcent });
					}
				} catch {
					// Do nothing, next !
				}
			}
		}
		
		/// <summary>
		/// Fire this event when queue is complete.
		/// </summary>
		/// <param name="message"></param>
		public void FireHttpDownloadQueueComplete(string message)
		{
			if (onHttpDownloadQueueComplete == null) { return; }
			foreach (Delegate d in onHttpDownloadQueueComplete.GetInvocationList()) {
				try {
					ISynchronizeInvoke syncer = d.Target as ISynchronizeInvoke;
					if (syncer != null) {
						if (syncer.InvokeRequired) {
							syncer.BeginInvoke(d, new Object[] { message });
						} else {
							syncer.Invoke(d, new Object[] { message });
						}
					} else {
						d.DynamicInvoke(new Object[] { message });
					}
				} catch {
					// Do nothing, next !
				}
			}
		}
	}
}
