using System;

namespace Telnelin.UIControlLibrary.Authentication
{
    /// <summary>
    /// Visible and enabled state of a function as the current user level allows it.
    /// </summary>
    public interface IPermissionObject
    {
        event Action<bool> EnabledByPermissionChanged;
        event Action<bool> VisibleByPermissionChanged;

        bool VisibleByPermission { get; }
        bool EnabledByPermission { get; }
    }

    /// <summary>
    /// Permission object on a user level scale T: visible from VisibleUserLevel on, enabled from
    /// EnableUserLevel on.
    /// </summary>
    public interface IPermissionObject<T> : IPermissionObject
        where T : struct, IComparable
    {
        T UserLevel { set; }
        T VisibleUserLevel { get; set; }
        T EnableUserLevel { get; set; }

        void OnUserLevelChanged(T userLevel, string userLevelTxt);
    }
}
