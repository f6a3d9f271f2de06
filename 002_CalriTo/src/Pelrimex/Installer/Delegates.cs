/*
 * Delegate signatures for reporting an install, update or uninstall action's progress, completion
 * and errors, for confirming a process list, and for repository status messages.
 */
namespace Pelrimex.Installer
{
    public delegate void EventActionProgress(LocalInstallAction action, string message, int progress);

    public delegate void EventActionComplete(LocalInstallAction action);

    public delegate void EventActionError(LocalInstallAction action, string message);

    public delegate bool EventShowProcessList(LocalInstallAction action, string[] liste);

    public delegate void EventRepositoryAction(string message, bool complete, bool error);
}
