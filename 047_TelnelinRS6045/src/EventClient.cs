/*
 * Acts as an in-process event hub: each event is paired with a Fire method that invokes it only
 * when it has subscribers, so publishers never need to check for listeners. Events cover
 * user-level changes, connection state, editor display options, device identity data, after-save
 * and bus information. The Config, Misc, Comm, PnComm and PnIm groups each add a whole-container
 * change plus a single-parameter value change. Invocation is synchronous on the caller's thread
 * and handlers run in subscription order. An exception in one handler stops the remaining handlers
 * and propagates to the Fire caller.
 */
using System;
using Telnelin.AuthenticationService;
using Telnelin.Parameter;
using Telnelin.TransactionService;

namespace Telnelin.RS6045
{
    public class EventClient
    {
        #region Life time
        public EventClient()
        {
        }
        #endregion

        #region Group itself
        /// <summary>
        /// Handlers receive the level and its display text as two separate arguments rather than
        /// the event-args object.
        /// </summary>
        public event Action<eUserLevel, string> UserLevelChanged;
        public void FireUserLevelChanged(UserLevelChangedEventArgs e)
        {
            if (null != UserLevelChanged)
            {
                // Unpacks UserLevel and UserLevelTxt from the args, so with subscribers attached a
                // null e throws NullReferenceException here.
                UserLevelChanged(e.UserLevel, e.UserLevelTxt);
            }
        }

        /// <summary>
        /// Raised with the args object unchanged, so handlers read the connection flag from it
        /// themselves.
        /// </summary>
        public event Action<ConnectionStateChangedEventArgs> ConnectionStateChanged;
        public void FireConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            if (null != ConnectionStateChanged)
            {
                ConnectionStateChanged(e);
            }
        }

        #endregion

        #region EditorDisplayOptionsChanged
        public event Action EditorDisplayOptionsChanged;
        public void FireEditorDisplayOptionsChanged()
        {
            if (null != EditorDisplayOptionsChanged)
            {
                EditorDisplayOptionsChanged();
            }
        }
        #endregion

        #region DeviceIdentDataChanged
        /// <summary>
        /// Carries an untyped payload; handlers must cast it to whatever type the publisher passes.
        /// </summary>
        public event Action<object> DeviceIdentDataChanged;
        public void FireDeviceIdentDataChanged(object obj)
        {
            if (null != DeviceIdentDataChanged)
            {
                DeviceIdentDataChanged(obj);
            }
        }
        #endregion

        #region CommBusDataChanged
        /// <summary>
        /// Parameterless notification; FireAfterSave passes no data, so handlers must fetch what
        /// they need.
        /// </summary>
        public event Action OnAfterSave;
        public void FireAfterSave()
        {
            if (null != OnAfterSave)
            {
                OnAfterSave();
            }
        }

        #endregion

        #region BusInformationChanged
        public event Action BusInformationChanged;
        public void FireBusInformationChanged()
        {
            if (null != BusInformationChanged)
            {
                BusInformationChanged();
            }
        }

        #endregion

        #region Configuration
        /// <summary>
        /// Forwards the checksum args exactly as given by the publisher.
        /// </summary>
        public event Action<ChecksumChangedArgs> Config_ChecksumChanged;
        public void FireConfigChecksumChanged(ChecksumChangedArgs args)
        {
            if (null != Config_ChecksumChanged)
            {
                Config_ChecksumChanged(args);
            }
        }

        /// <summary>
        /// ContentChanged events carry the whole parameter container, while ParameterValueChanged
        /// events carry a single parameter; the same pair pattern repeats for Misc, Comm, PnComm
        /// and PnIm below.
        /// </summary>
        public event Action<IParameterContainer> Config_ContentChanged;
        public void FireConfigContentChanged(IParameterContainer paramContainer)
        {
            if (null != Config_ContentChanged)
            {
                Config_ContentChanged(paramContainer);
            }
        }

        public event Action<IParameter> Config_ParameterValueChanged;
        public void FireConfigParamValueChanged(IParameter param)
        {
            if (null != Config_ParameterValueChanged)
            {
                Config_ParameterValueChanged(param);
            }
        }
        #endregion

        #region Misc
        public event Action<IParameterContainer> Misc_ContentChanged;
        public void FireMiscContentChanged(IParameterContainer paramContainer)
        {
            if (null != Misc_ContentChanged)
            {
                Misc_ContentChanged(paramContainer);
            }
        }

        public event Action<IParameter> Misc_ParameterValueChanged;
        public void FireMiscParamValueChanged(IParameter param)
        {
            if (null != Misc_ParameterValueChanged)
            {
                Misc_ParameterValueChanged(param);
            }
        }
        #endregion

        #region Comm
        public event Action<IParameterContainer> Comm_ContentChanged;
        public void FireCommContentChanged(IParameterContainer paramContainer)
        {
            if (null != Comm_ContentChanged)
            {
                Comm_ContentChanged(paramContainer);
            }
        }

        public event Action<IParameter> Comm_ParameterValueChanged;
        public void FireCommParamValueChanged(IParameter param)
        {
            if (null != Comm_ParameterValueChanged)
            {
                Comm_ParameterValueChanged(param);
            }
        }
        #endregion

        #region PnComm
        public event Action<IParameterContainer> PnComm_ContentChanged;
        public void FirePnCommContentChanged(IParameterContainer paramContainer)
        {
            if (null != PnComm_ContentChanged)
            {
                PnComm_ContentChanged(paramContainer);
            }
        }

        public event Action<IParameter> PnComm_ParameterValueChanged;
        public void FirePnCommParamValueChanged(IParameter param)
        {
            if (null != PnComm_ParameterValueChanged)
            {
                PnComm_ParameterValueChanged(param);
            }
        }

        #endregion

        #region PnIm
        public event Action<IParameterContainer> PnIm_ContentChanged;
        public void FirePnImContentChanged(IParameterContainer paramContainer)
        {
            if (null != PnIm_ContentChanged)
            {
                PnIm_ContentChanged(paramContainer);
            }
        }

        public event Action<IParameter> PnIm_ParameterValueChanged;
        public void FirePnImParamValueChanged(IParameter param)
        {
            if (null != PnIm_ParameterValueChanged)
            {
                PnIm_ParameterValueChanged(param);
            }
        }
        #endregion
    }
}
