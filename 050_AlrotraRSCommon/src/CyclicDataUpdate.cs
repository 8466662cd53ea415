using System;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

using log4net;

using Telnelin.Services;
using Telnelin.FieldEditor;
using Telnelin.LogService;
using Telnelin.TransactionService;
using Telnelin.AuthenticationService;
using Telnelin.RS6045.TransactionService;

using Ixmerix.UIControlLibrary;

namespace Alrotra.RS.Common
{
    /// <summary>
    /// The class handles the cyclic data requests of the device
    /// </summary>
    public class CyclicDataUpdate
    {
        #region Events

        /// <summary>
        /// Will be fired when the sensor was disconnected and the display has to be reset
        /// </summary>
        public Action ResetDisplay;

        #endregion

        #region Variables and Properties

        protected Lookup m_lookup;
        protected IRS6045TransactionService m_transService;
        protected ILogService m_logService;
        protected ILog m_logger;
        protected EventClient m_eventClient;
        protected FieldAccessProfile m_fieldAccessProfile;
        /// <summary>
        /// Created disabled; ControlDataRequest starts it only while the view is visible and the
        /// device is connected.
        /// </summary>
        private System.Timers.Timer m_updateTimer = new System.Timers.Timer();
        private bool m_isVisible;
        protected StatusArea m_statusArea;

        protected bool m_waitOnCyclicResponse;

        /// <summary>
        /// Returns the connection state
        /// </summary>
        public bool Connected
        {
            get
            {
                // Without a transaction service (no lookup, or the lookup lacked it) the device
                // always counts as disconnected, so polling never starts.
                if (m_transService == null)
                {
                    return false;
                }
                return m_transService.Connected;
            }
        }

        /// <summary>
        /// Returns if the dynamic control is visible
        /// </summary>
        public bool IsVisible
        {
            get { return m_isVisible; }
        }

        #endregion

        //##############################################################################

        #region Constructor

        /// <summary>
        /// The constructor of the cyclic data update
        /// </summary>
        /// <param name="lookup">Instance of the lookup service</param>
        /// <param name="timerInterval">The intervall of the cyclic data requests</param>
        public CyclicDataUpdate(Lookup lookup, double timerInterval)
        {
            m_lookup = lookup;
            // With a null lookup every service reference stays null; the methods check the event
            // client and status area before use, so they are simply skipped.
            if (m_lookup != null)
            {
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                m_logService = m_lookup.LookFor<ILogService>();
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_statusArea = m_lookup.LookFor<StatusArea>();
                
                m_fieldAccessProfile = m_lookup.LookFor<FieldAccessProfile>();
            }

            m_updateTimer.Enabled = false;
            m_updateTimer.Interval = timerInterval;
            // System.Timers.Timer raises Elapsed on a thread pool thread, so RequestDynamicData
            // overrides run off the UI thread.
            m_updateTimer.Elapsed += new ElapsedEventHandler( updateTimer_Elapsed );
        }

        #endregion

        //##############################################################################

        #region Events

        /// <summary>
        /// This event handler is called when the components container is disposed
        /// </summary>
        /// <param name="sender">Object that fires</param>
        /// <param name="e">Event argurments</param>
        public void OnDisposed( object sender, EventArgs e )
        {
            if (m_eventClient != null)
            {
                m_eventClient.ConnectionStateChanged -= new Action<ConnectionStateChangedEventArgs>( OnConnectionStateChanged );
            }
            m_isVisible = false;

            if (m_updateTimer != null)
            {
                if (m_updateTimer.Enabled)
                {
                    m_updateTimer.Stop();
                }
                m_updateTimer.Dispose();
            }
        }


        /// <summary>
        /// This event handler requests the dynamic data cyclically
        /// </summary>
        /// <param name="sender">Object that sends the event</param>
        /// <param name="e">Event arguments</param>
        protected virtual void updateTimer_Elapsed( object sender, ElapsedEventArgs e )
        {
            // Check flag to prevent overflow
            if (m_waitOnCyclicResponse == true)
                return;

            // Set flag and read value
            m_waitOnCyclicResponse = true;
            // The flag is a plain bool, so a tick that arrives before it is set can still overlap;
            // it only skips ticks while a request is already running.
            RequestDynamicData();

            // reset flag
            m_waitOnCyclicResponse = false;
        }

