/*
 * Drives a device through a fixed command sequence to capture a new picture and download it as a
 * Bitmap: set the compression mode, delete stored images, capture, list files, then fetch the
 * newest picture. Requests go out through the send callback. Replies arrive in arbitrary chunks
 * through ProcessResponseData, whose state switch appends them to a receive buffer, looks for the
 * expected marker and issues the next request from inside the same call. A one-shot timer,
 * restarted with each request or chunk, resends the current step when the device stays silent, up
 * to a retry limit shared by all steps. A decoded image or exhausted retries end in ReportResult,
 * which clears the buffers, invokes the result callback and returns to Idle.
 */
namespace Alrotra.DCR80UI.Diagnosis
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Timers;

    using Timer = System.Timers.Timer;

    /// <summary>
    /// ProcessResponseData and the timeout handler lock on the instance; CaptureImage, Reset and
    /// the property setters take no lock.
    /// </summary>
    public class ImageLoader
    {
        /// <summary>
        /// ProcessResponseData reacts to input, and the timeout handler resends, only in
        /// SettingImageMode, DeletingImages, Capturing, RequestImageList, RequestImage and
        /// ImageDataReceived; the other states are passed through on the way or mark the outcome.
        /// </summary>
        public enum ELoaderState
        {
            Idle,
            SettingImageMode,
            ImageModeSet,
            DeletingImages,
            ImagesDeleted,
            Capturing,
            Captured,
            RequestImageList,
            ImageListReceived,
            RequestImage,
            ImageDataReceived,
            ImageReceived,
            DisplayingImage,
            ImageDataLost,
            ImageInvalid,
            CommunicationError
        }

        /// <summary>
        /// JPGImage selects the JPEG start marker and Image.FromStream decoding; PGMImage selects
        /// the P5 marker and PgmImage decoding. The value follows ImageCompression and is
        /// overwritten by the extension of the file picked from the device list.
        /// </summary>
        public enum EImageMode
        {
            JPGImage = 0,
            PGMImage = 1
        }

        /// <summary>
        /// Counts resends for a whole run: the counter is cleared only by Reset and ReportResult,
        /// so timeouts in different steps add up, and the sixth timeout ends the run with
        /// CommunicationError.
        /// </summary>
        private const int MaxRepeatCount = 5;

        /// <summary>
        /// Default reply window in milliseconds; the image-list step uses 5000 instead.
        /// </summary>
        private const int ResponseTimeout = 1000;

        private ELoaderState _state;

        /// <summary>
        /// Gathers replies for the command steps and the file list; 16384 bytes, and bytes arriving
        /// past its end are dropped.
        /// </summary>
        private byte[] _messageReceiveBuffer;

        private int _messageReceiveBufferOffset;

        /// <summary>
        /// Holds the raw download, header plus image bytes; 2 MiB, allocated once and zeroed on
        /// every reset, with extra bytes dropped.
        /// </summary>
        private byte[] _imageReceiveBuffer;

        /// <summary>
        /// Number of valid bytes in _imageReceiveBuffer; every search over that buffer stops here.
        /// </summary>
        private int _imageBufferOffset;

        /// <summary>
        /// Index of the first start-marker byte, -1 until found; once set it is not searched again
        /// until the buffer is reset.
        /// </summary>
        private int _imageBufferStart;

        /// <summary>
        /// Index of the first dEOF in the download, -1 until found.
        /// </summary>
        private int _imageBufferEnd;

        /// <summary>
        /// Size parsed from the first "(digits)" group in the download; 0 means not yet known, and
        /// it feeds only the progress percentage.
        /// </summary>
        private int _expectedImageSize;

        private int _repeateCounter;

        private SendDataCallback _sendDataCallback;

        private ReportResultCallback _reportResultCallback;

        private UpdateProgressCallback _updateProgressCallback;

        // currently supported protocol patterns for server->client
        private byte[] _doneResponsePattern;

        /// <summary>
        /// With dEOF anywhere in the accumulated bytes, marks the file-list reply as complete.
        /// </summary>
        private byte[] _fileListPattern;

        /// <summary>
        /// Terminates both the file list and the image download.
        /// </summary>
        private byte[] _doneEofPattern;

        /// <summary>
        /// FF D8 is the JPEG start-of-image marker and FF E0 the APP0 segment that follows it.
        /// </summary>
        private byte[] _jpgImageStartPattern;

        /// <summary>
        /// Binary PGM magic "P5" followed by a newline.
        /// </summary>
        private byte[] _pgmImageStartPattern;

        private string _imageName;

        private EImageMode _imageMode;

        /// <summary>
        /// Sent as the argument of the P(43)# command; 0 switches the mode to PGM.
        /// </summary>
        private int _imageCompression;

        /// <summary>
        /// One-shot because AutoReset is off: Enabled turns false after it fires, which the timeout
        /// handler reads to detect a restart.
        /// </summary>
        private readonly Timer _responseTimeoutTimer;

        private readonly int _responseTimeout;

        /// <summary>
        /// Not touched by Reset or ReportResult, so it keeps the last decoded image across runs.
        /// </summary>
        private Bitmap _originalImage;

        /// <summary>
        /// Must transmit the bytes to the device; its answers are expected back through
        /// ProcessResponseData.
        /// </summary>
        public delegate void SendDataCallback(byte[] data);

        /// <summary>
        /// Called from ReportResult while State still shows DisplayingImage on success or
        /// CommunicationError on failure.
        /// </summary>
        public delegate void ReportResultCallback();

        /// <summary>
        /// Receives a percentage that is nonzero only while downloading, a status line, and an
        /// extra note in PGM mode.
        /// </summary>
        public delegate void UpdateProgressCallback(int progress, string statusText, string additionalInfo);

        /// <summary>
        /// Any callback may be null, since every call site checks first; compression 20 with JPG
        /// mode is the default pair.
        /// </summary>
        public ImageLoader(
            SendDataCallback sendDataCb,
            ReportResultCallback resultCb,
            UpdateProgressCallback updateCb)
        {
            this._state = ELoaderState.Idle;
            this._repeateCounter = 0;

            this._sendDataCallback = sendDataCb;
            this._reportResultCallback = resultCb;
            this._updateProgressCallback = updateCb;
            this._imageName = string.Empty;
            this._imageMode = EImageMode.JPGImage;

            this._imageCompression = 20;

            this.InitPattern();
            this.ResetMessagReceiveBuffer();

            this._responseTimeout = ResponseTimeout;
            // The timer is created stopped; nothing is sent until CaptureImage.
            this._responseTimeoutTimer = new Timer(this._responseTimeout);
            this._responseTimeoutTimer.AutoReset = false;
            this._responseTimeoutTimer.Elapsed += this.ResponseTimeoutElapsed;
        }

        /// <summary>
        /// Gets current loader state
        /// </summary>
        public ELoaderState State
        {
            get
            {
                return this._state;
            }
        }

        /// <summary>
        /// Set device tx/rx data callback function
        /// </summary>
        public SendDataCallback SendDataCb
        {
            set
            {
                this._sendDataCallback = value;
            }
        }

        /// <summary>
        /// Set result report callback function
        /// </summary>
        public ReportResultCallback ReportResultCb
        {
            set
            {
                this._reportResultCallback = value;
            }
        }

        /// <summary>
        /// Set progress report callback function
        /// </summary>
        public UpdateProgressCallback UpdateProgressCb
        {
            set
            {
                this._updateProgressCallback = value;
            }
        }

        /// <summary>
        /// Gets loaded image
        /// </summary>
        public Bitmap OriginalImage
        {
            get
            {
                return this._originalImage;
            }
        }

        /// <summary>
        /// Gets current device image name
        /// </summary>
        public string ImageName
        {
            get
            {
                return this._imageName;
            }
        }

        /// <summary>
        /// Gets/Sets device image format
        /// </summary>
        public EImageMode ImageMode
        {
            get
            {
                return this._imageMode;
            }
            set
            {
                this._imageMode = value;
            }
        }

        /// <summary>
        /// Gets/Sets device image compression
        /// </summary>
        public int ImageCompression
        {
            get
            {
                return this._imageCompression;
            }
            set
            {
                this._imageCompression = value;
                // Compression 0 selects PGM and any other value JPG; setting ImageMode directly
                // leaves the compression unchanged.
                this._imageMode = (_imageCompression == 0) ? EImageMode.PGMImage : EImageMode.JPGImage;
            }
        }

        /// <summary>
        /// Store received device response
        /// </summary>
        /// <param name="recvData">received data</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void ProcessResponseData(byte[] recvData)
        {
            // Data arriving in a state without a case here, including Idle and the passing states,
            // is discarded without being buffered.
            switch(this._state)
            {
                case ELoaderState.Idle:
                {
                    // ignore incomming data in this state.
                    break;
                }
                case ELoaderState.SettingImageMode:
                {
                    // Each command step completes on a 'd' byte; the next request is sent from
                    // inside this call, while the lock is still held.
                    if(this.DoneResponseReceived(recvData))
                    {
                        this.SetState(ELoaderState.ImageModeSet);
                        this.RequestDelete();
                    }
                    break;
                }
                case ELoaderState.DeletingImages:
                {
                    if(this.DoneResponseReceived(recvData))
                    {
                        this.SetState(ELoaderState.ImagesDeleted);
                        this.RequestImageCapturing();
                    }
                    break;
                }
                case ELoaderState.Capturing:
                {
                    if(this.DoneResponseReceived(recvData))
                    {
                        this.SetState(ELoaderState.Captured);
                        this.RequestImageList();
                    }
                    break;
                }
                // File-list reply; it may span several chunks.
                case ELoaderState.RequestImageList:
                {
                    this.ProcessImageListData(recvData);
                    break;
                }
                // Image chunks go through the same path before and after the first byte arrives.
                case ELoaderState.RequestImage:
                case ELoaderState.ImageDataReceived:
                {
                    this.ProcessImageData(recvData);
                    break;
                }
                default:
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Start capture selected image format
        /// </summary>
        public void CaptureImage()
        {
            // Ignored unless Idle, so a second call during a run does nothing; Reset first clears
            // leftovers from an earlier run.
            if(this._state == ELoaderState.Idle)
            {
                this.Reset();
                this.SetImageMode();
            }
        }

        /// <summary>
        /// Reset state machine
        /// </summary>
        public void Reset()
        {
            // Can be called in any state to abort a run: timer stopped, buffers and retry count
            // cleared, and the progress callback sees Idle.
            this._responseTimeoutTimer.Stop();
            this.ResetImageBuffer();
            this.ResetMessagReceiveBuffer();
            this._repeateCounter = 0;
            this.SetState(ELoaderState.Idle);
        }

        private void InitPattern()
        {
            // Any single 'd' byte anywhere in the accumulated reply counts as done.
            this._doneResponsePattern = new byte[] { (byte)'d' };
            this._fileListPattern = this.StringToByteArray("file-list");
            this._doneEofPattern = this.StringToByteArray("dEOF");

            this._jpgImageStartPattern = new byte[] { 0xff, 0xd8, 0xff, 0xe0 };
            this._pgmImageStartPattern = new byte[] { (byte)'P', (byte)'5', 0x0a };
        }

        private void ResetMessagReceiveBuffer()
        {
            if(this._messageReceiveBuffer == null)
            {
                this._messageReceiveBuffer = new byte[16384];
            }
            Array.Clear(this._messageReceiveBuffer, 0, this._messageReceiveBuffer.Length);
            this._messageReceiveBufferOffset = 0;
        }

        private void ResetImageBuffer()
        {
            if(this._imageReceiveBuffer == null)
            {
                this._imageReceiveBuffer = new byte[2 * 1024 * 1024];
            }
            Array.Clear(this._imageReceiveBuffer, 0, this._imageReceiveBuffer.Length);
            this._imageBufferOffset = 0;
            this._expectedImageSize = 0;
            // -1 means the marker has not been seen; ProcessImageData searches only while these
            // are -1.
            this._imageBufferStart = -1;
            this._imageBufferEnd = -1;
        }

        private void SendData(byte[] data)
        {
            if(this._sendDataCallback != null)
            {
                // The request methods start the timer before calling here, so this 500 ms pause
                // uses half of the default 1000 ms window; when reached from ProcessResponseData
                // or the timeout handler it also runs while the instance lock is held.
                Thread.Sleep(500); // keep

                this._sendDataCallback(data);
            }
        }

        /// <summary>
        /// Clears buffers and the retry count before calling back, then sets Idle, which sends a
        /// last progress update with an empty status text.
        /// </summary>
        private void ReportResult()
        {
            this._responseTimeoutTimer.Stop();
            this.ResetImageBuffer();
            this.ResetMessagReceiveBuffer();
            this._repeateCounter = 0;
            if(this._reportResultCallback != null)
            {
                this._reportResultCallback();
            }

            this.SetState(ELoaderState.Idle);
        }

        /// <summary>
        /// States with no case here, such as Idle and DisplayingImage, report an empty status and
        /// 0.
        /// </summary>
        private void UpdateProgress()
        {
            if(this._updateProgressCallback != null)
            {
                string statusText = string.Empty;
                string additionalInfo = string.Empty;
                int progress = 0;

                switch(this._state)
                {
                    case ELoaderState.SettingImageMode:
                    case ELoaderState.ImageModeSet:
                    case ELoaderState.DeletingImages:
                    case ELoaderState.ImagesDeleted:
                    {
                        statusText = "Prepare image capturing";
                        break;
                    }
                    case ELoaderState.Capturing:
                    case ELoaderState.Captured:
                    {
                        statusText = "Capturing new image";
                        break;
                    }
                    case ELoaderState.RequestImageList:
                    case ELoaderState.ImageListReceived:
                    {
                        statusText = "Getting image name";
                        break;
                    }
                    case ELoaderState.RequestImage:
                    case ELoaderState.ImageDataReceived:
                    case ELoaderState.ImageReceived:
                    {
                        statusText = string.Format("Loading image {0}", this._imageName);
                        // Example: start marker at 12, 50012 bytes buffered and an expected size
                        // of 100000 give 100 * 50000 / 100000 = 50; header bytes before the marker
                        // are excluded and integer division truncates.
                        if(this._expectedImageSize > 0 &&
                           this._imageBufferStart > 0)
                        {
                            progress = 100 * (this._imageBufferOffset - this._imageBufferStart) / this._expectedImageSize;
                        }
                        break;
                    }

                    case ELoaderState.ImageDataLost:
                    case ELoaderState.ImageInvalid:
                    case ELoaderState.CommunicationError:
                    {
                        statusText = "An error occured - retry";
                        break;
                    }
                }
                // The PGM note is attached in every state, Idle included.
                if(this._imageMode == EImageMode.PGMImage)
                {
                    additionalInfo = "Upload time for a RAW image is about 2 minutes or more.";
                }

                this._updateProgressCallback(progress, statusText, additionalInfo);
            }
        }

        /// <summary>
        /// Every change made through here reports progress; the direct assignments to _state in
        /// ProcessImageListData and ProcessImageData skip that report.
        /// </summary>
        private void SetState(ELoaderState newState)
        {
            this._state = newState;
            this.UpdateProgress();
        }

        /// <summary>
        /// Appends the chunk, then searches every byte gathered since the last clear, so a 'd' from
        /// an earlier chunk still counts; on success the timer stops and the buffer is cleared for
        /// the next step.
        /// </summary>
        private bool DoneResponseReceived(byte[] recvData)
        {
            bool doneReceived = false;

            int copyBytes = Math.Min(recvData.Length, this._messageReceiveBuffer.Length - this._messageReceiveBufferOffset);
            Array.Copy(recvData, 0, this._messageReceiveBuffer, this._messageReceiveBufferOffset, copyBytes);
            this._messageReceiveBufferOffset += copyBytes;

            if(this.IndexOfBytes(this._messageReceiveBuffer, this._doneResponsePattern, 0, this._messageReceiveBufferOffset) >= 0)
            {
                doneReceived = true;
                this._responseTimeoutTimer.Stop();
                this.ResetMessagReceiveBuffer();
            }
            return doneReceived;
        }

        /// <summary>
        /// Runs on a thread-pool thread from System.Timers.Timer, so the resend and all callbacks
        /// fired from here run off the caller's thread. It holds the loader's lock, as
        /// ProcessResponseData does, except while it waits for a late answer: a reply handled
        /// meanwhile (or before the lock was taken) has started the timer again, and then this
        /// timeout is stale and sends nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void ResponseTimeoutElapsed(object sender, ElapsedEventArgs e)
        {
            Monitor.Wait(this, 100); // keep - give slow device a chance to answer ;
            if(this._responseTimeoutTimer.Enabled)
            {
                return;
            }
            this._responseTimeoutTimer.Stop();

            // Counted before the state switch, so a timeout in a state without a resend case still
            // uses up a retry.
            this._repeateCounter++;
            if(this._repeateCounter > MaxRepeatCount)
            {
                this.SetState(ELoaderState.CommunicationError);
                this.ReportResult();

                return;
            }

            switch(this._state)
            {
                // Each resend calls the same request method as the forward path; this works
                // because every request method also accepts its own state in its guard.
                case ELoaderState.SettingImageMode:
                {
                    this.SetImageMode();
                    break;
                }
                case ELoaderState.DeletingImages:
                {
                    this.RequestDelete();
                    break;
                }
                case ELoaderState.Capturing:
                {
                    this.RequestImageCapturing();
                    break;
                }
                case ELoaderState.RequestImageList:
                {
                    this.RequestImageList();
                    break;
                }
                case ELoaderState.RequestImage:
                {
                    this.RequestImage();
                    break;
                }
                // Data had started arriving and then stalled: the partial download is dropped and
                // the whole image requested again.
                case ELoaderState.ImageDataReceived:
                {
                    this.SetState(ELoaderState.ImageDataLost);
                    this.RequestImage();
                    break;
                }
            }
        }

        private void StartResponseTimer()
        {
            this.StartResponseTimer(this._responseTimeout);
        }

        /// <summary>
        /// Stopping before changing Interval restarts the countdown from zero for each request or
        /// chunk.
        /// </summary>
        private void StartResponseTimer(int timeout)
        {
            this._responseTimeoutTimer.Stop();
            this._responseTimeoutTimer.Interval = timeout;
            this._responseTimeoutTimer.Start();
        }

        /// <summary>
        /// Accepted from Idle for the first send and from SettingImageMode for a resend. Example:
        /// compression 20 sends the ASCII text P(43)#20.
        /// </summary>
        private void SetImageMode()
        {
            if(this._state == ELoaderState.Idle ||
               this._state == ELoaderState.SettingImageMode)
            {
                this.SetState(ELoaderState.SettingImageMode);
                this.StartResponseTimer();

                string command = string.Format("P(43)#{0}", this._imageCompression);
                byte[] data = System.Text.Encoding.ASCII.GetBytes(command);
                this.SendData(data);
            }
        }

        /// <summary>
        /// ImageInvalid is accepted so that an image that fails to decode restarts the cycle at
        /// deleting stored images.
        /// </summary>
        private void RequestDelete()
        {
            if(this._state == ELoaderState.ImageModeSet ||
               this._state == ELoaderState.DeletingImages ||
               this._state == ELoaderState.ImageInvalid)
            {
                this.SetState(ELoaderState.DeletingImages);
                this.StartResponseTimer();
                this.SendData(new byte[] { (byte)'N' });
            }
        }

        /// <summary>
        /// RequestImageList is accepted so that a file list without a matching name leads back to
        /// capturing.
        /// </summary>
        private void RequestImageCapturing()
        {
            if(this._state == ELoaderState.ImagesDeleted ||
               this._state == ELoaderState.Capturing ||
               this._state == ELoaderState.RequestImageList)
            {
                this.SetState(ELoaderState.Capturing);
                this.StartResponseTimer();
                this.SendData(new byte[] { (byte)'$', 0x07 });
            }
        }

        /// <summary>
        /// Clears the name and the message buffer so the list is parsed only from this reply, and
        /// gives that reply a 5000 ms window.
        /// </summary>
        private void RequestImageList()
        {
            if(this._state == ELoaderState.Captured ||
               this._state == ELoaderState.RequestImageList)
            {
                this._imageName = string.Empty;
                this.SetState(ELoaderState.RequestImageList);
                this.ResetMessagReceiveBuffer();

                this.StartResponseTimer(5000);

                this.SendData(System.Text.Encoding.ASCII.GetBytes("L"));
            }
        }

        /// <summary>
        /// The reply counts as complete only when file-list and dEOF both appear in the accumulated
        /// bytes, in any order; until then the chunk is only buffered and the timer is not
        /// restarted.
        /// </summary>
        private void ProcessImageListData(byte[] recvData)
        {
            if(recvData.Length == 0)
            {
                return;
            }

            int copyBytes = Math.Min(recvData.Length, this._messageReceiveBuffer.Length - this._messageReceiveBufferOffset);
            Array.Copy(recvData, 0, this._messageReceiveBuffer, this._messageReceiveBufferOffset, copyBytes);
            this._messageReceiveBufferOffset += copyBytes;

            int nameIdx = this.IndexOfBytes(this._messageReceiveBuffer, this._fileListPattern, 0, this._messageReceiveBufferOffset);
            int doneIdx = this.IndexOfBytes(this._messageReceiveBuffer, this._doneEofPattern, 0, this._messageReceiveBufferOffset);

            if(nameIdx != -1 && doneIdx != -1)
            {
                if(this.SearchForLatestImageName())
                {
                    // Set so that RequestImage's guard passes; no progress report is sent for this
                    // state.
                    this._state = ELoaderState.ImageListReceived;
                    this.RequestImage();
                }
                else
                {
                    this.RequestImageCapturing();
                }
            }
        }

        /// <summary>
        /// Decodes the whole 16384-byte buffer, zeroed tail included, and keeps the last match, so
        /// the file listed last is taken as the latest. Example: a list with picture3.jpg followed
        /// by picture4.pgm yields picture4.pgm and switches the mode to PGM.
        /// </summary>
        private bool SearchForLatestImageName()
        {
            bool imageAvailable = false;
            string recentImageName = string.Empty;

            string imageList = this.ByteArrayToString(this._messageReceiveBuffer);
            Regex rex = new Regex("picture[0-9]+.jpg|picture[0-9]+.pgm");

            if(imageList.Length > 0)
            {
                for(Match m = rex.Match(imageList); m.Success; m = m.NextMatch())
                {
                    recentImageName = m.Value;
                }
            }

            if(recentImageName != string.Empty)
            {
                this._imageMode = (recentImageName.Contains(".pgm")) ? EImageMode.PGMImage : EImageMode.JPGImage;
                this._imageName = recentImageName;
                imageAvailable = true;
            }

            return imageAvailable;
        }

        /// <summary>
        /// Every download starts from an empty image buffer, a retry after lost data included, so
        /// partial data never mixes with a new transfer. An empty name sends nothing, starts no
        /// timer and leaves the state unchanged.
        /// </summary>
        private void RequestImage()
        {
            if(this._state == ELoaderState.ImageListReceived ||
               this._state == ELoaderState.ImageDataLost ||
               this._state == ELoaderState.RequestImage)
            {
                this.ResetImageBuffer();
                if(this._imageName != string.Empty)
                {
                    this.SetState(ELoaderState.RequestImage);
                    this.StartResponseTimer();

                    // Example: picture4.jpg is requested with the ASCII text ^picture4.jpg.
                    this.SendData(System.Text.Encoding.ASCII.GetBytes(string.Format("^{0}", this._imageName)));
                }
            }
        }

        private void ProcessImageData(byte[] recvData)
        {
            // The first data chunk moves RequestImage to ImageDataReceived. The timer is restarted
            // on every chunk, so a stall after data has started to arrive requests the image again.
            if(this._state == ELoaderState.RequestImage)
            {
                this._state = ELoaderState.ImageDataReceived;
            }
            this.StartResponseTimer();

            // Bytes beyond the 2 MiB buffer are dropped.
            int copyBytes = Math.Min(recvData.Length, this._imageReceiveBuffer.Length - this._imageBufferOffset);
            Array.Copy(recvData, 0, this._imageReceiveBuffer, this._imageBufferOffset, copyBytes);
            this._imageBufferOffset += copyBytes;

            // The marker follows the mode taken from the file extension in
            // SearchForLatestImageName.
            byte[] startPattern = ((this._imageMode == EImageMode.PGMImage) ? this._pgmImageStartPattern : this._jpgImageStartPattern);
            if(this._imageBufferStart == -1)
            {
                this._imageBufferStart = this.IndexOfBytes(this._imageReceiveBuffer, startPattern, 0, this._imageBufferOffset);
            }

            if(this._imageBufferEnd == -1)
            {
                // Searched from the buffer start; the first dEOF found completes the download.
                this._imageBufferEnd = this.IndexOfBytes(this._imageReceiveBuffer, this._doneEofPattern, 0, this._imageBufferOffset);
            }

            // extract image size from first package
            if(this._expectedImageSize == 0)
            {
                // Retried on each chunk until a "(digits)" group appears in the buffer.
                this.ExtractImageSize();
            }

            this.UpdateProgress();

            // Both markers are required, but the load step reads the length from the header
            // instead of using these indices.
            if(this._imageBufferStart != -1 && this._imageBufferEnd != -1)
            {
                this.SetState(ELoaderState.ImageReceived);

                this.LoadImageFromBuffer();
            }
        }

        /// <summary>
        /// Turns the entire 2 MiB buffer into text and takes the first "(digits)" group. Example: a
        /// header containing (48213) sets the size to 48213.
        /// </summary>
        private void ExtractImageSize()
        {
            if(this._expectedImageSize == 0)
            {
                string imageInfo = this.ByteArrayToString(this._imageReceiveBuffer);
                Regex rex = new Regex(@"\([0-9]+\)");

                if(imageInfo.Length > 0)
                {
                    Match m = rex.Match(imageInfo);
                    if(m.Success)
                    {
                        this._expectedImageSize = (int)Convert.ToDecimal(Regex.Replace(m.Value, "[^\\d]", string.Empty));
                    }
                }
            }
        }

        /// <summary>
        /// Expects a header of a tab, '(', a decimal length and ')' within the first 32 bytes, then
        /// one separator byte, then exactly that many image bytes.
        /// </summary>
        private void LoadImageFromBuffer()
        {
            if(this._state != ELoaderState.ImageReceived)
            {
                this.SetState(ELoaderState.Idle);
                return;
            }

            byte[] imageEndPattern = new byte[] { (byte)')' };
            byte[] imageLenPattern = new byte[] { (byte)'\t', (byte)'(' }; //{ 0x09, 0x28 } 

            // Only the first 32 bytes are searched, so both header markers must lie there.
            int endPatternStartIdx = this.IndexOfBytes(this._imageReceiveBuffer, imageEndPattern, 0, 32);
            int lenPatternStartIdx = this.IndexOfBytes(this._imageReceiveBuffer, imageLenPattern, 0, 32);

            int payloadSize = 0;
            if(lenPatternStartIdx != -1)
            {
                lenPatternStartIdx += imageLenPattern.Length;

                byte[] bytesInt32 = new byte[16];
                // The digits between '(' and ')' are copied into a 16-byte scratch array, then
                // decoded and parsed as a decimal number.
                Array.Copy(this._imageReceiveBuffer, lenPatternStartIdx, bytesInt32, 0, (endPatternStartIdx - lenPatternStartIdx));

                payloadSize = int.Parse(this.ByteArrayToString(bytesInt32));
            }

            // Example: tab at 0, '(' at 1, digits at 2 to 6 and ')' at 7 give imgStart 9, skipping
            // the byte at 8.
            int imgStart = endPatternStartIdx + imageEndPattern.Length + 1;
            // Capped at the declared length, so trailing bytes such as dEOF stay out of the
            // decoder; if fewer bytes than declared were received, the image is requested again.
            int leftBuffer = Math.Min((this._imageBufferOffset - imgStart), payloadSize);

            if(leftBuffer < payloadSize)
            {
                this.SetState(ELoaderState.ImageDataLost);
                this.RequestImage();
                return;
            }

            MemoryStream msJpg = new MemoryStream(this._imageReceiveBuffer, imgStart, leftBuffer);

            try
            {
                if(this._imageMode == EImageMode.PGMImage)
                {
                    PgmImage pgmImage = PgmImage.LoadImageFromStream(msJpg);
                    this._originalImage = PgmImage.MakeBitmap(pgmImage, 1);
                }
                else
                {
                    this._originalImage = (Bitmap)Image.FromStream(msJpg);
                }

                // DisplayingImage is set before ReportResult so that the result callback can tell
                // success from CommunicationError.
                this.SetState(ELoaderState.DisplayingImage);
                this.ReportResult();
            }
            catch(ArgumentException)
            {
                /*ArgumentException:
                 * Parameter is not valid.
                 * at System.Drawing.Image.FromStream(Stream stream, Boolean useEmbeddedColorManagement, Boolean validateImageData)
                 */
                this.SetState(ELoaderState.ImageInvalid);
                // Restarts from deleting stored images, then capture, list and download again;
                // this path does not increment the retry counter.
                this.RequestDelete();
            }
            catch(Exception)
            {
                // Any other failure ends the run through ReportResult.
                this.SetState(ELoaderState.CommunicationError);
                this.ReportResult();
            }
        }

        /// <summary>
        /// Characters outside ASCII are encoded as '?'.
        /// </summary>
        private byte[] StringToByteArray(string str)
        {
            var encoding = new System.Text.ASCIIEncoding();

            return encoding.GetBytes(str);
        }

        /// <summary>
        /// Bytes above 0x7F decode to '?' and zero bytes to NUL characters, so the text has one
        /// character per byte and regex offsets match buffer indices.
        /// </summary>
        private string ByteArrayToString(byte[] arr)
        {
            var encoding = new System.Text.ASCIIEncoding();

            return encoding.GetString(arr);
        }
        /// <summary>
        /// Scans array from startIndex for count bytes, tracking how many leading pattern bytes the
        /// latest bytes match; on a mismatch the count restarts at 1 if the byte equals the first
        /// pattern byte, else at 0. FindIndex stops at the byte that completes the match, and the
        /// start is that index minus the pattern length plus one. Example: dEOF in x,d,E,O,F ends
        /// at 4 and gives 1. Returns -1 if no match ends inside the range; a range past the array
        /// end makes FindIndex throw.
        /// </summary>
        private int IndexOfBytes(byte[] array, byte[] pattern, int startIndex, int count)
        {
            int matchedCount = 0;

            int matchEnd = Array.FindIndex(array, startIndex, count, b =>
            {
                if(b == pattern[matchedCount])
                {
                    matchedCount++;
                }
                else
                {
                    matchedCount = (b == pattern[0]) ? 1 : 0;
                }
                return matchedCount == pattern.Length;
            });

            if(matchEnd >= 0)
            {
                return matchEnd - matchedCount + 1;
            }
            return -1;
        }
    }
}
