using System;
using Telnelin.Services;

namespace Telnelin.UIControlLibrary.Authentication
{
    /// <summary>
    /// Base class for permission managed objects. Implements a change from user level to Enabled or Visible
    /// state of a class. This implementation is for all object an generics.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class PermissionObject<T> : IPermissionObject<T>, IPermissionObject
        where T : struct, IComparable
    {
        /// <summary>
        /// This holds default(T) until UserLevel is first set, and comparisons use that value until
        /// then.
        /// </summary>
        private T m_userLevel;

        /// <summary>
        /// Fires when Enabled state has been changed by a user level change.
        /// </summary>
        public event Action<bool> EnabledByPermissionChanged;
        /// <summary>
        /// Fires when Visible state has been changed by a user level change.
        /// </summary>
        public event Action<bool> VisibleByPermissionChanged;

        /// <summary>
        /// The current user level is set to this class via this property.
        /// </summary>
        public T UserLevel
        {
            set
            {
                m_userLevel = value;

                // Both events fire on every set, even with an unchanged level, with Visible before
                // Enabled.
                FireVisibleByPermissionChanged();
                FireEnabledByPermissionChanged();
            }
        }

        /// <summary>
        /// Minimal important user level to show/reveal (see Visible property) this fuction.
        /// </summary>
        public T VisibleUserLevel { get; set; }
        /// <summary>
        /// Minimal important user level to enable/make ready (see Enabled property) this fuction.
        /// </summary>
        public T EnableUserLevel { get; set; }

        /// <summary>
        /// The visible state of this class by user level.
        /// </summary>
        public bool VisibleByPermission
        {
            get
            {
                // Visible only when the user level compares at or above the required level. For
                // example, with int levels, user 2 and required 3 gives hidden, while 3 and 3
                // gives shown.
                if (m_userLevel.CompareTo(VisibleUserLevel) < 0)
                {
                    return false;
                }

                return true;
            }
        }

        public bool EnabledByPermission
        {
            get
            {
                if (m_userLevel.CompareTo(EnableUserLevel) < 0)
                {
                    return false;
                }

                return true;
            }
        }


        public PermissionObject()
        {
            
        }

        private void FireEnabledByPermissionChanged()
        {
            if (EnabledByPermissionChanged != null)
            {
                EnabledByPermissionChanged(EnabledByPermission);
            }
        }

        private void FireVisibleByPermissionChanged()
        {
            if (VisibleByPermissionChanged != null)
            {
                VisibleByPermissionChanged(VisibleByPermission);
            }
        }

        /// <summary>
        /// The level text is not used.
        /// </summary>
        public void OnUserLevelChanged(T userLevel, string userLevelTxt)
        {
            UserLevel = userLevel;
        }
    }
}
