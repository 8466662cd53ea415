namespace Alrotra.CR50.FirmwareReload
{
    /// <summary>
    /// Reload finished callback
    /// </summary>
    /// <param name="status">The reload status. If the status less than 0 means reload process terminated by error.</param>
    public delegate void ReloadFinishedCallback(int status);

    /// <summary>
    /// Status message callback.
    /// </summary>
    /// <param name="statusText">Status message.</param>
    public delegate void StatusMessageCallback(string statusText);

    /// <summary>
    /// Init progress callback.
    /// </summary>
    /// <param name="startValue">start value.</param>
    /// <param name="maximumValue">maximum value.</param>
    public delegate void InitProgressCallback(int startValue, int maximumValue);

    /// <summary>
    /// Update progress callback.
    /// </summary>
    /// <param name="currentValue">current value.</param>
    public delegate void UpdateProgressCallback(int currentValue);

    /// <summary>
    /// File info callback.
    /// </summary>
    /// <param name="series">series information.</param>
    /// <param name="version">version information.</param>
    /// <param name="date">date information.</param>
    public delegate void FileInfoCallback(string series, string version, string date);

    /// <summary>
    /// IReloadService interface, provide reload service methods
    /// </summary>
    public interface IReloadService
    {
        /// <summary>
        /// PortName
        /// </summary>
        string PortName
        {
            get;
            set;
        }

        /// <summary>
        /// Set the callback to initialize the progress bar
        /// </summary>
        void SetInitProgressCallback(InitProgressCallback initProgressCB);

        /// <summary>
        /// Set the callback to update the progress bar
        /// </summary>
        void SetUpdateProgressCallback(UpdateProgressCallback updateProgressCB);

        /// <summary>
        /// SetStatusMessageCallback
        /// </summary>
        void SetStatusMessageCallback(StatusMessageCallback statusMessageCB);

        /// <summary>
        /// SetFinishedCallback
        /// </summary>
        void SetFinishedCallback(ReloadFinishedCallback reloadFinishedCB);

        /// <summary>
        /// SetFileInfoCallback
        /// </summary>
        void SetFileInfoCallback(FileInfoCallback fileInfoCB);
        
        /// <summary>
        /// Initialize the reload setting and check the reload file.
        /// </summary>
        /// <returns>Returns False means fail to initialize, True means initialize successfully.</returns>
        bool InitializeReload(string reloadFile, string comPortName);
        
        /// <summary>
        /// Start a thread to connect and update the Firmware.
        /// </summary>
        /// <returns>Returns the retrun value of Update method</returns>
        bool StartReloadProcess();

        /// <summary>
        /// Terminate update process of Firmware
        /// </summary>
        void TerminateReloadProcess();
    }
}
