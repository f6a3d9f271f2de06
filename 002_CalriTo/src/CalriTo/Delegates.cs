/*
 * Declares a delegate type for callbacks that take a Panel to show.
 */
using System.Windows.Forms;
using Pelrimex.Installer;

namespace CalriTo
{
    public delegate void EventShowPanel(Panel control);
}
