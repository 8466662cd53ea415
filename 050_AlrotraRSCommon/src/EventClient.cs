using System;
using System.Linq;

using Telnelin.Parameter;
using Telnelin.TransactionService;
using Telnelin.AuthenticationService;

namespace Alrotra.RS.Common
{
    /// <summary>
    /// This class contains the event interface of the referred services of the Lookup instance. The object will be registered by the main application to the Lookup instance.
    /// </summary>
    public class EventClient
    {
        /// <summary>
        /// Event handler will be fired when the parameter manager has changed the user level
        /// </summary>
        public event Action<eUserLevel, string> UserLevelChanged;

        /// <summary>
        /// Event handler will be fired when the communication state has changed
        /// </summary>
        public event Action<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        /// <summary>
        /// Event handler will be fired when the display options has changed
        /// </summary>
        public event Action EditorDisplayOptionsChanged;

        /// <summary>
        /// Event handler will be fired when the parameter manager has changed the device ident data
        /// </summary>
        public event Action<Object> DeviceIdentDataChanged;

        /// <summary>
        /// Event handler will be fired when any parameter setting has been saved
        /// </summary>
        public event Action OnAfterSave;

        /// <summary>
        /// Event handler will be fired when the bus parameters has changed
        /// </summary>
        public event Action BusInformationChanged;


        //##############################################################################

        /// <summary>
        /// Notify subscribers that the event property of the parameter manager has changed
        /// </summary>
        public void FireUserLevelChanged( UserLevelChangedEventArgs e )
        {
            // Each Fire method checks for null before raising, so a notification with no
            // subscribers does nothing.
            if (UserLevelChanged != null)
            {
                // Unpacks the event args into level and text, so subscribers never see the args
                // object.
                UserLevelChanged( e.UserLevel, e.UserLevelTxt );
            }
        }

        /// <summary>
        /// Notify subscribers that the event property of the parameter manager has changed
        /// </summary>
        public void FireConnectionStateChanged( ConnectionStateChangedEventArgs e )
        {
            if (ConnectionStateChanged != null)
            {
                // Handlers run one after another on the caller's thread; an exception in one stops
                // the handlers after it and reaches the caller.
                ConnectionStateChanged( e );
            }
        }

        /// <summary>
        /// Notify subscribers that the event property of the parameter manager has changed
        /// </summary>
        public void FireEditorDisplayOptionsChanged()
        {
            if (EditorDisplayOptionsChanged != null)
            {
                // Takes no arguments; subscribers must read the new display options themselves.
                EditorDisplayOptionsChanged();
            }
        }

        /// <summary>
        /// Notify subscribers that the event property of the parameter manager has changed
        /// </summary>
        public void FireDeviceIdentDataChanged( Object obj )
        {
            if (DeviceIdentDataChanged != null)
            {
                // The payload is passed through untyped; subscribers must know the type the caller
                // sends.
                DeviceIdentDataChanged( obj );
            }
        }

        /// <summary>
        /// Notify subscribers that the event property of the parameter manager has changed
        /// </summary>
        public void FireAfterSave()
        {
            if (OnAfterSave != null)
            {
                // Raised after a save; the event carries no information about what was saved.
                OnAfterSave();
            }
        }

        /// <summary>
        /// Notify subscribers that the bus parameters have been changed
        /// </summary>
        public void FireBusInformationChanged()
        {
            if (BusInformationChanged != null)
            {
                // No payload; subscribers read the bus parameters again themselves.
                BusInformationChanged();
            }
        }


        //##############################################################################

        #region Configuration Container

        /// <summary>
        /// Event handler will be fired when the configuration container has changed
        /// </summary>
        public event Action<IParameterContainer> Config_ContentChanged;

        /// <summary>
        /// Event handler will be fired when the configuration container has changed
        /// </summary>
        public event Action<ChecksumChangedArgs> Config_ChecksumChanged;

        /// <summary>
        /// Event handler will be fired when any configuration parameter value has changed
        /// </summary>
        public event Action<IParameter> Config_ParameterValueChanged;

        /// <summary>
        /// Notify subscribers that the event property of the configuration container has changed
        /// </summary>
        public void FireConfigContentChanged( IParameterContainer paramContainer )
        {
            if (Config_ContentChanged != null)
            {
                // Passes the whole container so a subscriber can reload everything at once.
                Config_ContentChanged( paramContainer );
            }
        }


        /// <summary>
        /// Notify subscribers that the checksum of the configuration has changed
        /// </summary>
        public void FireConfigChecksumChanged( ChecksumChangedArgs args )
        {
            if (Config_ChecksumChanged != null)
            {
                // Passes the args object unchanged to every subscriber.
                Config_ChecksumChanged( args );
            }
        }

