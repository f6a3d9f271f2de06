/*
 * Runs package install, uninstall and update on a worker thread. It records what is installed in
 * install.xml under the startup folder and keeps a depot folder of release files. A Start method
 * creates the thread; the worker builds per-file action lists from a release collection with
 * doListAction, waits until the listed processes are closed, then runs each action's before, main
 * and after step in three passes over the same files. Progress, errors and completion are raised
 * as events, handed to the subscriber's own thread when its target implements ISynchronizeInvoke.
 * An update first refreshes the depot from the web or from a local archive, and repository_error
 * holds how that refresh ended for doUpdate to check; after a successful install or update the
 * depot's release.xml is copied to the startup folder, where uninstall and later updates read it
 * as the installed release.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Pelrimex.Installer.Action;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Net;
using Microsoft.Win32;
using System.Security.Cryptography;
using Pelrimex.Common.Zlib;
using Pelrimex.Common;
using System.ComponentModel;

namespace Pelrimex.Installer
{
    /// <summary>
    /// Installer Helper , can perform install and uninstall of each software
    /// and check registry for installed software.
    /// </summary>
    public class LocalInstall
    {
        private Thread action_thread;               // thread for install / uninstall action
        /// <summary>
        /// Passed as the first argument of every progress, error and complete event so handlers can
        /// tell which operation reported; each Start method sets it before the thread starts.
        /// </summary>
        private LocalInstallAction action;          // current action , can be uninstall or install
        private string startup;                     // root directory for install
        private string filename;                    // info file for install
        private string depot;                       // depot for file to install
        private LocalInstallFile install_info;      // all local file infos about local install ( install.xml file )
        private WebFileCollection install_web;      // file info list from online release info ( release.xml )
        private WebFileCollection install_web_local;// file info list from local depot release info ( depot/release.xml )
        private WebUpdate update_web;               // web update info( depot/update.xml )
        /// <summary>
        /// Filled by the caller through ActionPackages before an install or uninstall; doUpdate
        /// replaces it with the list of installed packages.
        /// </summary>
        private List<string> action_packages;       // packages list for install or remove action
        /// <summary>
        /// Rebuilt by each doListAction call from items that carry the CheckProcess rule, then
        /// handed to checkProcessDown.
        /// </summary>
        private List<string> process_list;          // can't install if this process are running
        /// <summary>
        /// Read only when install_info.UseOnline is false, so it must be set before StartUpdate or
        /// StartUpdateRepository in offline mode.
        /// </summary>
        public string archive_file;                 // update repository with local archive
        /// <summary>
        /// Only FireRepositoryAction writes this, on each report flagged complete.
        /// </summary>
        private string repository_error;            // last repository refresh error, null when it went well
         

#region "events"

        /// <summary>
        /// All of these are raised from the worker thread; the Fire methods below decide on which
        /// thread each handler runs.
        /// </summary>
        public event EventActionProgress OnActionProgress;
        public event EventActionProgress OnSubActionProgress;
        public event EventActionComplete OnActionComplete;
        public event EventActionError OnActionError;
        public event EventShowProcessList OnShowProcessList;
        public event EventRepositoryAction OnRepositoryAction;
#endregion

        /// <summary>
        /// Loads the saved install state when install.xml is present, otherwise starts from an
        /// empty LocalInstallFile that reaches disk only on Save; the depot folder is created up
        /// front so later downloads and extraction have a target.
        /// </summary>
        public LocalInstall( string startup )
        {
            this.startup = startup;
            this.action_packages = new List<string>();
            this.process_list = new List<string>();
            
            this.filename = Path.Combine( this.startup , "install.xml" );
            if( File.Exists( this.filename ) )
            {
                this.install_info = LocalInstallFile.Open( this.filename );
            }
            else
            {
                this.install_info = new LocalInstallFile();
            }
            this.depot = Path.Combine( this.startup , "depot" );
            if( !Directory.Exists( this.depot ) ) Directory.CreateDirectory( this.depot );

        }

        public bool hasInstall
        {
            get
            {
                // True only when install.xml exists on disk and lists at least one package, so
                // packages merged in memory but never saved still report false.
                return File.Exists( this.filename ) && this.install_info.Packages != null && this.install_info.Packages.Length != 0;
            }
        }

        /// <summary>
        /// Observable list for installed packaged.
        /// </summary>
        public LocalInstallFile InstallInfos
        {
            get
            {
                return this.install_info;
            }
        }

        /// <summary>
        /// Null until OpenWebRelease or a web repository refresh loads it, and set back to null by
        /// OpenWebRelease when the depot has no release.xml.
        /// </summary>
        public WebFileCollection InstallWeb
        {
            get
            {
                return this.install_web;
            }
        }

        /// <summary>
        /// Null until OpenLocalRelease runs; the uninstall and update workers call it themselves.
        /// </summary>
        public WebFileCollection InstallWebLocal
        {
            get
            {
                return this.install_web_local;
            }
        }

        /// <summary>
        /// Action packages for install or remove.
        /// </summary>
        public List<string> ActionPackages
        {
            // Returns the live list, so callers add package names to it directly; after doUpdate
            // the field holds a new list and a reference taken earlier no longer affects later
            // actions.
            get
            {
                return this.action_packages;
            }
        }

        public string getDepotFilename( string file )
        {
            // Every depot path goes through here, including release.xml and the .ipart files named
            // by CRC32.
            return Path.Combine( this.depot , file );
        }

        /// <summary>
        /// Save the current installation state to file
        /// </summary>
        public void Save()
        {
            // Writes install.xml; once it exists, hasInstall can become true.
            this.install_info.Save( this.filename );
        }

        /// <summary>
        /// Open the web release file and set it as release
        /// </summary>
        public void OpenWebRelease()
        {
            // Reads the depot copy, which a repository refresh replaces; a missing file leaves
            // install_web null rather than throwing.
            if( File.Exists( this.getDepotFilename( "release.xml" ) ) )
            {
                this.install_web = WebFileCollection.Open( this.getDepotFilename( "release.xml" ) );
            }
            else
            {
                this.install_web = null;
            }
        }

        /// <summary>
        /// Open the local release.xml file
        /// </summary>
        public void OpenLocalRelease()
        {
            // No existence check is made here; the install and update workers copy this file into
            // the startup folder when they succeed.
            this.install_web_local = WebFileCollection.Open( Path.Combine( this.startup , "release.xml" ) );
        }

        /// <summary>
        /// Start the install process in separate thread.
        /// </summary>
        public void StartInstall()
        {
            // The thread is a foreground thread, so the process stays alive until the action ends.
            this.action_thread = new Thread( new ThreadStart( this.doInstall ) );
            // Set before Start so the first event from the worker already carries Install.
            this.action = LocalInstallAction.Install;
            this.action_thread.Start();
        }

        /// <summary>
        /// Start uninstall process in separate thread.
        /// </summary>
        public void StartUninstall()
        {
            // Same pattern as StartInstall, with Uninstall as the reported action.
            this.action_thread = new Thread( new ThreadStart( this.doUninstall ) );
            this.action = LocalInstallAction.Uninstall;
            this.action_thread.Start();
        }

        /// <summary>
        /// Start update repository and packages process in separate thread.
        /// </summary>
        public void StartUpdate()
        {
            // Same pattern as StartInstall; the update worker also refreshes the repository on its
            // own thread before installing.
            this.action_thread = new Thread( new ThreadStart( this.doUpdate ) );
            this.action = LocalInstallAction.Update;
            this.action_thread.Start();            
        }

        public void StartUpdateRepository()
        {
            // Runs only the depot refresh and leaves action unchanged, which does not matter
            // because repository events carry no action value; results arrive through
            // OnRepositoryAction.
            this.action_thread = new Thread( new ThreadStart( this.doUpdateRepository ) );
            this.action_thread.Start();
        }

        /// <summary>
        /// Generate the action list for each selected packages.
        /// </summary>
        /// <returns>total action count</returns>
        private int doListAction( WebFileCollection collection )
        {
            // Cleared first so the process list reflects only the packages of this run.
            this.process_list.Clear();
            int TotalActionCount = 0;
            FireActionProgress( "Generating list for action." , -1 );
            
            // clear all action list
            foreach( WebFileItem item in collection.Files )
            {
                // Actions left from an earlier run on the same collection are dropped; files that
                // match nothing below keep an empty list, and the execution passes then skip them.
                item.ActionList.Clear();
            }

            // fill action list for each file
            string file_web;
            string file_repository;
            string file_local;
            // Matching is done per package, so a file that CheckPackage accepts for two selected
            // packages gets two sets of actions appended and is counted twice.
            foreach( string pkg in action_packages )
            {
                foreach( WebFileItem item in collection.Files )
                {
                    // Architecture and Edition come from install_info: doInstall detects them just
                    // before this call, while uninstall and update use the values saved in
                    // install.xml.
                    if( item.CheckWindowsArch( this.install_info.Architecture ) && item.CheckWindowsVersion( this.install_info.Edition ) && item.CheckPackage( pkg ) )
                    {
                        file_web = collection.ForgeUri( "http://www.depot-host.example/depot/" , item ).ToString();
                        // Download, copy and exec steps share this depot path named by CRC32, so
                        // whatever part already sits in the depot under that name is what gets
                        // installed when no download is added.
                        file_repository = getDepotFilename( item.CRC32 + ".ipart" );
                        file_local = item.ForgeInstallPath( pkg );
                        // Download is added only in online mode; offline the depot must already
                        // hold the part, as extracted from the local archive.
                        if( this.install_info.UseOnline )
                        {
                            item.ActionList.Add( new DownloadAction( file_web , file_repository , item.CRC32 ) );
                        }
                        // Exactly one of exec or copy is added per match, and the remaining rules
                        // add extra steps on the installed path; the order of additions is the
                        // order in which every pass runs them.
                        if( item.HasRule( WebInstallRules.ThirdInstaller ) )
                        {
                            item.ActionList.Add( new ExecAction( file_repository , item.Filename , item.CheckSum , item.Command , item.CommandUninstall ) );
                        }
                        else {
                            item.ActionList.Add( new CopyAction( file_repository , file_local , item.CheckSum ) );
                        }
                        if( item.HasRule( WebInstallRules.Firewall ) )
                        {
                            item.ActionList.Add( new FirewallAction( file_local ) );
                        }
                        if( item.HasRule( WebInstallRules.LinkDesktop ) )
                        {
                            item.ActionList.Add( new IconAction( file_local , IconActionType.Desktop ) );
                        }
                        if( item.HasRule( WebInstallRules.LinkStartMenu ) )
                        {
                            item.ActionList.Add( new IconAction( file_local , IconActionType.StartMenu ) );
                        }
                        if( item.HasRule( WebInstallRules.Service ) )
                        {
                            item.ActionList.Add( new ServiceAction( file_local ) );
                        }
                        if( item.HasRule( WebInstallRules.CheckProcess ) )
                        {
                            // Only the name without extension is kept, because checkProcessDown
                            // compares it with Process.ProcessName.
                            this.process_list.Add( Path.GetFileNameWithoutExtension( item.Filename ) );
                        }

                        // Example: a matched file in online mode with a plain copy and a desktop
                        // link adds 3 to the total that feeds the overall percentage.
                        TotalActionCount += item.ActionList.Count;
                    }
                }
            }
            return TotalActionCount;
        }

        /// <summary>
        /// Main install process.
        /// </summary>
        private void doInstall()
        {
            try
            {
                // Edition and architecture are detected before the list is built because
                // doListAction filters files by them; they are saved with install.xml for later
                // uninstall and update.
                FireActionProgress( "Searching Windows Edition and Architecture." , -1 );
                FireSubActionProgress( "" ,0 );
                this.InstallInfos.Edition = WindowsVersion.GetCurrent();
                this.InstallInfos.Architecture = Windows.ComputerSystemArchType;
                // install_web must have been loaded by OpenWebRelease; if it is null this call
                // throws and the catch below reports the error.
                int totalAction = this.doListAction( this.install_web );
                int countAction = 0;
                int packageAction = 0;

                // check process down
                if( !this.checkProcessDown( this.process_list.ToArray() ) )
                {
                    // Cancelling the process dialog ends the run here with a complete event and no
                    // error, before any action has touched the system.
                    this.FireActionProgress( "Abord Intallation." , 0 );
                    this.FireActionComplete();
                    return;
                }

                // before_install task list
                FireActionProgress( "Executing actions before start install." , 0 );
                // Three passes follow over the same lists: every BeforeAction runs before any
                // Install, and every Install before any AfterAction, so after-steps run only once
                // all files are installed.
                countAction = 0;
                foreach( WebFileItem item in this.install_web.Files )
                {                    
                    foreach( IAction action in item.ActionList )
                    {
                        // countAction restarts in each pass, so the overall bar goes from 0 to 100
                        // three times; with 8 actions the third gives calPcent(8, 3) = 37.
                        this.FireActionProgress( "Executing actions before start install." , calPcent( totalAction , ++countAction ) );
                        action.BeforeAction();
                    }
                }

                // install task list
                this.FireActionProgress( "Executing installation actions." , 0 );
                countAction = 0;
                foreach( WebFileItem item in this.install_web.Files )
                {                    
                    packageAction = 0;
                    foreach( IAction action in item.ActionList )
                    {
                        // packageAction drives the per-file bar: the second of four actions for a
                        // file shows 50.
                        ++packageAction;
                        this.FireActionProgress( "Executing installation actions." , calPcent( totalAction , ++countAction ) );
                        this.FireSubActionProgress( item.Filename , calPcent( item.ActionList.Count , packageAction ) );
                        action.Install();
                    }
                }
                // Resets the per-file bar once every file is done.
                this.FireSubActionProgress( "" , 0 );

                // after_install task list
                FireActionProgress( "Executing actions after install." , 0 );
                countAction = 0;
                foreach( WebFileItem item in this.install_web.Files )
                {                    
                    foreach( IAction action in item.ActionList )
                    {
                        this.FireActionProgress( "Executing actions after install." , calPcent( totalAction , ++countAction ) );
                        action.AfterAction();
                    }
                }

                // save installation state
                this.FireActionProgress( "Saving Operation." , 0 );
                // Reached only when every action returned normally; a throw above skips saving, so
                // install.xml keeps its earlier package list.
                this.install_info.MergePackageList( this.action_packages.ToArray() );
                // InstallTime keeps the time of the first install; removing the last package
                // resets it to MinValue so the next install stamps it again.
                if( this.install_info.InstallTime == DateTime.MinValue )
                {
                    this.install_info.InstallTime = DateTime.Now;
                }
                // Version records the release that was just installed.
                this.install_info.Version = this.install_web.Version;
                this.Save();

                // update number of installed packages for add remove programs ( control panel)
                RegistryKey hklm = Registry.LocalMachine;
                // CreateSubKey opens or creates the product key under HKEY_LOCAL_MACHINE, which
                // needs write access there; the count written is the total after merging, not only
                // this run's packages.
                RegistryKey key = hklm.CreateSubKey( "SOFTWARE\\JalreBex\\CalriTo" );
                key.SetValue( "SoftwareInstallCount" , this.install_info.Packages.Length );
                key.Close();
                hklm.Close();

                // copy remote release.xml to local release
                if( File.Exists( Path.Combine( this.startup , "release.xml" ) ) )
                {
                    // File.Copy without overwrite fails on an existing target, hence the delete
                    // first; the copy becomes the local release that uninstall and update read
                    // through OpenLocalRelease.
                    File.Delete( Path.Combine( this.startup , "release.xml" ) );                    
                }
                File.Copy( this.getDepotFilename( "release.xml" ) , Path.Combine( this.startup , "release.xml" ) );


                // install complete msg
                FireActionProgress( "Install Complete." , 0 );
            }
            catch( Exception ex )
            {
                // A failure in any phase lands here: a report is created and uploaded, then the
                // message goes to OnActionError; actions that already ran are not undone.
                ReporException.CreateReport( ex );
                ReporException.UploadReports();
                FireActionProgress( "Installation failed." , 0 );
                FireActionError( ex.Message );
            }
            // Reached after success and after an error, so subscribers get one complete event per
            // run; the early returns raise their own before leaving.
            FireActionComplete();
        }

        /// <summary>
        /// Main uninstall process.
        /// </summary>
        private void doUninstall()
        {
            // Declared outside the try so the catch can close it.
            RegistryKey key = null;
            try
            {
                RegistryKey hklm = Registry.LocalMachine;
                // Opened writable; if the key does not exist, key is null and the package count is
                // simply not written.
                key = hklm.OpenSubKey( "SOFTWARE\\JalreBex\\CalriTo" , true );

                FireActionProgress( "Starting Unistall process." , 0 );
                FireSubActionProgress( "" , 0 );
                // Uninstall works from the startup copy of the release the install used, not from
                // the depot, so a depot refresh since then does not change which files are
                // removed.
                this.OpenLocalRelease();
                int totalAction = this.doListAction( this.install_web_local );
                int countAction = 0;
                int packageAction = 0;

                // check process down
                if( !this.checkProcessDown( this.process_list.ToArray() ) )
                {
                    // Closed here because this return bypasses the later close.
                    if( key != null ) key.Close();
                    this.FireActionProgress( "Abord Uninstallation." , 0 );
                    this.FireActionComplete();
                    return;
                }

                // before_uninstall task list
                this.FireActionProgress( "Executing actions before start uninstall." , 0 );
                countAction = 0;
                foreach( WebFileItem item in this.install_web_local.Files )
                {                    
                    foreach( IAction action in item.ActionList )
                    {
                        this.FireActionProgress( "Executing actions before start uninstall." , calPcent( totalAction , ++countAction ) );
                        action.BeforeAction();
                    }
                }

                // uninstall task list
                this.FireActionProgress( "Executing uninstallation actions." , 0 );
                countAction = 0;
                foreach( WebFileItem item in this.install_web_local.Files )
                {                    
                    packageAction = 0;
                    foreach( IAction action in item.ActionList )
                    {
                        ++packageAction;
                        this.FireActionProgress( "Executing uninstallation actions." , calPcent( totalAction , ++countAction ) );
                        this.FireSubActionProgress( item.Filename , calPcent( item.ActionList.Count , packageAction ) );
                        // Each action's Uninstall runs in list order, the same order the install
                        // used.
                        action.Uninstall();
                    }
                }
                this.FireSubActionProgress( "" , 0 );

                // after_uninstall task list
                this.FireActionProgress( "Executing actions after uninstall." , 0 );
                countAction = 0;
                foreach( WebFileItem item in this.install_web_local.Files )
                {                    
                    foreach( IAction action in item.ActionList )
                    {
                        this.FireActionProgress( "Executing actions after uninstall." , calPcent( totalAction , ++countAction ) );
                        action.AfterAction();
                    }
                }

                // delete remaining if exist.
                foreach( string pkg in this.action_packages )
                {
                    // Recursively removes any folder under Program Files named after each package,
                    // whatever the actions left in it.
                    string dest = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ProgramFiles ) , pkg );
                    if( Directory.Exists( dest ) )
                    {
                        Directory.Delete( dest , true );
                    }
                }

                // save state
                this.FireActionProgress( "Saving state." , -1 );
                // Packages leave the saved list only after all actions ran, and the registry count
                // below then reflects what remains.
                this.install_info.RemovePackageList( this.action_packages.ToArray() );
                // With no package left, the version and both times are reset so the next install
                // starts as a first install.
                if( this.install_info.Packages.Length == 0 )
                {
                    this.install_info.Version = new WebVersion( "0.0.0.0" );
                    this.install_info.InstallTime = DateTime.MinValue;
                    this.install_info.LastUpdateTime = DateTime.MinValue;
                }
                this.Save();
                if( key != null )
                {
                    key.SetValue( "SoftwareInstallCount" , this.install_info.Packages.Length );
                    key.Close();
                }
                // hklm is declared inside the try, so only the success path closes it.
                hklm.Close();
                this.FireActionProgress( "Uninstall complete." , 0 );
            }
            catch( Exception ex )
            {
                if( key != null ) key.Close();
                ReporException.CreateReport( ex );
                ReporException.UploadReports();
                FireActionProgress( "Uninstallation failed." , 0 );
                FireActionError( ex.Message );
            }
            FireActionComplete();
        }

        /// <summary>
        /// Update Process.
        /// </summary>
        private void doUpdate()
        {
            try
            {
                FireActionProgress( "Updating release file." , -1 );
                FireSubActionProgress( "" , 0 );
                // Runs the refresh on this same thread and waits for it; how it ended is read back
                // from repository_error.
                this.doUpdateRepository();
                // Non-null means the last complete repository report was an error, such as a
                // failed download, a checksum mismatch or a failed extraction.
                if( this.repository_error != null )
                {
                    this.FireActionProgress( this.repository_error , 0 );
                    this.FireActionComplete();
                    return;
                }
                // Both releases are opened after the refresh so install_web reflects the newly
                // extracted depot.
                this.OpenLocalRelease();
                this.OpenWebRelease();

                if( this.install_web_local == null || this.install_web == null )
                {
                    this.FireActionProgress( "Release files parse error." , 0 );
                    this.FireActionComplete();
                    return;
                }


                if( this.install_web.Version.CompareTo( this.install_web_local.Version ) <= 0 )
                {
                    this.FireActionProgress( "No update found" , 0 );
                    this.FireActionComplete();
                    return;
                }


                // Every installed package is updated, whatever the caller put in ActionPackages,
                // using the saved architecture and edition.
                this.action_packages = new List<string>( this.InstallInfos.Packages );
                int totalAction = this.doListAction( this.install_web );
                int countAction = 0;
                int packageAction = 0;

                // check process down
                if( !this.checkProcessDown( this.process_list.ToArray() ) )
                {
                    this.FireActionProgress( "Abord Uninstallation." , 0 );
                    this.FireActionComplete();
                    return;
                }


                this.FireActionProgress( "Executing actions before start update." , 0 );
                countAction = 0;
                foreach( WebFileItem item in this.install_web.Files )
                {                    
                    foreach( IAction action in item.ActionList )
                    {
                        this.FireActionProgress( "Executing actions before start update." , calPcent( totalAction , ++countAction ) );
                        action.BeforeAction();
                    }
                }

                this.FireActionProgress( "Executing updating actions." , 0 );
                countAction = 0;
                foreach( WebFileItem item in this.install_web.Files )
                {                    
                    packageAction = 0;
                    foreach( IAction action in item.ActionList )
                    {
                        ++packageAction;
                        this.FireActionProgress( "Executing updating actions." , calPcent( totalAction , ++countAction ) );
                        this.FireSubActionProgress( item.Filename , calPcent( item.ActionList.Count , packageAction ) );
                        // Each action's Update step runs here instead of Install.
                        action.Update();
                    }
                }
                this.FireSubActionProgress( "" , 0 );

                this.FireActionProgress( "Executing actions after update." , 0 );
                countAction = 0;
                foreach( WebFileItem item in this.install_web.Files )
                {                    
                    foreach( IAction action in item.ActionList )
                    {
                        this.FireActionProgress( "Executing actions after update." , calPcent( totalAction , ++countAction ) );
                        action.AfterAction();
                    }
                }


                // InstallTime stays as it was; only LastUpdateTime and Version move forward.
                this.install_info.LastUpdateTime = DateTime.Now;
                this.install_info.Version = this.install_web.Version;
                this.Save();

                this.FireActionProgress( "Saving operation." , 0 );
                this.Save();

                if( File.Exists( Path.Combine( this.startup , "release.xml" ) ) )
                {
                    File.Delete( Path.Combine( this.startup , "release.xml" ) );
                }
                // Copying the depot release makes the next doUpdate compare against this version,
                // so the same release is not applied twice.
                File.Copy( this.getDepotFilename( "release.xml" ) , Path.Combine( this.startup , "release.xml" ) );

                this.FireActionProgress( "Update complete." , 0 );
            }
            catch( Exception ex )
            {                
                ReporException.CreateReport( ex );
                ReporException.UploadReports();
                FireActionProgress( "Update failed." , 0 );
                FireActionError( ex.Message );
            }
            this.FireActionComplete();
        }

        #region "FIre Methods"

        /// <summary>
        /// For each subscriber whose target implements ISynchronizeInvoke, such as a Windows Forms
        /// control, the call is posted with BeginInvoke when made from another thread, so the
        /// worker does not wait for the UI; other targets are called directly. The arguments are
        /// action, message and progress.
        /// </summary>
        private void FireActionProgress( string message , int progress )
        {
            if( this.OnActionProgress == null ) return;

            ISynchronizeInvoke synchronizeInvoke;
            foreach( Delegate d in OnActionProgress.GetInvocationList() )
            {
                // Exceptions raised while dispatching to one handler are swallowed, so the
                // remaining handlers still run and the worker is not stopped by a subscriber.
                try
                {
                    synchronizeInvoke = d.Target as ISynchronizeInvoke;
                    if( synchronizeInvoke != null )
                    {
                        if( synchronizeInvoke.InvokeRequired )
                            synchronizeInvoke.BeginInvoke( d , new object[] { this.action , message , progress } );
                        else
                            synchronizeInvoke.Invoke( d , new object[] { this.action , message , progress } );
                    }
                    else
                        d.DynamicInvoke( new object[] { this.action , message , progress } );
                }
                catch { }
            }
        }

        /// <summary>
        /// Same dispatch as FireActionProgress, used for the per-file bar.
        /// </summary>
        private void FireSubActionProgress( string message , int progress )
        {
            if( this.OnSubActionProgress == null ) return;

            ISynchronizeInvoke synchronizeInvoke;
            foreach( Delegate d in OnSubActionProgress.GetInvocationList() )
            {
                try
                {
                    synchronizeInvoke = d.Target as ISynchronizeInvoke;
                    if( synchronizeInvoke != null )
                    {
                        if( synchronizeInvoke.InvokeRequired )
                            synchronizeInvoke.BeginInvoke( d , new object[] { this.action , message , progress } );
                        else
                            synchronizeInvoke.Invoke( d , new object[] { this.action , message , progress } );
                    }
                    else
                        d.DynamicInvoke( new object[] { this.action , message , progress } );
                }
                catch { }
            }
        }

        /// <summary>
        /// Same dispatch, passing only the action and the message.
        /// </summary>
        private void FireActionError( string message )
        {
            if( this.OnActionError == null ) return;

            ISynchronizeInvoke synchronizeInvoke;
            foreach( Delegate d in OnActionError.GetInvocationList() )
            {
                try
                {
                    synchronizeInvoke = d.Target as ISynchronizeInvoke;
                    if( synchronizeInvoke != null )
                    {
                        if( synchronizeInvoke.InvokeRequired )
                            synchronizeInvoke.BeginInvoke( d , new object[] { this.action , message } );
                        else
                            synchronizeInvoke.Invoke( d , new object[] { this.action , message } );
                    }
                    else
                        d.DynamicInvoke( new object[] { this.action , message } );
                }
                catch { }
            }
        }

        /// <summary>
        /// Same dispatch, passing only the action, so subscribers know which run finished.
        /// </summary>
        private void FireActionComplete()
        {
            if( this.OnActionComplete == null ) return;

            ISynchronizeInvoke synchronizeInvoke;
            foreach( Delegate d in OnActionComplete.GetInvocationList() )
            {
                try
                {
                    synchronizeInvoke = d.Target as ISynchronizeInvoke;
                    if( synchronizeInvoke != null )
                    {
                        if( synchronizeInvoke.InvokeRequired )
                            synchronizeInvoke.BeginInvoke( d , new object[] { this.action } );
                        else
                            synchronizeInvoke.Invoke( d , new object[] { this.action } );
                    }
                    else
                        d.DynamicInvoke( new object[] { this.action } );
                }
                catch { }
            }
        }
#endregion

#region "Process"

        /// <summary>
        /// Blocks until none of the named processes is running or the user cancels. Each round
        /// scans every process and collects exact name matches; an empty name list returns true at
        /// once. Any dialog result other than Cancel triggers a new scan, so the user can close
        /// programs and retry.
        /// </summary>
        public bool checkProcessDown( String[] names )
        {
            ProcessListForm frm = new ProcessListForm();
            List<string> process_run = new List<string>();

            do
            {
                process_run.Clear();
                foreach( string check in names )
                {
                    foreach( Process p in Process.GetProcesses() )
                    {
                        // A name is added once per matching process, so two running copies list it
                        // twice in the dialog.
                        if( p.ProcessName == check ) process_run.Add( check );
                    }
                }
                // list empty -> return true
                if( process_run.Count == 0 ) return true;
                frm.setProcessList( process_run.ToArray() );
            } while( frm.ShowDialog()!= DialogResult.Cancel );
            // False only after Cancel; the caller then stops without running any action.
            return false;
        }
#endregion

#region "Enforcement"

        /// <summary>
        /// Same dispatch as the other Fire methods, with no arguments.
        /// </summary>
        private void FireShowProcessList()
        {
            if( this.OnShowProcessList == null ) return;

            ISynchronizeInvoke synchronizeInvoke;
            foreach( Delegate d in OnShowProcessList.GetInvocationList() )
            {
                try
                {
                    synchronizeInvoke = d.Target as ISynchronizeInvoke;
                    if( synchronizeInvoke != null )
                    {
                        if( synchronizeInvoke.InvokeRequired )
                            synchronizeInvoke.BeginInvoke( d , new object[] { } );
                        else
                            synchronizeInvoke.Invoke( d , new object[] { } );
                    }
                    else
                        d.DynamicInvoke( new object[] { } );
                }
                catch { }
            }
        }
#endregion


#region "Directory update"

        /// <summary>
        /// Picks the depot source from install_info.UseOnline; both paths report through
        /// FireRepositoryAction, which leaves the outcome in repository_error.
        /// </summary>
        private void doUpdateRepository()
        {
            if( this.install_info.UseOnline )
            {
                this.doUpdateRepositoryWeb();
            }
            else {
                this.doUpdateRepositoryFile( this.archive_file );
            }
        }

        private void doUpdateRepositoryWeb()
        {
            string update_url = "http://www.depot-host.example/depot/update.xml";
            string update_file = Path.Combine( this.startup , "update.xml" );
            // This local path shadows the public archive_file field, which is used only for the
            // offline refresh.
            string archive_file = Path.Combine( this.startup , "release.tgz" );

            // update.xml supplies the newest version and the archive checksum; if its download
            // fails, the error is already recorded and nothing else happens.
            if( this.downloadRepositoryFile( update_url , update_file , "Checking update file" , "Update file downloaded" ) )
            {
                this.update_web = WebUpdate.Open( update_file );
                // The archive location is built from the version's release folder name.
                string archive_url = "http://www.depot-host.example/depot/" + this.update_web.Version.ToReleaseFolderName() + "/release.tgz";
                if( File.Exists( this.getDepotFilename( "release.xml" ) ) )
                {
                    this.install_web = WebFileCollection.Open( this.getDepotFilename( "release.xml" ) );
                    // The archive is fetched only when update.xml names a newer version than the
                    // depot release; otherwise the repository is reported as current, which clears
                    // repository_error.
                    if( this.update_web.Version.CompareTo( this.install_web.Version ) > 0 )
                    {
                        if( !this.updateRepositoryFormWeb( archive_url , archive_file ) ) return;
                    }
                    else {
                        this.FireRepositoryAction( "Repository up to date." , true , false );
                    }
                }
                else {
                    // With no depot release yet, the archive is fetched whatever its version.
                    this.updateRepositoryFormWeb( archive_url , archive_file );
                }
            }
        }

        private void doUpdateRepositoryFile( String filename )
        {
            // This first report is not flagged complete, so repository_error keeps its old value
            // until the final report below.
            this.FireRepositoryAction( "Updating repository ..." , false , false );
            try
            {
                // Extracted beside the depot, which is replaced only once the archive is whole.
                string extracted = this.depot + ".new";
                // Leftovers from an interrupted earlier extraction are removed first.
                if( Directory.Exists( extracted ) ) Directory.Delete( extracted , true );
                Directory.CreateDirectory( extracted );
                PelrimexArchive archive = new PelrimexArchive( filename , PelrimexArchiveMode.ReadOnly );
                try
                {
                    // If extraction throws, the old depot is still intact and the catch reports
                    // the error.
                    archive.Extract( extracted );
                }
                finally
                {
                    // Closed in finally so the archive file is released even on failure, which
                    // lets updateRepositoryFormWeb delete it afterwards.
                    archive.Close();
                }
                // The old depot, including any cached .ipart files, is deleted entirely and
                // replaced by the archive contents.
                if( Directory.Exists( this.depot ) ) Directory.Delete( this.depot , true );
                Directory.Move( extracted , this.depot );
            }
            catch( Exception ex )
            {
                this.FireRepositoryAction( ex.Message , true , true );
                return;
            }
            this.FireRepositoryAction( "Repository updated." , true , false );
        }

        /// <summary>
        /// Downloads url into filename with an HTTP GET and reports progress through
        /// FireRepositoryAction; returns true on success, or false after reporting the exception
        /// message as an error.
        /// </summary>
        private bool downloadRepositoryFile( String url , string filename , string mprogress , string mend )
        {
            this.FireRepositoryAction( mprogress + " ..." , false , false );
            FileStream outStream = null;
            HttpWebResponse httpWebResponse = null;
            Stream ftpStream = null;
            try
            {
                if( File.Exists( filename ) )
                {
                    File.Delete( filename );
                }
                outStream = new FileStream( filename , FileMode.Create , FileAccess.Write , FileShare.Read );
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create( url );
                httpWebRequest.UserAgent = "CalriTo/1.1";
                // Proxy settings for this request come from WebProxyParameters.
                httpWebRequest.Proxy = WebProxyParameters.GetProxy();
                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                Int64 length = httpWebResponse.ContentLength;
                ftpStream = httpWebResponse.GetResponseStream();
                Int64 size = 0;
                Byte[] buffer = new Byte[4096];
                // Stops when the byte count reaches ContentLength or the stream ends; with a
                // ContentLength of -1 the count never matches, so only the end of the stream stops
                // it.
                while( length != size )
                {
                    Int32 r = ftpStream.Read( buffer , 0 , 4096 );
                    if( r == 0 ) break;
                    outStream.Write( buffer , 0 , r );
                    // Example: with a ContentLength of 10000, two reads of 4096 give a size of
                    // 8192 and a report of 81 %.
                    size += r;
                    // Without a content length (-1) there is no percentage to show.
                    if( length > 0 ) this.FireRepositoryAction( mprogress + " ( " + calPcent( ( int )length , ( int )size ) + " % )" , false , false );
                }
                ftpStream.Close();
                outStream.Close();
                httpWebResponse.Close();
            }
            catch( Exception ex )
            {
                // On failure the partly written file stays on disk; the callers do not read it
                // because false is returned.
                if( outStream != null )
                {
                    outStream.Close();
                }
                if( ftpStream != null ) ftpStream.Close();
                if( httpWebResponse != null ) httpWebResponse.Close();
                this.FireRepositoryAction( ex.Message , true , true );
                return false;
            }
            // This complete report carries no error, so it clears repository_error.
            this.FireRepositoryAction( mend , true , false );
            return true;
        }

        /// <summary>
        /// Downloads the release archive, compares its MD5 with the checksum from update.xml using
        /// an exact string comparison, then extracts it into the depot and deletes it; update_web
        /// must already be loaded. Returns false only on a checksum mismatch.
        /// </summary>
        private bool updateRepositoryFormWeb( string archive_url , string archive_file )
        {
            if( this.downloadRepositoryFile( archive_url , archive_file , "Download release archive" , "Download complete" ) )
            {
                if( InstallTools.HashMD5( archive_file ).Equals( this.update_web.Checksum ) )
                {
                    this.doUpdateRepositoryFile( archive_file );
                    File.Delete( archive_file );
                }
                else {
                    // The mismatching archive stays on disk and the depot is untouched; this error
                    // report sets repository_error, so doUpdate stops.
                    this.FireRepositoryAction( "Archive checksum error retry." , true , true );
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Arguments are message, complete and error, with no action value, unlike the other Fire
        /// methods.
        /// </summary>
        private void FireRepositoryAction( string message , bool complete , bool error)
        {
            // The last complete report of a refresh tells how it ended.
            if( complete ) this.repository_error = error ? message : null;
            if( OnRepositoryAction == null )
                return;

            ISynchronizeInvoke synchronizeInvoke;
            foreach( Delegate d in OnRepositoryAction.GetInvocationList() )
            {
                try
                {
                    synchronizeInvoke = d.Target as ISynchronizeInvoke;
                    if( synchronizeInvoke != null )
                    {
                        if( synchronizeInvoke.InvokeRequired )
                            synchronizeInvoke.BeginInvoke( d , new object[] { message , complete , error } );
                        else
                            synchronizeInvoke.Invoke( d , new object[] { message , complete , error } );
                    }
                    else
                        d.DynamicInvoke( message , complete , error );
                }
                catch { }
            }
        }

#endregion

        /// <summary>
        /// Truncates toward zero: calPcent(3, 2) computes 66.67 and returns 66. Callers pass the
        /// total first and the running count second.
        /// </summary>
        private int calPcent(int total, int count)
        {
            float ftotal = (float)total;
            float fcount = (float)count;
            float fpcent = ( fcount / ftotal ) * 100;
            return (int)fpcent;
        }
    }
}
