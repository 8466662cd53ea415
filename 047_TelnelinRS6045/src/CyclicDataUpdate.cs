/*
 * Drives periodic data polling for a UI control: a timer repeatedly calls the overridable
 * RequestDynamicData hook, but only while the transaction service reports a connection and the
 * owning control has a parent. OnParentChanged and connection-state events both lead to
 * ControlDataRequest, which starts or stops the timer and sets the status-area communication item
 * to Online or Offline. When polling stops, it also raises ResetDisplay. Callers hook
 * OnParentChanged and OnDisposed to the control's events, and the services come from the Lookup
 * passed to the constructor.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using Telnelin.LogService;
using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Telnelin.TransactionService;
using Ixmerix.UIControlLibrary;
using EventClient = Alrotra.RS.Common.EventClient;

namespace Telnelin.RS6045
{
    public class CyclicDataUpdate
    {
        /// <summary>
        /// Raised through CallResetDisplay whenever ControlDataRequest finds the link down or the
        /// control detached, so subscribers can clear stale values.
        /// </summary>
        public Action ResetDisplay;
        protected Lookup m_lookup = null;
        protected Telnelin.FieldEditor.FieldAccessProfile m_fieldAccessProfile = null;
        protected IRS6045TransactionService m_transService = null;
        protected ILogService m_logService = null;
        protected log4net.ILog m_logger = null;
        protected EventClient m_eventClient = null;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread unless a SynchronizingObject
        /// is set, so RequestDynamicData overrides run off the UI thread.
        /// </summary>
        private System.Timers.Timer m_updateTimer = new System.Timers.Timer();

        private bool m_isVisible = false;
        protected StatusArea m_statusArea = null;
        protected string m_invokeId;

        protected object m_lockWaitOnCyclicResponse = new object();
        protected bool m_waitOnCyclicResponse = false;
        protected bool m_timerElapsed = false;


        public CyclicDataUpdate(Lookup lookup, double timerInterval)
        {
            m_lookup = lookup;

            // With a null lookup every service stays null, so Connected is false and the timer can
            // never start.
            if (m_lookup != null)
            {
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                m_logService = m_lookup.LookFor<ILogService>();
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_statusArea = m_lookup.LookFor<StatusArea>();
                m_fieldAccessProfile = m_lookup.LookFor<Telnelin.FieldEditor.FieldAccessProfile>();
            }

            // The timer is created stopped and only ControlDataRequest starts it; AutoReset keeps
            // its default of true, so once started it fires every interval until stopped.
            m_updateTimer.Enabled = false;
            m_updateTimer.Interval = timerInterval;
            m_updateTimer.Elapsed += new ElapsedEventHandler(updateTimer_Elapsed);
        }

        public void OnDisposed(object sender, EventArgs e)
        {
            if (m_eventClient != null)
            {
                // Detaches before the timer is disposed so a later connection change does not
                // reach ControlDataRequest through this instance.
                m_eventClient.ConnectionStateChanged -= OnConnectionStateChanged;
            }
            m_isVisible = false;

            if (m_updateTimer != null && m_updateTimer.Enabled)
            {
                m_updateTimer.Stop();
            }
            if (m_updateTimer != null)
            {
                m_updateTimer.Dispose();
            }
        }

        protected virtual void updateTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            RequestDynamicData();
        }

        public virtual void OnParentChanged(object sender, EventArgs e)
        {
            if (m_eventClient != null)
            {
                // Unsubscribing before subscribing keeps exactly one handler attached even when
                // the parent changes several times.
                m_eventClient.ConnectionStateChanged -= OnConnectionStateChanged;
            }

            Control s = sender as Control;
            // A control with a parent counts as visible; removing it from its parent sets
            // visibility false, which stops polling in ControlDataRequest.
            if (s != null && s.Parent != null)
            {
                m_isVisible = true;
                if (m_eventClient != null)
                {
                    m_eventClient.ConnectionStateChanged += OnConnectionStateChanged;
                }
            }
            else
            {
                m_isVisible = false;
            }

            ControlDataRequest();
        }

        protected virtual void OnConnectionStateChanged(Telnelin.TransactionService.ConnectionStateChangedEventArgs e)
        {
            // A wait flag left from before the link dropped is cleared on reconnect; the timer
            // state is then re-evaluated for both connect and disconnect.
            if (e.Connected)
            {
                m_waitOnCyclicResponse = false;
            }
            ControlDataRequest();
        }

        public bool Connected
        {
            get
            {
                if (m_transService == null)
                {
                    return false;
                }

                return m_transService.Connected;
            }
        }

        public bool IsVisible
        {
            get
            {
                return m_isVisible;
            }
        }

        protected virtual void ControlDataRequest()
        {
            // Example: connected and visible starts the timer and shows Online; a disconnect or
            // detach stops it, shows Offline and resets the display. The Enabled checks make
            // repeated calls harmless.
            if (Connected && m_isVisible)
            {
                if (!m_updateTimer.Enabled)
                {
                    m_updateTimer.Start();
                }

                if (m_statusArea != null)
                {
                    m_statusArea[eStatusAreaItems.CommState].State = StatusItem.eCommunicationState.Online.ToString();
                }
            }
            else
            {
                if (m_updateTimer.Enabled)
                {
                    m_updateTimer.Stop();
                }

                if (m_statusArea != null)
                {
                    m_statusArea[eStatusAreaItems.CommState].State = StatusItem.eCommunicationState.Offline.ToString();
                }

                CallResetDisplay();
            }
        }

        /// <summary>
        /// Empty hook called on every timer tick; derived classes place the actual data request
        /// here.
        /// </summary>
        protected virtual void RequestDynamicData()
        {

        }

        protected virtual void CallResetDisplay()
        {
            if (ResetDisplay != null)
            {
                ResetDisplay();
            }
        }
    }
}
