/*
 * Connects to one code reader over USB or a serial port and turns the device's callbacks into
 * ITransport events. Connect clones the given settings, opens the device and subscribes to its
 * data and image callbacks. SendData forwards UTF-8 commands and, on serial links, remembers a
 * pending reconfigure action. The next reply decides whether that action succeeded; if so, the
 * cloned settings are updated, written to the device and announced through OnConnectDataChanged.
 * Disconnect sets a flag that the image callback reads, then releases the device.
 */
using System;
using System.IO.Ports;
using System.Text;
using Alrotra.Com.DCR40;
using Telnelin.DriverInterface;
using Telnelin.LogService;
using Telnelin.Services;
using log4net;
using Wrapper.CodeUtil2;

namespace Alrotra.CodeInterface
{
    public class CodeTransport : ITransport
    {
        private CodeService _codeService;
        private CodeDevice _device;
        private Lookup _lookup;
        private ILog _log;
        /// <summary>
        /// Set by Disconnect and cleared by Connect; the image upload callback returns -1 while it
        /// is set.
        /// </summary>
        private bool _diconnectRequest;
        private CodeConnectData _codeConnectData;
        /// <summary>
        /// Pending reconfigure command from the last serial SendData, consumed by the next received
        /// reply.
        /// </summary>
        private ReconfigureAction _reconfigure;

        public event Action<CodeConnectData, string> OnConnectDataChanged;

        public CodeTransport(Lookup lookup)
        {
            _lookup = lookup;
            if (_lookup != null)
            {
                _log = _lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                _codeService = _lookup.LookFor<CodeService>();
            }
        }

        public void Dispose()
        {
            if (_device != null)
            {
                _device.Dispose();
            }
        }

        public bool Connected
        {
            get
            {
                if (_device == null) return false;
                return _device.ConnectionStatus == ConnectionStatus.Connected;
            }
        }

        /// <summary>
        /// A connect data object of the wrong type throws to the caller, but open failures and a
        /// missing device are caught and reported through OnConnect with the exception.
        /// </summary>
        public void Connect(ConnectData connectData, uint timeout)
        {
            _diconnectRequest = false;
            var codeConnectData = connectData as CodeConnectData;
            if (codeConnectData == null)
            {
                throw new InvalidOperationException();
            }
            // Working on a copy keeps reconfigure updates from changing the caller's object, and
            // keeps the caller's later edits from affecting this connection.
            _codeConnectData = codeConnectData.Clone() as CodeConnectData;
            if (_codeConnectData == null)
            {
                throw new InvalidOperationException();
            }

            try
            {
                String connectAddress = string.Empty;
                if (_codeConnectData.InterfaceType == "Usb")
                {
                    // Picks the first device whose OEM device type equals DevicePath; with no
                    // match, connectAddress stays empty and the check below throws.
                    foreach (var codeDevice in _codeService.GetCodeDevices())
                    {
                        var oemDevice = OemDeviceMap.GetDeviceByIdPrefix(codeDevice.Connector);
                        if (oemDevice != null && oemDevice.DeviceType.Equals(_codeConnectData.DevicePath))
                        {
                            connectAddress = _codeConnectData.DevicePath;
                            _device = _codeService.CreateDevice(codeDevice.DeviceHandle);
                            _device.OpenDevice();
                            break;
                        }
                    }
                }
                else if (_codeConnectData.InterfaceType == "Serial")
                {
                    connectAddress = _codeConnectData.PortName;
                    _device = _codeService.CreateDevice(connectAddress);
                    _device.OpenDevice();
                    // Settings are written only when they differ from what the device already
                    // reports.
                    if (!_device.GetCommSettings().Equals(_codeConnectData.Xml))
                    {
                        _device.SetCommSettings(_codeConnectData.Xml);
                    }
                }

                // An empty address covers both a USB search with no match and an InterfaceType
                // that is neither Usb nor Serial.
                if (string.IsNullOrEmpty(connectAddress) || _device == null)
                {
                    throw new Exception(String.Format("No interface for device \'{0}\' found.", connectAddress));
                }

                // Handlers are attached only after a successful open, so a failed connect receives
                // no callbacks.
                _device.OnReceiveData += _device_OnReceiveData;
                _device.OnImageUpload += _device_OnImageUpload;

                FireOnConnect(new ConnectEventArgs { Address = _codeConnectData.PortName });
            }
            catch (Exception ex)
            {
                FireOnConnect(new ConnectEventArgs(ex));
            }
        }