        /// <summary>
        /// This event handler is fired when the parent of the underlying components container has changed.
        /// It will be used to start / stop the timer.
        /// </summary>
        /// <param name="sender">The object that fires</param>
        /// <param name="e">Event argurments</param>
        public virtual void OnParentChanged( object sender, EventArgs e )
        {
            // remove event subscription eventually
            if (m_eventClient != null)
            {
                // Unsubscribing first keeps repeated parent changes from adding the handler twice,
                // since removing a handler that was never added does nothing.
                m_eventClient.ConnectionStateChanged -= new Action<ConnectionStateChangedEventArgs>( OnConnectionStateChanged );
            }

            // check if the hosting control is visible and subscribe the event
            Control control = sender as Control;
            // A control with a parent counts as visible; one removed from its container counts as
            // hidden and stops receiving connection events.
            if ((control != null) && (control.Parent != null))
            {
                m_isVisible = true;

                // add event subscription
                if (m_eventClient != null)
                {
                    m_eventClient.ConnectionStateChanged += new Action<ConnectionStateChangedEventArgs>( OnConnectionStateChanged );
                }
            }
            else
            {
                // not visible
                m_isVisible = false;
            }

            // Runs on every parent change, so hiding the view stops polling and resets the display
            // even while the device stays connected.
            ControlDataRequest();
        }


        /// <summary>
        /// This event handler is fired when the connection state has changed
        /// </summary>
        /// <param name="e">Event argurments</param>
        protected virtual void OnConnectionStateChanged( ConnectionStateChangedEventArgs e )
        {
            // reset flag
            if (e.Connected == true)
            {
                // Clears a flag left set by a request that was still running when the connection
                // dropped; otherwise the next tick would return at once.
                m_waitOnCyclicResponse = false;
            }

            ControlDataRequest();
        }

        #endregion

        //##############################################################################

        #region Activity of Agent

        /// <summary>
        /// Call this method when the ConnectionState or any other change occured.
        /// For example when a control becomes visible or not.
        /// Method is fired by the event-handler OnConnectionStateChanged and OnParentChanged - method.
        /// </summary>
        protected virtual void ControlDataRequest()
        {
            // Both conditions are needed: a connected device in a hidden view, or a visible view
            // with no device, stops polling.
            if ((Connected == true) && (m_isVisible == true))
            {
                // start update timer
                if (m_updateTimer.Enabled == false)
                {
                    m_updateTimer.Start();
                }

                // set status
                if (m_statusArea != null)
                {
                    m_statusArea[eStatusAreaItems.Communication].State = StatusItem.eCommunicationState.connected.ToString();
                }
            }
            else
            {
                // stop update timer
                if (m_updateTimer.Enabled == true)
                {
                    // Every failing check calls CallResetDisplay, even when the timer was already
                    // stopped, so listeners may receive repeated resets.
                    m_updateTimer.Stop();
                }

                // set status
                if (m_statusArea != null)
                {
                    m_statusArea[eStatusAreaItems.Communication].State = StatusItem.eCommunicationState.disconnected.ToString();
                }

                // controls reset display
                CallResetDisplay();
            }
        }

        /// <summary>
        /// Call the function on the derived class to refresh the display in the view
        /// </summary>
        /// <remarks>
        /// Use the private member variable of the controls to request the data, for example:
        /// 
        /// m_ctlAnalogValue.SensorValueChanged( new SensorValueChangedEventArgs( m_lookup.LookFor&lt;TransactionService&gt;().ReadSensorValue() ) );
        /// 
        /// or just use the code snippet dynamicdatacontentupdate
        /// </remarks>
        protected virtual void RequestDynamicData()
        {
        }

        /// <summary>
        /// Calls the reset display delegate
        /// </summary>
        protected virtual void CallResetDisplay()
        {
            // Null-conditional call because ResetDisplay is a public field that may have no
            // subscriber.
            ResetDisplay?.Invoke();
        }

        #endregion
    }
}
