// Same class as 108's (Pluto UI) first-commit CyclicDataUpdateCtrl.cs, which the RS6045 pages derive from too; copied into RS6045UI's namespace.
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Timers;

using ICSharpCode.SharpZipLib.Zip;

using Ixmerix.UIControlLibrary;

using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.Common;
using Telnelin.Documentation;
using Telnelin.UIControlLibrary;
using Telnelin.ModelDataService;
using Telnelin.AuthenticationService;
using Telnelin.TransactionService;
using Telnelin.RS6045.TransactionService;
using Telnelin.RS6045.FieldEditor;
using Alrotra.RS.Common;


namespace Telnelin.RS6045UI.Process
{
    /// <summary>
    /// Control dient als Basisklasse für alle UserControls von dialogen, die zyklusgesteuert und nach Bedarf von Daten aus einem
    /// Sicherheitssensor Daten empfing und anzeiget.
    /// </summary>
    [TypeDescriptionProvider(typeof(AbstractCommunicatorProvider))]
    public abstract class CyclicDataUpdateCtrl : DtmAppContent
    {
        #region member data
        /// <summary>
        /// All three services may stay null when no lookup is passed. Every use below checks for
        /// null first.
        /// </summary>
        protected Lookup m_lookup;
        protected EventClient m_eventClient;
        protected IRS6045TransactionService m_transService;
        private Ixmerix.UIControlLibrary.StatusArea m_statusArea;
        #endregion

        #region auto properties

        /// <summary>
        /// Derived classes supply the designer components container. The constructor reads it
        /// before the derived constructor runs, so it creates a container when none exists.
        /// </summary>
        protected abstract System.ComponentModel.IContainer Components { get; set; }
        /// <summary>
        /// A missing transaction service reads as not connected.
        /// </summary>
        protected bool Connected
        {
            get
            {
                if (m_transService == null)
                    return false;
                else
                    return m_transService.Connected;
            }
        }
        /// <summary>
        /// This is a System.Timers.Timer, so Elapsed is raised on a thread pool thread, not the UI
        /// thread. RequestDynamicData implementations must not touch controls directly.
        /// </summary>
        private System.Timers.Timer m_updateTimer = new System.Timers.Timer();
        #endregion


        /// <param name="lookup">The lookup.</param>
        public CyclicDataUpdateCtrl(Lookup lookup, double timerInterval): base(lookup)
        {
            this.m_lookup = lookup;
            if(m_lookup != null)
            {
                this.m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                this.m_eventClient = m_lookup.LookFor<EventClient>();
                this.m_statusArea = m_lookup.LookFor<Ixmerix.UIControlLibrary.StatusArea>();
            }

            if (Components == null)
                this.Components = new System.ComponentModel.Container();
            // Registered so that disposing the container stops the timer through OnDispose.
            Components.Add(new Disposer(this.OnDispose));

            // Timer
            m_updateTimer.Enabled = false;
            // Interval is in milliseconds. The timer stays disabled until ControlDataRequest
            // starts it.
            m_updateTimer.Interval = timerInterval;
            m_updateTimer.Elapsed += new ElapsedEventHandler(updateTimer_Elapsed);

        }


        #region IDtmInteractionControlled members

        private void OnDispose(bool disposing)
        {
            // Timer ggfs. stoppen
            if ((m_updateTimer != null) && (m_updateTimer.Enabled))
                m_updateTimer.Stop();
        }


        /// <summary>
        /// Zyklus-Aktualisierung der Daten
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void updateTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            RequestDynamicData();
        }


        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.ParentChanged"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnParentChanged(EventArgs e)
        {
            if (m_eventClient != null)
            {
                // Unsubscribe first so that repeated parent changes never leave duplicate handlers
                // attached.
                m_eventClient.ConnectionStateChanged -= this.OnConnectionStateChanged;
            }

            // Having a parent means the control is active. Losing it deactivates polling.
            if (this.Parent != null)
            {

                // Die Aktionen ausblenden
                if (m_parentAppPanel != null)
                {
                    m_parentAppPanel.ActionArea.Hide();
                }

                // Client laut muss laut sein ...
                if (m_eventClient != null)
                {
                    m_eventClient.ConnectionStateChanged += this.OnConnectionStateChanged;
                }

                // Starts polling right away if already connected, without waiting for a connection
                // event.
                ControlDataRequest();

            }
            else
            {
                //Bei Deaktivierung muss der Timer gestoppt werden
                if (m_updateTimer.Enabled)
                    m_updateTimer.Stop();
                if (m_statusArea != null)
                {
                    m_statusArea[eStatusAreaItems.CommunicationState].State = StatusItem.eCommunicationState.notOK.ToString();
                }
            }

            // The base event is raised only after subscription and timer state are settled.
            base.OnParentChanged(e);
        }


        protected void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            ControlDataRequest();
        }


        /// <summary>
        /// Steuerung des CyclicDataUpdate
        /// </summary>
        protected virtual void ControlDataRequest()
        {
            // wir müssen verbunden sein und wir müssen selbst aktiv sein!
            if ((this.Connected) && (this.Parent != null))
            {
                // Data is fetched once immediately, because the timer's first tick only arrives
                // after one full interval. The guard stops reconnect events from restarting the
                // timer or triggering extra fetches.
                if (!m_updateTimer.Enabled)
                {
                    RequestDynamicData();
                    // Timer starten NUR WENN ERFORDERLICH
                    m_updateTimer.Start();
                }
                if (m_statusArea != null)
                {
                    m_statusArea[eStatusAreaItems.CommunicationState].State = StatusItem.eCommunicationState.OK.ToString();
                }
            }
            else
            {
                // Timer stoppen
                if (m_updateTimer.Enabled)
                    m_updateTimer.Stop();
                if (m_statusArea != null)
                {
                    m_statusArea[eStatusAreaItems.CommunicationState].State = StatusItem.eCommunicationState.notOK.ToString();
                }

                // When disconnected or inactive, derived controls must clear any stale values they
                // are showing.
                ResetDisplay();
            }
        }
        #endregion

        /// <summary>
        /// In dieser Methode fordert jeder Control oder Dialog gezielt die benötigten Daten Lesen an.
        /// </summary>
        protected abstract void RequestDynamicData();
        protected abstract void ResetDisplay();


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }


    }
}
