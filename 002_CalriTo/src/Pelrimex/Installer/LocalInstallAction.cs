namespace Pelrimex.Installer
{
    /// <summary>
    /// Action Required for Local Installation
    /// </summary>
    public enum LocalInstallAction : int
    {
        /// <summary>
        /// Kinds of local setup work passed to every progress, completion and error callback.
        /// </summary>
        Install,
        Update,
        Uninstall
    }
}
