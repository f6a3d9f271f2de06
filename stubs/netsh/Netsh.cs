// Stand-in for Windows' netsh.exe, of which FirewallAction uses two commands:
//   netsh firewall add allowedprogram PROGRAM NAME [ENABLE]
//   netsh firewall delete allowedprogram PROGRAM
// The allowed programs are kept one a line in netsh-allowedprograms.txt in the working folder.
using System;
using System.Collections.Generic;
using System.IO;

namespace Stubs
{
	public static class Netsh
	{
		public const string ListFile = "netsh-allowedprograms.txt";

		public static int Main(string[] args)
		{
			if (args.Length < 4 || args[0] != "firewall" || args[2] != "allowedprogram" || (args[1] != "add" && args[1] != "delete")) {
				Console.Error.WriteLine("Usage: netsh firewall add allowedprogram PROGRAM NAME [ENABLE] | netsh firewall delete allowedprogram PROGRAM");
				return 1;
			}
			List<string> allowed = new List<string>();
			if (File.Exists(ListFile)) allowed.AddRange(File.ReadAllLines(ListFile));
			allowed.Remove(args[3]);
			if (args[1] == "add") allowed.Add(args[3]);
			File.WriteAllLines(ListFile, allowed.ToArray());
			Console.WriteLine("Ok.");
			return 0;
		}
	}
}
