using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using Pelrimex.Common;
using Pelrimex.Installer;

namespace MakeRelease
{
	/// <summary>
	/// Example of the library: makes a release from files.
	///
	///   MakeRelease.exe OUTPUT VERSION [options] FILE... [[options] FILE...]
	///
	/// Each option holds for the files that follow it, until it is given again:
	///   -packages a,b     packages that hold the file
	///   -path P           install path (%PRF Program Files, %PAK package, %FNM file name)
	///   -systems S1,S2    editions the file installs on (such as "Windows 7" or "Unix")
	///   -arch A           Both, X86, X64, Arm or Arm64
	///   -rules R1,R2      ThirdInstaller, Service, Firewall, LinkDesktop, LinkStartMenu, CheckProcess
	///   -command ARGS     arguments of a ThirdInstaller file
	///   -command-uninstall ARGS  arguments of a ThirdInstaller file when its package is uninstalled
	///
	/// OUTPUT gets:
	///   release.tgz                      release.xml and the files, for an install from a local archive
	///   update.xml                       version and MD5 of the web archive
	///   release_x_x_x_x/release.tgz      release.xml alone, for the web repository
	///   release_x_x_x_x/CRC32.ipart      each file, downloaded one by one from the web repository
	/// </summary>
	public class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 3) {
				Console.Error.WriteLine("Usage: MakeRelease.exe OUTPUT VERSION [-packages a,b] [-path P] [-systems S1,S2] [-arch A] [-rules R1,R2] [-command ARGS] [-command-uninstall ARGS] FILE...");
				return 1;
			}
			string output = Path.GetFullPath(args[0]);
			WebFileCollection release = new WebFileCollection();
			release.Time = DateTime.Now;
			release.Version = new WebVersion(args[1]);
			string folder = Path.Combine(output, release.Version.ToReleaseFolderName());
			Directory.CreateDirectory(folder);
			
			string[] packages = new string[0];
			string path = null;
			WindowsVersion[] systems = new WindowsVersion[0];
			ArchitectureSystem arch = ArchitectureSystem.Both;
			WebInstallRules[] rules = new WebInstallRules[0];
			string command = null;
			string command_uninstall = null;
			List<string> all_packages = new List<string>();
			for (int i = 2; i < args.Length; i++) {
				switch (args[i]) {
					case "-packages": packages = Split(args[++i]); break;
					case "-path": path = args[++i]; break;
					case "-systems":
						systems = Array.ConvertAll(Split(args[++i]), s => new WindowsVersion(s));
						break;
					case "-arch": arch = (ArchitectureSystem)Enum.Parse(typeof(ArchitectureSystem), args[++i]); break;
					case "-rules":
						rules = Array.ConvertAll(Split(args[++i]), r => (WebInstallRules)Enum.Parse(typeof(WebInstallRules), r));
						break;
					case "-command": command = args[++i]; break;
					case "-command-uninstall": command_uninstall = args[++i]; break;
					default:
						WebFileItem item = release.AddFile(args[i], folder);
						item.Packages = packages;
						if (path != null) item.InstallPath = path;
						item.AvailableSystem = systems;
						item.Architecture = arch;
						item.Rules = rules;
						item.Command = command;
						item.CommandUninstall = command_uninstall;
						foreach (string package in packages) {
							if (!all_packages.Contains(package)) all_packages.Add(package);
						}
						Console.WriteLine(item.Filename + " -> " + item.CRC32 + ".ipart");
						break;
				}
			}
			release.Packages = all_packages.ToArray();
			
			// release.xml, packed alone for the web and with the files for a local archive.
			string xml = Path.Combine(output, "release.xml");
			release.Save(xml);
			string web_archive = Path.Combine(folder, "release.tgz");
			Pack(web_archive, xml);
			List<string> files = new List<string>();
			files.Add(xml);
			foreach (WebFileItem item in release.Files) {
				files.Add(Path.Combine(folder, item.CRC32 + ".ipart"));
			}
			Pack(Path.Combine(output, "release.tgz"), files.ToArray());
			File.Delete(xml);
			
			WebUpdate update = new WebUpdate();
			update.Time = release.Time;
			update.Version = release.Version;
			update.Checksum = InstallTools.HashMD5(web_archive);
			update.Save(Path.Combine(output, "update.xml"));
			Console.WriteLine("Release " + release.Version + " made in " + output);
			return 0;
		}
		
		private static string[] Split(string list)
		{
			return list.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
		}
		
		/// <summary>
		/// Gzip'd tar of the files, each at the archive's root.
		/// </summary>
		private static void Pack(string archive, params string[] files)
		{
			using (Stream stream = new GZipOutputStream(File.Create(archive))) {
				TarArchive tar = TarArchive.CreateOutputTarArchive(stream, Encoding.UTF8);
				foreach (string file in files) {
					TarEntry entry = TarEntry.CreateEntryFromFile(file);
					entry.Name = Path.GetFileName(file);
					tar.WriteEntry(entry, false);
				}
				tar.Close();
			}
		}
	}
}
