/*
 * Shows an image uploaded by the reader. The camera button sends RequestImage, and the upload
 * parts come back either as that command's answer or as process data; both routes end in OnData.
 * OnData reports progress until a part carries raw data, then decodes that part and shows the
 * image. The page adds its toolbar items and keeps the process data subscription in step with the
 * connection while it has a parent, and drops the subscription when it is removed. Callbacks may
 * arrive off the UI thread, so every label and picture update goes through RunOnUi.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Telnelin.TransactionService;
using Alrotra.DCR40.TransactionService;
using Alrotra.Com.DCR40;
using Ixmerix.UIControlLibrary;

namespace Alrotra.DCR40UI.Diagnosis
{
    /// <summary>
    /// Diagnosis page "Image Viewer" (017's node "Diagnosis-ImageViewer"): the camera button sends
    /// 052's RequestImage command; the image the reader uploads (ResponseSource.ImageUpload, as a
    /// command answer or as process data) is decoded by ResponseHelper.GetImage and shown; the
    /// rotate buttons turn it. The page was missing: written in the form of TerminalCtrl, with the
    /// pictures and messages 072's resources hold for it.
    /// </summary>
    public class ImageViewerCtrl : DtmAppContent
    {
        private readonly Lookup _lookup;
        private readonly LeToolStrip _toolStripService;
        private readonly IDCR40TransactionService _transactionService;
        private readonly EventClient _eventClient;
        private ToolStripItemList _toolStripItems;
        private LeToolStripButton _requestImageBtn;

        private PictureBox pictureBox;
        private Label statusLabel;

        public ImageViewerCtrl(Lookup lookup)
        {
            // With a null lookup all services stay null, the request button stays disabled and
            // OnParentChanged returns at once.
            if (lookup != null)
            {
                _lookup = lookup;
                _toolStripService = _lookup.LookFor<LeToolStrip>();
                _transactionService = _lookup.LookFor<IDCR40TransactionService>();
                _eventClient = _lookup.LookFor<EventClient>();
            }

            // InitializeToolBar must run before SetEnabled, because SetEnabled writes to
            // _requestImageBtn.
            InitializeToolBar();
            InitializeComponent();
            SetEnabled(_transactionService != null && _transactionService.Connected);
        }

        /// <summary>
        /// The image shown, null while none was uploaded.
        /// </summary>
        public Bitmap Image { get; private set; }

        private void InitializeToolBar()
        {
            _toolStripItems = new ToolStripItemList(10);

            _requestImageBtn = new LeToolStripButton
            {
                ToolTipText = Properties.Resources.MsgImageUploadCaption,
                Image = Properties.Resources.camera
            };
            _requestImageBtn.Click += OnRequestImage;
            _toolStripItems.Add(_requestImageBtn);

            LeToolStripButton rotateLeftBtn = new LeToolStripButton { Image = Properties.Resources.rotateLeft };
            // Rotate270FlipNone turns the image 270 degrees clockwise, which is a quarter turn to
            // the left.
            rotateLeftBtn.Click += (s, e) => Rotate(RotateFlipType.Rotate270FlipNone);
            _toolStripItems.Add(rotateLeftBtn);

            LeToolStripButton rotateRightBtn = new LeToolStripButton { Image = Properties.Resources.rotateRight };
            rotateRightBtn.Click += (s, e) => Rotate(RotateFlipType.Rotate90FlipNone);
            _toolStripItems.Add(rotateRightBtn);

            _toolStripItems.Add(new LeToolStripSeparator { Name = "SepLeft1", Alignment = ToolStripItemAlignment.Left });
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (_transactionService == null)
                return;
            if (Parent != null)
            {
                // While this page is shown, the parent panel's action area is hidden.
                if (m_parentAppPanel != null)
                {
                    m_parentAppPanel.ActionArea.Hide();
                }
                // The page's buttons go into the shared tool strip each time it gets a parent.
                _toolStripService.Items.AddRange(_toolStripItems.ToArray());
                Subscribe(_transactionService.Connected);
                SetEnabled(_transactionService.Connected);
                _eventClient.ConnectionStateChanged += OnConnectionStateChanged;
            }
            else
            {
                // Leaving the page drops the process data subscription and the connection handler
                // added on attach.
                Subscribe(false);
                _eventClient.ConnectionStateChanged -= OnConnectionStateChanged;
            }
        }

        private void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            SetEnabled(e.Connected);
            Subscribe(e.Connected);
        }

        private void Subscribe(bool subscribe)
        {
            // The service is only called when the wanted state differs from ProcessDataSubscribed.
            // For example, calling Subscribe(true) twice subscribes once.
            if (_transactionService.ProcessDataSubscribed && !subscribe)
            {
                _transactionService.UnsubscribeProcessData();
            }
            else if (!_transactionService.ProcessDataSubscribed && subscribe)
            {
                // Process data parts go to the same OnData as command answers, so an upload is
                // handled the same way by either route.
                _transactionService.SubscribeProcessData(_lookup, (s, args) => OnData(args.ReveiveData));
            }
        }

        private void SetEnabled(bool enabled)
        {
            _requestImageBtn.Enabled = enabled;
        }

        private void OnRequestImage(object sender, EventArgs e)
        {
            // The click handler runs on the UI thread, so it sets the label directly. The callback
            // below may run on another thread, so it goes through ShowStatus and OnData, which
            // marshal.
            statusLabel.Text = Properties.Resources.MsgImageUploadPrepare;
            _transactionService.AsyncCommand(Commands.RequestImage, _lookup, (s, args) =>
            {
                if (args.Exception != null)
                    ShowStatus(args.Exception.Message);
                else
                    OnData(args.ReveiveData);
            });
        }

        /// <summary>
        /// Takes the upload parts: a part without the image shows the progress, the part with it
        /// shows the image.
        /// </summary>
        private void OnData(ResponseData data)
        {
            // Data from any source other than an image upload is ignored.
            if (data == null || data.ResponseSource != ResponseSource.ImageUpload)
                return;

            // A part without raw data only reports progress. For example, Progress 40 shows the
            // in-progress message followed by " 40%".
            if (data.RawData == null)
            {
                ShowStatus(string.Format("{0} {1}%", Properties.Resources.MsgImageUploadInProgress, data.Progress));
                return;
            }

            Bitmap image = null;
            try
            {
                // If decoding throws FormatException, image stays null. The noImage picture is
                // then shown, Image becomes null so rotation does nothing, and the status still
                // shows the finish message.
                image = ResponseHelper.GetImage(data);
            }
            catch (FormatException)
            {
            }
            RunOnUi(() =>
            {
                // Image is only written on the UI thread, where Rotate also runs.
                Image = image;
                pictureBox.Image = image ?? Properties.Resources.noImage;
                statusLabel.Text = Properties.Resources.MsgImageUploadFinish;
            });
        }

        private void Rotate(RotateFlipType rotation)
        {
            if (Image == null)
                return;
            // RotateFlip changes the stored bitmap in place. Assigning it again and calling
            // Invalidate makes the picture box redraw it, including any swapped width and height.
            Image.RotateFlip(rotation);
            pictureBox.Image = Image;
            pictureBox.Invalidate();
        }

        private void ShowStatus(string text)
        {
            RunOnUi(() => statusLabel.Text = text);
        }

        private void RunOnUi(Action action)
        {
            // BeginInvoke queues the action and returns without waiting for it to run.
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }

        private void InitializeComponent()
        {
            pictureBox = new PictureBox();
            statusLabel = new Label();
            SuspendLayout();

            pictureBox.Dock = DockStyle.Fill;
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.Image = Properties.Resources.noImage;
            pictureBox.Name = "pictureBox";

            statusLabel.Dock = DockStyle.Bottom;
            statusLabel.Height = 20;
            statusLabel.Name = "statusLabel";

            Controls.Add(pictureBox);
            Controls.Add(statusLabel);
            Name = "ImageViewerCtrl";
            Size = new Size(700, 472);
            ResumeLayout(false);
        }
    }
}
