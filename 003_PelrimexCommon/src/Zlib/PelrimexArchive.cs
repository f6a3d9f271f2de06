using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;

namespace Pelrimex.Common.Zlib
{
	/// <summary>
	/// How an archive is opened.
	/// </summary>
	public enum PelrimexArchiveMode
	{
		ReadOnly = 0
	}
	
	/// <summary>
	/// Release archive: a gzip'd tar (release.tgz).
	/// </summary>
	public class PelrimexArchive
	{
		private Stream stream;
		private TarArchive archive;
		
		/// <summary>
		/// Open an archive file.
		/// </summary>
		public PelrimexArchive(string filename, PelrimexArchiveMode mode)
		{
			stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
			archive = TarArchive.CreateInputTarArchive(new GZipInputStream(stream), Encoding.UTF8);
		}
		
		/// <summary>
		/// Extract every entry into the folder.
		/// </summary>
		public void Extract(string folder)
		{
			archive.ExtractContents(folder);
		}
		
		/// <summary>
		/// Close the archive file.
		/// </summary>
		public void Close()
		{
			archive.Close();
			stream.Close();
		}
	}
}
