/*
 * Installs, reinstalls and removes a Windows service whose name is the file name of source without
 * its extension. Install and Update first stop and unregister any service of that name, then
 * register the executable with InstallUtil.exe; Uninstall only stops and unregisters. Stopping
 * waits up to three minutes, kills processes of the same name when control fails, and then pauses
 * five seconds. Removal falls back to sc.exe delete when the executable is gone or InstallUtil /u
 * fails. Every external tool runs through exec, which hides the window and returns the exit code.
 */
#region Using directives
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using Pelrimex.Common;
#endregion

namespace Pelrimex.Installer.Action
{
    public class ServiceAction : IAction
    {
        private String source;
        private string name;
        private string installUtils;
        private string serviceControl;
        private bool complete;

        public ServiceAction(string source)
        {
            complete = false;
            this.source = source;
            // Example: C:\App\PelSvc.exe gives PelSvc, which is both the service name and the
            // process name that doServiceKill looks for.
            name = Path.GetFileNameWithoutExtension(source);
            // Goes one level up from the system folder into the .NET Framework folder; GetFullPath
            // collapses the "..".
            installUtils = Path.GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), @"..\Microsoft.NET\Framework\v2.0.50727\InstallUtil.exe"));
            serviceControl = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "sc.exe");
        }

        public void Install()
        {
            if (doServiceExit())
            {
                doServiceStop();
                doServiceRemove();
            }
            // Existence is checked again after removal. If the service is still registered, no add
            // is attempted, yet complete is still set.
            if (!doServiceExit()) doServiceAdd();
            complete = true;
        }
        public void Update()
        {
            // Update is a full reinstall: stop, unregister and register again.
            Install();
        }
        public void Uninstall()
        {
            if (doServiceExit())
            {
                doServiceStop();
                doServiceRemove();
            }
            complete = true;
        }
        public void Revert()
        {
        }
        public void BeforeAction()
        {
            // Only stops the service. If the service does not exist, the query in doServiceStop
            // throws, and its catch block kills matching processes and waits.
            doServiceStop();
        }
        public void AfterAction()
        {
        }

        public bool IsComplete 
        {
            get { return complete; }
        }

        /// <summary>
        /// Scans every installed service and compares ServiceName with name using exact,
        /// case-sensitive string equality.
        /// </summary>
        private bool doServiceExit()
        {
            ServiceController[] cs = ServiceController.GetServices();
            foreach (ServiceController c in cs)
            {
                if (c.ServiceName == name)
                {
                    return true;
                }
            }
            return false;
        }
        private void doServiceStop()
        {
            try
            {
                ServiceController c = new ServiceController(name);
                c.Refresh();
                if (c.Status != ServiceControllerStatus.Stopped)
                {
                    c.Stop();
                    // If the service has not reached Stopped within three minutes, WaitForStatus
                    // throws, and the catch block below kills the processes.
                    c.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 3, 0));
                    if (c.Status == ServiceControllerStatus.StopPending)
                    {
                        doServiceKill();
                    }
                    // Applies a fixed five-second pause after a stop, before the caller goes on to
                    // remove or reinstall the service.
                    System.Threading.Thread.Sleep(5000);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // Also reached when no service of this name exists. The kill step then does
                // nothing if no process matches.
                doServiceKill();
                System.Threading.Thread.Sleep(5000);
            }
        }
        private void doServiceKill()
        {
            // GetProcessesByName expects a name without ".exe", which is the form name holds. Each
            // process is killed on its own; a failure is written to the console and the loop
            // continues.
            System.Diagnostics.Process[] cs = Process.GetProcessesByName(name);
            foreach(Process c in cs){
                try
                {
                    c.Kill();
                    c.Dispose();
                }
                catch (Exception e) { Console.WriteLine(e.Message); }
            }
        }
        private void doServiceRemove()
        {
            // Without the executable, InstallUtil cannot unregister the service, so this goes
            // straight to sc delete.
            if (!File.Exists(source))
            {
                doServiceForceRemove();
                return;
            }
            // A nonzero exit from InstallUtil /u leads to sc delete only if the service is still
            // registered.
            if (exec(installUtils, "/u \"" + source + "\"")!= 0)
            {
                if(doServiceExit()) doServiceForceRemove();
            }
        }
        private void doServiceAdd()
        {
            // A nonzero exit aborts Install with an exception before complete is set.
            if (exec(installUtils, "\"" + source + "\"") != 0)
            {
                throw new Exception("Service Installation failed.");
            }
        }
        private void doServiceForceRemove()
        {
            WindowsVersion v = WindowsVersion.GetCurrent();
            // When the edition is "Windows 2000", no sc delete runs, so the service can stay
            // registered.
            if (v.Edition == "Windows 2000") 
            {
                return;
            }
            exec(serviceControl, "delete \"" + name + "\"");
        }

        private int exec(string cmd, String args)
        {
            // A missing tool throws instead of returning an exit code, so callers that check the
            // code never see this case.
            if (!File.Exists(cmd))
            {
                throw new Exception("The application " + Path.GetFileName(cmd) + " not be found.");
            }
            int ret = 0;
            ProcessStartInfo si = new ProcessStartInfo(cmd, args);
            si.WindowStyle = ProcessWindowStyle.Hidden;
            Process p = Process.Start(si);
            p.WaitForExit();
            ret = p.ExitCode;
            p.Close();
            // Writes the exit code in brackets followed by the command line, e.g. [0] ...\sc.exe
            // delete "PelSvc".
            Console.WriteLine("["+ret+"] " + cmd + " " + args);
            return ret;
        }
    }
}
