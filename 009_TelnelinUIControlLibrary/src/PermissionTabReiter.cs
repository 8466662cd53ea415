using System;
using Ixmerix.UIControlLibrary;
using Telnelin.UIControlLibrary.Authentication;

namespace Telnelin.UIControlLibrary
{
    /// <summary>
    /// Tab of a DTM view that the user level shows or hides: below PermissionObject's
    /// VisibleUserLevel the tab is hidden, below EnableUserLevel it is disabled; each change of
    /// PermissionObject.UserLevel applies at once.
    /// </summary>
    public class PermissionTabReiter<T> : TabReiter
        where T : struct, IComparable
    {
        private readonly PermissionObject<T> m_permissionObject = new PermissionObject<T>();

        public PermissionObject<T> PermissionObject
        {
            get { return m_permissionObject; }
        }

        public override bool VisibleByPermission
        {
            get { return m_permissionObject.VisibleByPermission; }
        }

        public override bool EnabledByPermission
        {
            get { return m_permissionObject.EnabledByPermission; }
        }

        public PermissionTabReiter(IDtmArea dtmArea)
            : base(dtmArea)
        {
            m_permissionObject.VisibleByPermissionChanged += PermissionObject_VisibleByPermissionChanged;
            m_permissionObject.EnabledByPermissionChanged += PermissionObject_EnabledByPermissionChanged;
        }

        private void PermissionObject_VisibleByPermissionChanged(bool visible)
        {
            if (visible)
            {
                Show();
            }
            else
            {
                // A hidden tab must not stay the selected one.
                Checked = false;
                Hide();
            }
        }

        private void PermissionObject_EnabledByPermissionChanged(bool enabled)
        {
            Enabled = enabled;
        }
    }
}
