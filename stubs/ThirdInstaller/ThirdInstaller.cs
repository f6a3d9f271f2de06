// Stand-in for a third-party installer that a release item with the ThirdInstaller rule runs:
// it appends the arguments it was given (the item's Command on install, its CommandUninstall on
// uninstall) as one line to third-installer.log in the working folder.
using System;
using System.IO;

namespace Stubs
{
	public static class ThirdInstaller
	{
		public const string LogFile = "third-installer.log";

		public static int Main(string[] args)
		{
			File.AppendAllText(LogFile, String.Join(" ", args) + Environment.NewLine);
			return 0;
		}
	}
}
