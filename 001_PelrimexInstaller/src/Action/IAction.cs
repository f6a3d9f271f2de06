/*
 * Declares the steps and the completion flag that each installer action provides, and the two
 * shortcut placements.
 */
#region Using directives
using System;
#endregion

namespace Pelrimex.Installer.Action
{
    public interface IAction
    {
        void Install();
        void Uninstall();
        void Update();
        void Revert();
        void BeforeAction();
        void AfterAction();
        bool IsComplete { get;  }
    }
    public enum IconActionType
    {
        StartMenu = 0,
        Desktop = 1
    }
}
