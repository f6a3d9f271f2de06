/*
 * Adds or removes a program as an allowed program in the Windows firewall by running netsh.exe
 * from the system folder in a hidden window. Install and Uninstall each write a netsh argument
 * string into the shared args field, then call doNetsh, which runs the tool and waits for it to
 * exit. Update, Revert and the before and after hooks do nothing.
 */
#region Using directives
using System;
using System.Diagnostics;
using System.IO;
#endregion

namespace Pelrimex.Installer.Action
{
    public class FirewallAction : Pelrimex.Installer.Action.IAction
    {
        private String source;

        private String netsh;
        private String args;
        private bool complete;


        public FirewallAction(string source)
        {
            complete = false;
            this.source = source;
            // The netsh path is resolved once, here; doNetsh checks that it exists before each
            // run.
            netsh = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "netsh.exe");
        }

        public void Install()
        {
            doFirewallAdd();
        }
        public void Update()
        {
        }
        public void Uninstall()
        {
            doFirewallRemove();
        }
        public void Revert()
        {
        }
        public void BeforeAction()
        {
        }
        public void AfterAction()
        {
        }

        public bool IsComplete { get { return complete;  } }

        private void doFirewallAdd()
        {
            // Example: source C:\App\srv.exe gives firewall add allowedprogram "C:\App\srv.exe"
            // "srv.exe" ENABLE, with the bare file name as the entry's name.
            args = @"firewall add allowedprogram  """ + source +@""" """ + Path.GetFileName(source) + @""" ENABLE";
            doNetsh();
        }
        private void doFirewallRemove()
        {
            args = @"firewall delete allowedprogram  """ + source +  @"""";
            doNetsh();
        }

        private void doNetsh()
        {
            // If netsh.exe is missing, the call returns without error and IsComplete stays false.
            if (!File.Exists(netsh)) return;

            try 
            {
                ProcessStartInfo si = new ProcessStartInfo(netsh, args);
                si.WindowStyle = ProcessWindowStyle.Hidden;
                Process p = Process.Start(si);
                p.WaitForExit();
                int exitCode = p.ExitCode;
                p.Close();
                // complete is set once netsh exits, whatever its exit code; a failure to start the
                // process is wrapped in the exception below.
                complete = true;
            }
            catch (Exception e)
            {
                throw new Exception("Failed to apply firewall rules.", e);
            }
        }
    }
}
