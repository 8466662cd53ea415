/*
 * Base page for device communication settings. Its constructor pulls logging, transaction, event,
 * authentication, culture, communication-model, device-identity and bus-info services from a
 * lookup, and any service that is not found stays null. When the page is attached to a parent, it
 * refreshes values, clears modified states, and subscribes to parameter-change and after-save
 * events. When it is detached, it unsubscribes. Derived pages supply the behaviour through the
 * three empty virtual hooks.
 */
using System;
using System.Windows.Forms;

using LumenWorks.Framework.IO.Csv;

using log4net;

using Telnelin.LogService;
using Telnelin.Parameter;
using Telnelin.Services;
using Telnelin.ModelDataService;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary;
using Alrotra.RS.Common;

using Telnelin.I18N;
using Telnelin.AuthenticationService;

using Telnelin.RS6045.Telegrams;
using Alrotra.StdProtocol.BusInformation;
using Telnelin.RS6045.DeviceIdentityService;
using Alrotra.Telegrams.RS.Common.Ident;

namespace Telnelin.RS6045UI.Settings
{
    public class DeviceCommunicationTemplateCtrl: DtmAppContent
    {
        protected Lookup m_lookup = null;
        protected ITransactionService m_transService = null;
        protected EventClient m_eventClient = null;
        protected IAuthenticationService m_authService = null;
        protected CultureSwitcher m_cultureSwitcher = null;

        /// <summary>
        /// Model data service picked through ModelServiceSelector with the "Comm" key.
        /// </summary>
        protected IModelDataService m_commService = null;
        protected IDeviceIdentityService<IdentParamsRsl400> m_devIdentService = null;
        private IDeviceIdentityService<IdentParamsRsl200> m_devIdentServiceRsl200 = null;

        protected ILog m_logger = null;
        protected ILeStdBusInfoService m_busInfoService = null;

        /// <summary>
        /// The connected device's identity, null offline: the RSL 400's, or in the Pluto view (which
        /// shows these pages too) the RSL 200's.
        /// </summary>
        protected Alrotra.Telegrams.RS.Common.CIdentParams OnlineIdentParams
        {
            get
            {
                // The RSL 400 service takes precedence: if it exists, the RSL 200 service is never
                // consulted, even while the RSL 400 device is offline.
                if (m_devIdentService != null)
                    return m_devIdentService.DeviceIdentData.IsOnline ? m_devIdentService.DeviceIdentData.IdentParams : null;
                return m_devIdentServiceRsl200 != null && m_devIdentServiceRsl200.DeviceIdentData.IsOnline ? m_devIdentServiceRsl200.DeviceIdentData.IdentParams : null;
            }
        }


        /// <summary>
        /// Being private, this constructor forces derived pages to pass a lookup.
        /// </summary>
        private DeviceCommunicationTemplateCtrl() : base() { }
        public DeviceCommunicationTemplateCtrl(Lookup lookup): base(lookup)
        {
            m_lookup = lookup;

            // A null lookup leaves every service field null, so the event wiring below checks
            // m_eventClient before use.
            if (m_lookup != null)
            {
                var logService = m_lookup.LookFor<ILogService>();
                if(logService != null)
                {
                    // The logger is named after the runtime type, so derived pages log under their
                    // own class name.
                    m_logger = logService.GetLogger(GetType().ToString());
                }

                m_transService = m_lookup.LookFor<ITransactionService>();
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_authService = m_lookup.LookFor<IAuthenticationService>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_commService = ModelServiceSelector.LookFor(m_lookup, "Comm");
                m_devIdentService = m_lookup.LookFor< IDeviceIdentityService<IdentParamsRsl400>> ();
                m_devIdentServiceRsl200 = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl200>>();
                m_busInfoService = m_lookup.LookFor<ILeStdBusInfoService>();
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if (Parent != null)
            {
                // UpdateValues runs before the reset, so modified states are cleared only after
                // values are loaded.
                UpdateValues();
                ResetAllModifedParamStates();

                if (m_eventClient != null)
                {
                    m_eventClient.Comm_ParameterValueChanged += Parameter_ValueChanged;
                    m_eventClient.OnAfterSave += ResetAllModifedParamStates;
                }
            }
            else
            {
                // Detaching removes both handlers so the event client stops calling a page that is
                // no longer shown; attaching twice without a detach in between would subscribe
                // twice.
                if (m_eventClient != null)
                {
                    m_eventClient.Comm_ParameterValueChanged -= Parameter_ValueChanged;
                    m_eventClient.OnAfterSave -= ResetAllModifedParamStates;
                }
            }
        }

        /// <summary>
        /// Called for each changed communication parameter while the page is attached; it does
        /// nothing unless overridden.
        /// </summary>
        protected virtual void Parameter_ValueChanged(IParameter param)
        {
        }

        protected virtual void UpdateValues()
        {
        }

        /// <summary>
        /// Runs on attach and again after every save through OnAfterSave.
        /// </summary>
        protected virtual void ResetAllModifedParamStates()
        {
        }

        /// <summary>
        /// Event handlers are removed only when Parent becomes null, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
