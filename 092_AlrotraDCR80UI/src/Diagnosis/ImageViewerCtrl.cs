/*
 * Captures an image from the device through an ImageLoader that is given three callbacks: SendData
 * to send its telegrams, ReportResult when the image is complete, and UpdateProgress for progress.
 * Each telegram goes out as its own transaction, and the received telegram is fed back into the
 * loader. The capture button stays disabled from the click until ReportResult, and all UI updates
 * are marshaled through RunOnUi.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alrotra.Serial.TransactionService;
using Alrotra.StdProtocol;
using Telnelin.Services;
using Telnelin.TransactionService;

namespace Alrotra.DCR80UI.Diagnosis
{
    /// <summary>
    /// The "Image Viewer" page of the Diagnosis tab (091 asks for it): a capture button that runs
    /// the <see cref="ImageLoader"/> over the DTM's transaction service, its progress, and the
    /// image it received.
    /// </summary>
    public class ImageViewerCtrl : UserControl
    {
        private readonly Lookup lookup;
        private readonly ISerialTransactionService transactionService;
        private readonly ImageLoader imageLoader;

        private Button captureButton;
        private ComboBox imageModeBox;
        private Label statusLabel;
        private PictureBox pictureBox;

        public ImageViewerCtrl(Lookup lookup)
        {
            this.lookup = lookup;
            InitializeComponent();

            if (lookup != null)
                this.transactionService = lookup.LookFor<ISerialTransactionService>();

            this.imageLoader = new ImageLoader(SendData, ReportResult, UpdateProgress);
        }

        private void SendData(byte[] data)
        {
            // Without a transaction service the data is dropped, so no answer ever reaches the
            // loader.
            if (transactionService == null)
                return;
            // Each request gets a fresh GUID in "D" format, 36 characters with hyphens, as its
            // transaction id.
            transactionService.TransactionRequest(Guid.NewGuid().ToString("D"), data, lookup, OnTransactionCb, 10, eRequestType.Default);
        }

        private void OnTransactionCb(ITransactionCommand command)
        {
            // Answers without a received telegram are not passed on to the loader.
            if (command.RecvTele != null)
                imageLoader.ProcessResponseData(command.RecvTele);
        }

        private void ReportResult()
        {
            RunOnUi(() =>
            {
                pictureBox.Image = imageLoader.OriginalImage;
                captureButton.Enabled = true;
            });
        }

        private void UpdateProgress(int progress, string statusText, string additionalInfo)
        {
            // For example, progress 50, status "Loading" and empty info give "50 % Loading ".
            RunOnUi(() => statusLabel.Text = string.Format("{0} % {1} {2}", progress, statusText, additionalInfo));
        }

        private void RunOnUi(Action action)
        {
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }

        private void OnCaptureButtonClick(object sender, EventArgs e)
        {
            if (transactionService == null || !transactionService.Connected)
            {
                statusLabel.Text = "No connection to the device.";
                return;
            }
            // The selected index is cast to EImageMode, so the combo box items, JPG at 0 and PGM
            // at 1, must stay in the enum's order.
            imageLoader.ImageMode = (ImageLoader.EImageMode)imageModeBox.SelectedIndex;
            // ReportResult is the only place that enables the button again.
            captureButton.Enabled = false;
            imageLoader.CaptureImage();
        }

        private void InitializeComponent()
        {
            this.captureButton = new Button();
            this.imageModeBox = new ComboBox();
            this.statusLabel = new Label();
            this.pictureBox = new PictureBox();
            this.SuspendLayout();
            this.captureButton.Location = new Point(10, 10);
            this.captureButton.Size = new Size(120, 23);
            this.captureButton.Name = "captureButton";
            this.captureButton.Text = "Capture image";
            this.captureButton.Click += OnCaptureButtonClick;
            this.imageModeBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.imageModeBox.Items.AddRange(new object[] { "JPG", "PGM" });
            this.imageModeBox.SelectedIndex = 0;
            this.imageModeBox.Location = new Point(140, 11);
            this.imageModeBox.Size = new Size(80, 21);
            this.imageModeBox.Name = "imageModeBox";
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new Point(230, 15);
            this.statusLabel.Name = "statusLabel";
            this.pictureBox.Location = new Point(10, 45);
            this.pictureBox.Size = new Size(680, 420);
            this.pictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox.Name = "pictureBox";
            this.Controls.Add(this.captureButton);
            this.Controls.Add(this.imageModeBox);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.pictureBox);
            this.Name = "ImageViewerCtrl";
            this.Size = new Size(700, 472);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
