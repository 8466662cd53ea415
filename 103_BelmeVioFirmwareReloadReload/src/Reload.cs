using System;
using System.Threading;

namespace BelmeVio.FirmwareReload.Reload
{
    /// <summary>
    ///  Performs a reload (binary and interface file update) with a CR1xx reader.
    /// </summary>
    /// <remarks>
    ///  This assembly should be maintainable for retaining binary compatibility with existing applications.
    ///  Therefore no enum types can be used for parameters and return values of the public methods.
    ///  This is due to the fact that the enum type is itself of type int, but all it's items are strings.
    ///  Internally it's possible to use enum types, because no calls are forwarded from outside or versa vice.
    ///
    ///  Doxygen is used within the <code>/// <summary></code> tags.
    ///  The following commands are parsed by the upload of the README.md to
    ///  <a href="https://www.github.com">GitHub/a>
    ///  \#\.\#,
    ///  since there is no support for images.
    ///  \badge{package name}
    ///  \badge{issues}
    ///  \badge{strict}
    ///  \badge{warnings}
    ///  \badge{codestyle}
    ///  \include{tag_notsupported,tag_customerspecific,tag_unittested}
    ///  \section sec_usage Usage
    ///  The reloader is used by a simple constructor and the StartReload method.
    ///  In case no adapter for static linking is existing, the reload can be executed within the applications main thread.
    ///  \section sec_add Additional Information
    ///  For further information on how to use the reload implementation, refer to:
    ///  \link http://en.cppreference.com/w/ \endlink
    /// </remarks>
    public sealed class Reload : IDisposable
    {
        /// <summary>
        ///  Contains the reload implementation.
        /// </summary>
        private ReloadImplementation _reloadImplementation;

        /// <summary>
        ///  Describes the progress of the firmware reload.
        /// </summary>
        /// <remarks>
        ///  Every <code>ProgressChanged</code> event has to be and can be waited for.
        ///  If <code>ProgressChanged</code> takes too long to be handled, the reload process aborts itself after a hard configured time.
        ///  This has been done to be independent from the <code>ProgressChanged</code> event being used.
        /// </remarks>
        /// <returns>
        ///  ReloadProgressEventArgs
        /// </returns>
        public event System.EventHandler<ReloadProgressEventArgs> ProgressChanged;

        /// <summary>
        ///  Indicates in case of an error exception the details.
        /// </summary>
        /// <returns>
        ///  ReloadErrorEventArgs
        /// </returns>
        public event EventHandler<ReloadErrorEventArgs> Error;

        /// <summary>
        ///  Gets the read timeout when communication with the device.
        /// </summary>
        /// <remarks>
        ///  This usually depends from the used communication interface and the transmission speed changes.
        /// </remarks>
        /// <returns>
        ///  Read timeout in ms.
        /// </returns>
        public int ReadTimeoutMs
        {
            // Every constructor assigns the implementation, so these forwarders never see it null
            // on a constructed instance.
            get { return _reloadImplementation.ReadTimeoutMs; }
            set { _reloadImplementation.ReadTimeoutMs = value; }
        }

        /// <summary>
        ///  Gets the write timeout when communication with the device.
        /// </summary>
        /// <remarks>
        ///  This usually depends from the used communication interface and the transmission speed changes.
        /// </remarks>
        /// <returns>
        ///  Write timeout in ms.
        /// </returns>
        public int WriteTimeoutMs
        {
            get { return _reloadImplementation.WriteTimeoutMs; }
            set { _reloadImplementation.WriteTimeoutMs = value; }
        }

        /// <summary>
        ///  Gets the reload timeout value.
        /// </summary>
        /// <remarks>
        ///  This is the timeout time for the whole reload process.
        ///  The reload stops after the given time.
        /// </remarks>
        /// <returns>
        ///  Total timeout in ms.
        /// </returns>
        public int ReloadTimeoutMs
        {
            get { return _reloadImplementation.ReloadTimeoutMs; }
            set { _reloadImplementation.ReloadTimeoutMs = value; }
        }