        public event EventHandler<ConnectEventArgs> OnConnect;

        public event EventHandler<DataSendEventArgs> OnDataSend;

        public event EventHandler<DataReceivedEventArgs> OnDataReceived;

        public event EventHandler<EventArgs> OnDisconnect;
        
        public event EventHandler<EventArgs> OnReportDetail;

        /// <summary>
        /// Wraps the UTF-8 decoded header and the image bytes in a ResponseData and passes its
        /// serialized form on as received data. The return value goes back to the device callback:
        /// 0 normally, and -1 once Disconnect has been requested.
        /// </summary>
        int _device_OnImageUpload(object sender, ImageUploadHandlerArgs args)
        {
            var responseData = new ResponseData
            {
                ResponseSource = ResponseSource.ImageUpload,
                Data = args.Header != null ? Encoding.UTF8.GetString(args.Header) : null,
                Progress = args.Progress,
                RawData = args.Image
            };
            
            var b = responseData.Serialize();
            
            FireOnDataReceived(new DataReceivedEventArgs(b, b.Length));

            if (_diconnectRequest)
            {
                return -1;
            }
            return 0;
        }

        private void _device_OnReceiveData(object sender, ReceiveDataHandlerArgs args)
        {
            var responseData = new ResponseData
            {
                ResponseSource = ResponseSource.ReceiveData,
                DataType = args.DataType,
                Data = args.Data
            };
            
            var b = responseData.Serialize();

            string connectDataId = null;

            // A pending action is checked against this reply only if IsExpired(5000) is false, and
            // it is cleared either way, so each command is judged by the first reply that follows
            // it.
            if (_reconfigure != null)
            {
                if (!_reconfigure.IsExpired(5000))
                {
                    var data = ResponseData.Deserialize(b);
                    // Update returns false when the value did not change, so the device is
                    // reconfigured and the change announced only for a real difference.
                    if (_reconfigure.IsSuccess(data.Data) && _codeConnectData.Update(_reconfigure))
                    {
                        _device.SetCommSettings(_codeConnectData.Xml);
                        connectDataId = _reconfigure.Id;
                    }
                }
                _reconfigure = null;
            }
            // Listeners receive the reply itself before OnConnectDataChanged reports the new
            // settings.
            FireOnDataReceived(new DataReceivedEventArgs(b, b.Length));

            if (!String.IsNullOrEmpty(connectDataId))
            {
                FireConnectDataChanged(_codeConnectData, connectDataId);
            }
        }

        /// <summary>
        /// Does nothing, and raises no event, when no device is open; send errors are reported
        /// through OnDataSend rather than thrown.
        /// </summary>
        public void SendData(byte[] data)
        {
            if (_device != null)
            {
                try
                {
                    var cmd = Encoding.UTF8.GetString(data);
                    if (_codeConnectData.InterfaceType == "Serial")
                    {
                        // Set before sending so that a quick reply is still matched; this replaces
                        // any earlier pending action.
                        _reconfigure = ReconfigureAction.Create(cmd);
                    }
                    _device.SendCommand(cmd);
                    FireOnDataSend(new DataSendEventArgs());
                }
                catch (Exception ex)
                {
                    FireOnDataSend(new DataSendEventArgs(ex));
                }
            }
        }

        public void Disconnect()
        {
            // The flag is set first so that an image upload still running sees it on its next
            // callback.
            _diconnectRequest = true;

            if (_device != null)
            {
                _device.CloseDevice();
                _device.OnReceiveData -= _device_OnReceiveData;
                _device = null;
                // OnDisconnect fires only when a device was open.
                FireOnDisconnect();
            }
        }

        protected virtual void FireOnConnect(ConnectEventArgs e)
        {
            // Copying the delegate first means a handler removed by another thread between the
            // null check and the call cannot cause a null invocation.
            var handler = OnConnect;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void FireOnDataSend(DataSendEventArgs e)
        {
            var handler = OnDataSend;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void FireOnDisconnect()
        {
            var handler = OnDisconnect;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected virtual void FireOnDataReceived(DataReceivedEventArgs e)
        {
            var handler = OnDataReceived;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Passes the updated settings object and the id of the action that changed them.
        /// </summary>
        protected virtual void FireConnectDataChanged(CodeConnectData arg1, string arg2)
        {
            var handler = OnConnectDataChanged;
            if (handler != null)
            {
                handler(arg1, arg2);
            }
        }
    }
}
