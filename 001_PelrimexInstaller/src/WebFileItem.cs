using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Pelrimex.Common;

namespace Pelrimex.Installer
{
	/// <summary>
	/// Xml serializable object.
	/// </summary>
	[Serializable, XmlRoot("File")]
	public class WebFileItem
	{
		private string filename;
		private string install_path;
		private WebVersion version;
		private DateTime date;
		private string checksum;
		private string[] packages;
		private ArchitectureSystem architecture;
		private WindowsVersion[] available_system;
		private string crc;
		private string command;
		private string command_unsintall;
		private long size;
		private WebInstallRules[] rules;
		// Serialization exception.
		private List<Action.IAction> action_list;
		
		#region Constructor
		/// <summary>
		/// Construct.
		/// </summary>
		public WebFileItem()
		{
			// Action list.
			action_list = new List<Action.IAction>();
		}
		#endregion
		
		#region Getters and Setters
		public string Filename {
			get { return filename; }
			set { filename = value; }
		}

		/// <summary>
		/// Install path following by environement variable or tag.
		/// %PRF will be Program Files folder.
		/// %PAK will be Package folder name.
		/// </summary>
		public string InstallPath {
			get { return install_path; }
			set { install_path = value; }
		}

		public WebVersion Version {
			get { return version; }
			set { version = value; }
		}

		public DateTime Date {
			get { return date; }
			set { date = value; }
		}

		public string CheckSum {
			get { return checksum; }
			set { checksum = value; }
		}

		public string[] Packages {
			get { return packages; }
			set { packages = value; }
		}

		public ArchitectureSystem Architecture {
			get { return architecture; }
			set { architecture = value; }
		}

		public WindowsVersion[] AvailableSystem {
			get { return available_system; }
			set { available_system = value; }
		}

		public string CRC32 {
			get { return crc; }
			set { crc = value; }
		}

		public string Command {
			get { return command; }
			set { command = value; }
		}

		public string CommandUninstall {
			get { return command_unsintall; }
			set { command_unsintall = value; }
		}

		public long Size {
			get { return size; }
			set { size = value; }
		}

		public WebInstallRules[] Rules {
			get { return rules; }
			set { rules = value; }
		}
		#endregion
		
		/// <summary>
		/// String of packages list.
		/// </summary>
		/// <returns></returns>
		public string GetPackagesString()
		{
			// No checking the package is installed on the PC.
			if (packages == null) return "";
			// A null list gives an empty string.
			return String.Join(", ", packages);
		}
		
		/// <summary>
		/// String of system list.
		/// </summary>
		public string GetAvailableSystemString()
		{
			// No checking the Windows version of the PC.
			if (available_system == null) return "";
			List<string> list = new List<string>();
			foreach (WindowsVersion version in available_system) {
				list.Add(version.Edition);
			}
			return String.Join(", ", list.ToArray());
		}
		
		/// <summary>
		/// Check Windows version in available system.
		/// </summary>
		/// <param name="version"></param>
		/// <returns></returns>
		public bool CheckWindowsVersion(WindowsVersion version)
		{
			// Work only if available_system os populated !
			foreach (WindowsVersion win in available_system) {
				// WindowsVersion.Equals decides the match. An empty array rejects every version.
				if (win.Equals(version)) return true;
			}
			return false;
		}
		
		/// <summary>
		/// Check for both x86 and x64 package.
		/// </summary>
		/// <param name="arch"></param>
		/// <returns></returns>
		public bool CheckWindowsArch(ArchitectureSystem arch)
		{
			// Both accepts any requested architecture. Otherwise only an exact match passes.
			if (architecture == ArchitectureSystem.Both) return true;
			if (architecture == arch) return true;
			return false;
		}
		
		/// <summary>
		/// Check for package that contain this file.
		/// </summary>
		/// <param name="package"></param>
		/// <returns></returns>
		public bool CheckPackage(string package)
		{
			if (packages == null) return false;
			foreach (string pak in packages) {
				// string.Equals is case-sensitive, so "Core" does not match "core". A null entry
				// in packages throws here.
				if (pak.Equals(package)) return true;
			}
			return false;
		}
		
		/// <summary>
		/// Create a dictionary of install path.
		/// </summary>
		/// <param name="package">Current package</param>
		/// <returns>Return absolute path of install path.</returns>
		public string ForgeInstallPath(string package)
		{
			// Tokens are plain text replacements, and InstallPath must be set or Replace throws.
			// Example: "%PRF\%PAK\%FNM" with package "Tools" and filename "a.exe" becomes the
			// Program Files folder plus "\Tools\a.exe".
			Dictionary<string, string> pathdic = new Dictionary<string, string>();
			// In a 32-bit process on 64-bit Windows, ProgramFiles returns the x86 Program Files
			// folder.
			pathdic.Add("%PRF", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
			pathdic.Add("%PAK", package);
			// %FNM takes the file name, so an install path can end in the file itself.
			pathdic.Add("%FNM", filename);
			string path = install_path;
			foreach (KeyValuePair<string, string> item in pathdic) {
				path = path.Replace(item.Key, item.Value);
			}
			// GetFullPath resolves a relative result against the current directory and collapses
			// ".." segments.
			return Path.GetFullPath(path);
		}
		
		/// <summary>
		/// Checking a WebInstallRules.
		/// </summary>
		/// <param name="rule"></param>
		/// <returns></returns>
		public bool HasRule(WebInstallRules rule)
		{
			if (rules == null) return false;
			foreach (WebInstallRules r in rules) {
				if (r == rule) return true;
			}
			return false;
		}
		
		/// <summary>
		/// List of action to execute.
		/// </summary>
		[XmlIgnore]
		public List<Action.IAction> ActionList {
			get { return action_list; }
		}
	}
}