        /// <summary>
        ///  Gets and sets the cancellation token.
        /// </summary>
        /// <remarks>
        ///  A cancellation can be triggered within the reload process by calling <code>Cancel()</code> from the cancellation token
        ///  whereever it's accessible for the application.
        /// </remarks>
        /// <returns>
        ///  ReloadCancellationToken
        /// </returns>
        public ReloadCancellationToken CancellationToken
        {
            get { return _reloadImplementation.CancellationToken; }
            set { _reloadImplementation.CancellationToken = value; }
        }

        /// <summary>
        ///  Gets and sets the user credentials object.
        /// </summary>
        /// <remarks>
        ///  The user credentials have to be set before the reload is executed.
        /// </remarks>
        /// <returns>
        ///  ReloadUserCredentials
        /// </returns>
        public ReloadUserCredentials UserCredentials
        {
            get { return _reloadImplementation.UserCredentials; }
            set { _reloadImplementation.UserCredentials = value; }
        }

        /// <summary>
        ///  Gets and sets the flag for using reliable mode.
        /// </summary>
        /// <remarks>
        ///  In case reliable mode is active, only outgoing packets are acknowledged with a single character.
        ///  Note that reliable mode only works for serial port communication.
        /// </remarks>
        /// <returns>
        ///  Is the reliable mode active or not.
        /// </returns>
        public bool UseReliableMode
        {
            get { return _reloadImplementation.UseReliableMode; }
            set { _reloadImplementation.UseReliableMode = value; }
        }

        /// <summary>
        ///  Gets and sets the filename that contains the IAD.
        /// </summary>
        /// <returns>
        ///  String containing the path + filename of the IAD.
        /// </returns>
        public string Filename
        {
            get { return _reloadImplementation.Filename; }
            set { _reloadImplementation.Filename = value; }
        }

        /// <summary>
        ///  Initializes a new instance of the BelmeVio.FirmwareReload.Reload class with serial port.
        /// </summary>
        /// <remarks>
        ///  The serial port has to be advertised by a configured baud rate.
        ///  Most of the CR reader do not support some standard baud rates (i.e 56200).
        /// </remarks>
        /// <param name="filename">
        ///  String containing the path + filename of the IAD.
        /// </param>
        /// <param name="comPort">
        ///  String containing the COM port number.
        ///  Note that any COM port number can be used.
        /// </param>
        /// <param name="baudRate">
        ///  The desired baud rate.
        /// </param>
        /// <param name="useBinaryReload">
        ///  Is the binary reload to be used or not.
        /// </param>
        public Reload(string filename, string comPort, int baudRate = 115200, bool useBinaryReload = false)
        {
            // Progress from the implementation is forwarded to this wrapper's ProgressChanged
            // through StoreImplementation.
            var reload = new ReloadImplementationSerial(filename, comPort, baudRate, useBinaryReload);
            StoreImplementation(reload);
        }

        /// <summary>
        ///  Initializes a new instance of the BelmeVio.FirmwareReload.Reload class with serial port.
        /// </summary>
        /// <remarks>
        ///  The serial port has to be advertised by a configured baud rate.
        ///  Most of the CR reader do not support some standard baud rates (i.e 56200).
        /// </remarks>
        /// <param name="comPort">
        ///  String containing the COM port number.
        ///  Note that any COM port number can be used.
        /// </param>
        /// <param name="baudRate">
        ///  The desired baud rate.
        /// </param>
        /// <param name="useBinaryReload">
        ///  Is the binary reload to be used or not.
        /// </param>
        public Reload(string comPort, int baudRate = 115200, bool useBinaryReload = false)
        {
            // Filename must be set before StartReload. Otherwise the file check fails with
            // FileNotFoundException, which reaches the caller wrapped in a ReloadException or
            // through Error.
            var reload = new ReloadImplementationSerial(comPort, baudRate, useBinaryReload);
            StoreImplementation(reload);
        }

