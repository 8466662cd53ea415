/*
 * Extends the RS6045 authentication service so that user-level events also reach the DTM's user
 * interface. A level change is first handled by the base class and then pushed to the UI handler.
 * The end of a level-change operation goes to the UI's IUpdateUI when a UI lookup is set;
 * otherwise the base class handles it.
 */
using Telnelin.FDT.DTMCommon;
using Telnelin.RS6045.AuthenticationService;
using Telnelin.Services;
using Interop.dtmMANAGERSatellite_01;
using Telnelin.AuthenticationService;

namespace Telnelin.FDT.RS6045DTM.Authentication
{
    public class DtmAuthenticationService : RS6045AuthenticationService
    {
        /// <summary>
        /// Stays null when none is given, and then level changes reach only the base class.
        /// </summary>
        private UILookupHandler m_uiLookupHandler = null;

        public DtmAuthenticationService(string baseDir, UILookupHandler uiLookupHandler, Lookup blLookup, eUserLevel userLevel)
            : base(baseDir, blLookup, userLevel)
        {
            m_uiLookupHandler = uiLookupHandler;
        }

        public DtmAuthenticationService(string baseDir, UILookupHandler uiLookupHandler, Lookup blLookup)
            : base(baseDir, blLookup)
        {
            m_uiLookupHandler = uiLookupHandler;
        }

        protected override void FireUserLevelChanged(UserLevelChangedEventArgs e)
        {
            base.FireUserLevelChanged(e);
            if (m_uiLookupHandler == null)
                return;

            m_uiLookupHandler.UpdateUI(
                (int)UIUpdateHelper.eUIUpdateOption.UL_CHANGED, e);
        }

        protected override void PerformULChangeFinishedCB(eULChangeResult result)
        {
            if (m_uiLookup != null)
            {
                IUpdateUI uiUpdater = m_uiLookup.LookFor<IUpdateUI>();
                if (uiUpdater != null)
                {
                    FinishedULChangeObject data = new FinishedULChangeObject(result, m_ulChangeFinishedCB);
                    uiUpdater.UpdateUI((int)UIUpdateHelper.eUIUpdateOption.UL_CHANGE_FINISHED, data);
                }
                // Cleared after one use, whether or not an updater was found, so a later finish
                // falls through to the base handling.
                m_uiLookup = null;
            }
            else
            {
                base.PerformULChangeFinishedCB(result);
            }
        }
    }
}
