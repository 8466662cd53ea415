using System;
using System.Collections.Generic;

using Telnelin.Services;
using Interop.dtmMANAGERSatellite_01;

namespace Telnelin.FDT.DTMCommon
{
    /// <summary>
    /// identification for communication to an user interface instance
    /// </summary>
    public class UILookupIdent
    {
        /// <summary>
        /// Invoke id alone decides equality in UILookupComparer, so two idents with different prog
        /// ids but the same invoke id are one map key.
        /// </summary>
        public string InvokeId { get; set; }

        public string ProgId { get; set; }

        public Lookup.IProvider Provider { get; set; }

        // standard ctor
        public UILookupIdent(string progId, string invokeId, Lookup.IProvider provider)
        {
            InvokeId = invokeId;
            ProgId = progId;
            Provider = provider;
        }

        public UILookupIdent() { }
    }

    /// <summary>
    /// comparer for the UI Lookup dictionary
    /// </summary>
    public class UILookupComparer : IEqualityComparer<UILookupIdent>
    {
        // Idents are equal if their invoke ids are equal.
        public bool Equals(UILookupIdent lhs, UILookupIdent rhs)
        {
            //Check whether the compared objects reference the same data.
            if (Object.ReferenceEquals(rhs, lhs)) return true;

            // Reading InvokeId here happens before any null check, so a null ident that is not the
            // same reference as the other throws; two null invoke ids count as equal.
            if (rhs.InvokeId == lhs.InvokeId) return true;

            //Check whether the invoke ids are equal.
            if (rhs != null &&
                rhs.InvokeId != null && 
                lhs != null &&
                lhs.InvokeId != null &&
                rhs.InvokeId.Equals(lhs.InvokeId))
                return true;
            
            // obviously not
            return false;
        }

        // If Equals() returns true for a pair of objects 
        // then GetHashCode() must return the same value for these objects.
        public int GetHashCode(UILookupIdent key)
        {
          // The hash uses only the invoke id, matching equality, so equal keys share a bucket.
          int retVal = 0;

          //Check whether the object is null 
          if (key != null)
          {
              if (key.InvokeId != null)
                  retVal = key.InvokeId.GetHashCode();
          }

          return retVal;
        }
    }

    /// <summary>
    /// Keeps one lookup per registered user interface instance, keyed by UILookupIdent, and pushes
    /// update notifications to each of them.
    /// </summary>
    public partial class UILookupHandler
    {
        /// <summary>
        /// The custom comparer makes the invoke id the key identity for Add, TryGetValue and
        /// Remove.
        /// </summary>
        private Dictionary<UILookupIdent, Lookup> m_UIMap = new Dictionary<UILookupIdent, Lookup>(5, new UILookupComparer());

        public Dictionary<UILookupIdent, Lookup> UIMap { get { return m_UIMap; } }

        // standard ctor
        public UILookupHandler() { }

        /// <summary>
        /// Update reasons the model data service sends (010): a parameter value (25) and the checksum
        /// of a model (27) changed, the numbers the RS-family views (RS6045View, PlutoView) switch on;
        /// the configuration of a parameter container changed (23), which those views and 089 take
        /// without acting on it (the views rebuild their navigation themselves once a model loaded).
        /// </summary>
        public enum UILookupCmd
        {
            UpdateLivestate = 25,
            DttAssignmentChanged = 23,
            DTMSolutionChanged = 27,
        }

        // call update for every registered user interface instance
        public void UpdateUI(int updateReason, object details)
        {
            // get all values from the user interface dictionary
            foreach (Lookup lookup in UIMap.Values)
            {
                // update current UI Lookup
                UpdateUI(lookup, updateReason, details);
            }
        }

        // call update for specified user interface
        public void UpdateUI(Lookup lookup, int updateReason, object details)
        {
            // look up the update interface
            IUpdateUI updateUI = null;

            // if we recieved an not null lookup
            if (lookup != null)
                updateUI = lookup.LookFor<IUpdateUI>();

            // A lookup without an IUpdateUI interface is skipped silently, so registering a UI
            // that cannot update is not an error.
            if (updateUI != null)
                // call the update method with the information
                updateUI.UpdateUI(updateReason, details);
        }

        /// <summary>
        /// register user interface instance
        /// </summary>
        /// <param name="progId">program identification for the user interface</param>
        /// <param name="invokeId">invoke id for communication</param>
        /// <param name="lookup">the user interface lookup</param>
        /// <param name="provider">the lookup provider instance</param>
        public void RegisterUILookup(string progId, string invokeId, Lookup.IProvider provider, Lookup lookup)
        {
            // create the lookup identification
            UILookupIdent ident = new UILookupIdent(progId, invokeId, provider);

            // register the user interface lookup
            RegisterUILookup(ident, lookup);
        }

        /// <summary>
        /// register user interface instance
        /// </summary>
        /// <param name="ident">user interface instance identification</param>
        /// <param name="lookup">the user interface lookup</param>
        public void RegisterUILookup(UILookupIdent ident, Lookup lookup)
        {
            // check if already registered
            Lookup uiLookup = null;
            // A second registration with an equal key keeps the first lookup; the new lookup is
            // dropped without notice.
            if (m_UIMap.TryGetValue(ident, out uiLookup))
                return;

            // add to map
            m_UIMap.Add(ident, lookup);
        }

        /// <summary>
        /// get lookup by invoke id
        /// </summary>
        /// <param name="invokeId">InvokeId for user interface</param>
        /// <returns>user interface lookup corresponding to the invoke Id</returns>
        public Lookup GetUILookup(string invokeId)
        {
            foreach (KeyValuePair<UILookupIdent, Lookup> kvp in m_UIMap)
            {
                // Idents registered with a null invoke id throw here; the first match in
                // dictionary enumeration order wins.
                if (kvp.Key.InvokeId.Equals(invokeId))
                    return kvp.Value;
            }

            return null;
        }

        /// <summary>
        /// get lookup by program identification
        /// </summary>
        /// <param name="progId">program id</param>
        /// <returns>user interface lookup corresponding to the programm id</returns>
        public Lookup GetUILookupByProgId(string progId)
        {
            foreach (KeyValuePair<UILookupIdent, Lookup> kvp in m_UIMap)
            {
                // Several instances can share a prog id, so this returns whichever matching entry
                // the enumeration reaches first, or null when none match.
                if (kvp.Key.ProgId.Equals(progId))
                    return kvp.Value;
            }

            return null;
        }

        /// <summary>
        /// get UI lookup by named lookup provider
        /// </summary>
        /// <param name="provider">user interface provider</param>
        /// <returns>user interface lookup corresponding to the provider</returns>
        public Lookup GetUILookup(Lookup.IProvider provider)
        {
            foreach (KeyValuePair<UILookupIdent, Lookup> kvp in m_UIMap)
            {
                // Providers are compared by reference, not by value.
                if (kvp.Key.Provider == provider)
                    return kvp.Value;
            }

            return null;
        }

        /// <summary>
        /// unregister user interface instance by invoke id
        /// </summary>
        /// <param name="invokeId">user interface instance invoke id</param>
        public void UnregisterUILookup(string invokeId)
        {
            // find the right ident
            UILookupIdent uiIdent = null;
            // The key is searched first and removed afterwards, because removing inside the
            // foreach would invalidate the enumerator.
            foreach (UILookupIdent ident in m_UIMap.Keys)
            {
                if (ident.InvokeId.Equals(invokeId))
                {
                    uiIdent = ident;
                    break;
                }
            }

            // remove the found entry
            if (uiIdent != null)
                m_UIMap.Remove(uiIdent);
        }
    }
}