        /// <summary>
        ///  Connects to the device.
        /// </summary>
        public void Connect()
        {
            try
            {
                _reloadImplementation.PrepareReload();
            }
            catch (System.Exception e)
            {
                // With any Error subscriber, the exception is reported only through the event and
                // Connect returns normally. Callers relying on the event cannot assume a
                // connection exists afterwards.
                if (Error != null)
                {
                    Error(this, new ReloadErrorEventArgs(e.Message, e));
                }
                else
                {
                    // ReloadException and its subclasses are rethrown with their original stack.
                    // Anything else is wrapped, so without an Error handler callers only need to
                    // catch ReloadException.
                    if ((e as ReloadException) != null)
                    {
                        throw;
                    }
                    throw new ReloadException("Unhandled exception, see inner exception for details", e);
                }
            }
        }

        /// <summary>
        ///  Disconnects from the device.
        /// </summary>
        public void Disconnect()
        {
            // Unlike Connect and StartReload, this is not wrapped. Exceptions propagate as thrown
            // and never raise Error.
            _reloadImplementation.ReleaseReload();
        }

        /// <summary>
        ///  Checks the connection to the device.
        /// </summary>
        /// <returns>
        ///  <list type="builder">
        ///   <listitem><term>true</term><description>Connection exists.</description></listitem>
        ///   <listitem><term>false</term><description>Connection doesn't exist.</description></listitem>
        ///  </list>
        /// </returns>
        public bool CheckConnection()
        {
            // This is not wrapped either, so exceptions pass straight to the caller.
            return _reloadImplementation.CheckConnection();
        }

        /// <summary>
        ///  Adds a log call back method for debug purposes.
        /// </summary>
        /// <param name="logCallBack">
        ///  The call back method.
        /// </param>
        public void SetLogCallback(LogCallBack logCallBack)
        {
            // This replaces any earlier callback. Null is accepted, because the implementation
            // checks for null before logging.
            _reloadImplementation.LogCallBack = logCallBack;
        }

        /// <summary>
        ///  The actual method to start the reload of the IAD.
        /// </summary>
        public void StartReload()
        {
            try
            {
                _reloadImplementation.ExecuteReload();
            }
            catch (System.Exception e)
            {
                if (Error != null)
                {
                    // The handler runs synchronously on the thread that called StartReload.
                    // StartReload then returns without throwing.
                    Error(this, new ReloadErrorEventArgs(e.Message, e));
                }
                else
                {
                    if ((e as ReloadException) != null)
                    {
                        throw;
                    }
                    throw new ReloadException("Unhandled exception, see inner exception for details", e);
                }
            }
        }

        /// <summary>
        ///  Sends command <code>V</code> to the device and returns the device info.
        /// </summary>
        /// <returns>
        ///  String containing the device info string.
        /// </returns>
        public string GetDeviceInfo()
        {
            // This stays empty when the failure goes to Error. An empty result then means the
            // device info could not be read.
            var deviceInfo = string.Empty;
            try
            {
                deviceInfo = _reloadImplementation.GetDeviceInfo();
            }
            catch (System.Exception e)
            {
                if (Error != null)
                {
                    Error(this, new ReloadErrorEventArgs(e.Message, e));
                }
                else
                {
                    if ((e as ReloadException) != null)
                    {
                        throw;
                    }
                    throw new ReloadException("Unhandled exception, see inner exception for details", e);
                }
            }

            return deviceInfo;
        }

        /// <summary>
        ///  Releases the reload implementation.
        /// </summary>
        public void Dispose()
        {
            // The null check covers an implementation that was never assigned.
            _reloadImplementation?.Dispose();
        }

        /// <summary>
        ///  Stores the actual connection type.
        /// </summary>
        /// <param name="reloadImplementation">
        ///  The reload implementation.
        /// </param>
        private void StoreImplementation(ReloadImplementation reloadImplementation)
        {
            // The lambda reads this wrapper's event when progress is raised, so handlers added
            // after construction are still called. The sender passed on is the implementation, not
            // this Reload instance.
            reloadImplementation.ProgressChanged += (s, e) => ProgressChanged?.Invoke(s, e);
            _reloadImplementation = reloadImplementation;
        }

        /// <summary>
        ///  Can be registered by the application to have a log.
        /// </summary>
        /// <returns>
        ///  Log text.
        /// </returns>
        public delegate void LogCallBack(string message);
    }
}