        /// <summary>
        /// Notify subscribers that the configuration parameter value has changed
        /// </summary>
        public void FireConfigParamValueChanged( IParameter param )
        {
            if (Config_ParameterValueChanged != null)
            {
                // Per-parameter notification, unlike FireConfigContentChanged, which covers the
                // whole container.
                Config_ParameterValueChanged( param );
            }
        }

        #endregion

        //##############################################################################

        #region Miscellaneous Container

        /// <summary>
        /// Event handler will be fired when the misc container has changed
        /// </summary>
        public event Action<IParameterContainer> Misc_ContentChanged;

        /// <summary>
        /// Event handler will be fired when any misc parameter value has changed
        /// </summary>
        public event Action<IParameter> Misc_ParameterValueChanged;

        /// <summary>
        /// Notify subscribers that the event property of the configuration container has changed
        /// </summary>
        public void FireMiscContentChanged( IParameterContainer paramContainer )
        {
            if (Misc_ContentChanged != null)
            {
                // Same pattern as the configuration container, but for the misc container's own
                // subscribers.
                Misc_ContentChanged( paramContainer );
            }
        }

        /// <summary>
        /// Notify subscribers that the misc parameter value has changed
        /// </summary>
        public void FireMiscParamValueChanged( IParameter param )
        {
            if (Misc_ParameterValueChanged != null)
            {
                // Only Misc_ParameterValueChanged subscribers are told; configuration subscribers
                // are not.
                Misc_ParameterValueChanged( param );
            }
        }

        #endregion

        //##############################################################################

        #region Communication Container

        /// <summary>
        /// Event handler will be fired when the communication container has changed
        /// </summary>
        public event Action<IParameterContainer> Comm_ContentChanged;

        /// <summary>
        /// Event handler will be fired when any communication parameter value has changed
        /// </summary>
        public event Action<IParameter> Comm_ParameterValueChanged;

        /// <summary>
        /// Notify subscribers that the event property of the communication container has changed
        /// </summary>
        public void FireCommContentChanged( IParameterContainer paramContainer )
        {
            if (Comm_ContentChanged != null)
            {
                // Comm_ subscribers are separate from the PnComm_ ones; each container's events
                // fire independently.
                Comm_ContentChanged( paramContainer );
            }
        }

        /// <summary>
        /// Notify subscribers that the communication parameter value has changed
        /// </summary>
        public void FireCommParamValueChanged( IParameter param )
        {
            if (Comm_ParameterValueChanged != null)
            {
                // Sends a single communication parameter change to its subscribers.
                Comm_ParameterValueChanged( param );
            }
        }

        #endregion

        //##############################################################################

        #region Network Configuration (ProfiNET) Container

        /// <summary>
        /// Event handler will be fired when the profienet communication container has changed
        /// </summary>
        public event Action<IParameterContainer> PnComm_ContentChanged;

        /// <summary>
        /// Event handler will be fired when any profienet communication parameter value has changed
        /// </summary>
        public event Action<IParameter> PnComm_ParameterValueChanged;

        /// <summary>
        /// Notify subscribers that the event property of the profienet communication container has changed
        /// </summary>
        public void FirePnCommContentChanged( IParameterContainer paramContainer )
        {
            if (PnComm_ContentChanged != null)
            {
                // Raised for the ProfiNET communication container only.
                PnComm_ContentChanged( paramContainer );
            }
        }

        /// <summary>
        /// Notify subscribers that the profienet communication parameter value has changed
        /// </summary>
        public void FirePnCommParamValueChanged( IParameter param )
        {
            if (PnComm_ParameterValueChanged != null)
            {
                // Single-parameter notification for the ProfiNET communication container.
                PnComm_ParameterValueChanged( param );
            }
        }

        #endregion

        //##############################################################################

        #region Identification Container

        /// <summary>
        /// Event handler will be fired when the profinet identification container has changed
        /// </summary>
        public event Action<IParameterContainer> PnIm_ContentChanged;

        /// <summary>
        /// Event handler will be fired when any profinet identification parameter value has changed
        /// </summary>
        public event Action<IParameter> PnIm_ParameterValueChanged;

        /// <summary>
        /// Notify subscribers that the event property of the profinet identification container has changed
        /// </summary>
        public void FirePnImContentChanged( IParameterContainer paramContainer )
        {
            if (PnIm_ContentChanged != null)
            {
                // Raised for the identification container only.
                PnIm_ContentChanged( paramContainer );
            }
        }

        /// <summary>
        /// Notify subscribers that the profinet identification parameter value has changed
        /// </summary>
        public void FirePnImParamValueChanged( IParameter param )
        {
            if (PnIm_ParameterValueChanged != null)
            {
                // Single-parameter notification for the identification container.
                PnIm_ParameterValueChanged( param );
            }
        }

        #endregion
    }
}
