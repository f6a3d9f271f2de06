/*
 * Declares callback signatures for download progress, which carries an integer value, and for
 * queue completion.
 */
#region Using directives
using System.Xml.Serialization;
using Pelrimex.Common;
#endregion

namespace Pelrimex.Installer
{
    public delegate void EventHttpDownloadProgress(string message, int progress);
    public delegate void EventHttpDownloadQueueComplete(string message);
}
