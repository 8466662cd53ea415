/*
 * Extends the ELC authentication service so that user-level events also reach the DTM user
 * interface. Level changes are forwarded to the UI lookup handler after the base event fires. A
 * finished level change is routed through an IUpdateUI service when a UI lookup is set, and
 * otherwise goes to the base handling.
 */
using Interop.dtmMANAGERSatellite_01;
using Telnelin.AuthenticationService;
using Telnelin.FDT.DTMCommon;
using Telnelin.Services;
using Ixmerix.ELC.AuthenticationService;

namespace Alrotra.FDT.CR1xxDTM.Authentication
{
	public class DtmAuthenticationService : ELCAuthenticationService
	{
		private UILookupHandler m_uiLookupHandler;

		/// <inheritdoc />
		public DtmAuthenticationService(string baseDir, UILookupHandler uiLookupHandler, Lookup blLookup, eUserLevel userLevel)
			: base(baseDir, blLookup, userLevel)
		{
			m_uiLookupHandler = uiLookupHandler;
		}

		/// <inheritdoc />
		public DtmAuthenticationService(string baseDir, UILookupHandler uiLookupHandler, Lookup blLookup)
			: base(baseDir, blLookup)
		{
			m_uiLookupHandler = uiLookupHandler;
		}

		/// <inheritdoc />
		protected override void FireUserLevelChanged(UserLevelChangedEventArgs e)
		{
			base.FireUserLevelChanged(e);
			// Without a UI handler, only the base event is raised.
			if (m_uiLookupHandler == null) return;
			m_uiLookupHandler.UpdateUI((int) eUIRequest.uirInformDTMsOnUserLevelChange, e);
		}

		/// <inheritdoc />
		protected override void PerformULChangeFinishedCB(eULChangeResult result)
		{
			// The inherited UI lookup is cleared after one use. Later changes fall back to the
			// base path unless it is set again. If no IUpdateUI is found, the result is dropped
			// and the base path is not run either.
			if (m_uiLookup != null)
			{
				var uiUpdater = m_uiLookup.LookFor<IUpdateUI>();
				if (uiUpdater != null)
				{
					// The original callback travels with the result, so the UI side can complete
					// it.
					var finishedChange = new FinishedULChangeObject(result, m_ulChangeFinishedCB);
					uiUpdater.UpdateUI((int) eUIRequest.uirULChangedFinished, finishedChange);
				}
				m_uiLookup = null;
				return;
			}
			base.PerformULChangeFinishedCB(result);
		}
	}
}
