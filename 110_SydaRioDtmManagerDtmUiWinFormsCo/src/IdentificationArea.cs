#region Using-Directives

using System;
using System.Drawing;
using SydaRio.DtmManager.DtmUi.ViewModel;
using System.Resources;
using SydaRio.DtmManager.DtmUi.Resources;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// Component that shows the device identification and the DTM company logo.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Visual Studio", "9.0.0.0")]
    public class IdentificationArea : UserControl, IDtmUiArea<IdentificationAreaViewModel>
    {
        private const int Spacing = 8;
        private const string DtmSpecificAreaHostId = "DtmSpecificAreaHost";

        /// <summary>
        /// Initializes a new instance of the <see cref="IdentificationArea"/> class.
        /// </summary>
        public IdentificationArea()
        {
            InitializeComponent();
            IdentificationAreaViewModel viewModelElement = new IdentificationAreaViewModel();
            this.AttachViewModelElement(viewModelElement);
        }

        #region IDtmUiArea<IdentificationAreaViewModel> Members

        /// <summary>
        /// Gets or sets the ViewModel element associated to this area.
        /// </summary>
        /// <value>The ViewModel element associated to this control.</value>
        [Browsable(false)]
        public IdentificationAreaViewModel ViewModelElement { get; private set; }

        #endregion

    
        /// <summary>
        /// Gets or sets the company logo image.
        /// </summary>
        [Category("Design")]
        public Image CompanyLogo
        {
            get { return _companyLogoBox.Image; }
            set 
            {
                _companyLogoBox.Image = value;
                ResizePictureBox(true, _companyLogoBox);
            }
        }

        /// <summary>
        /// Gets or sets the device image.
        /// </summary>
        [Category("Design")]
        public Image DevicePicture
        {
            get { return _devicePictureBox.Image; }
            set
            {
                _devicePictureBox.Image = value;
                ResizePictureBox(false, _devicePictureBox);
            }
        }

        /// <summary>
        /// Gets or sets the size mode of the company logo.
        /// </summary>
        /// <remarks>
        /// The size mode is always calculated internally and this property has no effect anymore.
        /// </remarks>
        [Category("Design")]
        [Obsolete("The size and size mode of the image is calculated internally. This property has no effect anymore.")]
        public PictureBoxSizeMode CompanyLogoSizeMode
        { get; set; }

        /// <summary>
        /// Gets or sets the size mode of the device picture.
        /// </summary>
        /// <remarks>
        /// The size mode is always calculated internally and this property has no effect anymore.
        /// </remarks>
        [Category("Design")]
        [Obsolete("The size and size mode of the image is calculated internally. This property has no effect anymore.")]
        public PictureBoxSizeMode DevicePictureSizeMode
        { get; set; }
        
        /// <summary>
        /// Gets or sets the text color of DTM specific area text.
        /// </summary>
        [Category("Design")]
        public Color TextColor
        {
            get { return _deviceNameLabel.ForeColor; }
            
            set
            {
                _deviceNameLabel.ForeColor = value;
                _deviceDescriptionLabel.ForeColor = value;
                _dtmSpecificLineLabel.ForeColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the DTM specific custom control.
        /// </summary>
        /// <remarks>
        /// The specified control is placed in a host panel between the device picture and the company logo.
        /// </remarks>
        [Browsable(false)]
        public Control DtmSpecificArea
        {
            get { return GetDtmSepcificAreaControl(); }
            set { SetDtmSpecificArea(value); }
        }

        /// <summary>
        /// Attaches the viewmodel element to the control.
        /// </summary>
        /// <param name="viewModelElement">The viewmodel element of type <see cref="IdentificationAreaViewModel"/> to attach.</param>
        /// <exception cref="ArgumentNullException">Raised when <paramref name="viewModelElement"/> is NULL.</exception>
        public void AttachViewModelElement(IdentificationAreaViewModel viewModelElement)
        {
            if (viewModelElement == null) 
            { throw new ArgumentNullException("viewModelElement"); }

            ReleaseViewModelElement();

            ViewModelElement = viewModelElement;

            // Bind model properties to view properties
            var binding = new Binding("Text", ViewModelElement, "DtmSpecificLine", false, DataSourceUpdateMode.OnPropertyChanged);
            _dtmSpecificLineLabel.DataBindings.Add(binding);

            binding = new Binding("Text", ViewModelElement, "DeviceName", false, DataSourceUpdateMode.OnPropertyChanged);
            _deviceNameLabel.DataBindings.Add(binding);

            binding = new Binding("Text", ViewModelElement, "DeviceType", false, DataSourceUpdateMode.OnPropertyChanged);
            _deviceDescriptionLabel.DataBindings.Add(binding);
        }

        /// <summary>
        /// Releases the referenced viewmodel element.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            if (ViewModelElement != null)
            {
                // Remove bindings
                _dtmSpecificLineLabel.DataBindings.Clear();
                _deviceNameLabel.DataBindings.Clear();
                _deviceDescriptionLabel.DataBindings.Clear();
                ViewModelElement = null;
            }
        }

        /// <summary>
        /// Perform layout calculations in <see cref="Control.Resize"/> event.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs">EventArgs</see> that contains the event data.</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            ResizeControls(true, true);
        }

        // Get the the DTM specific area control (inside the host panel)
        // Returns null if there is no DTM specific custom control.
        Control GetDtmSepcificAreaControl()
        {
            Control dtmSpecificAreaHost;
            if (!Controls.ContainsKey(DtmSpecificAreaHostId))
            {
                return null;
            }

            dtmSpecificAreaHost = Controls[DtmSpecificAreaHostId];
            return (dtmSpecificAreaHost.Controls.Count == 1) ? dtmSpecificAreaHost.Controls[0] : null;
        }

        Control GetOrCreateDtmSpecificAreaHost()
        {
            if (Controls.ContainsKey(DtmSpecificAreaHostId))
            {
                return Controls[DtmSpecificAreaHostId];
            }

            // The DTM specific area host will be in the center between the image and the logo:
            int centerSpacing = _companyLogoBox.Left - _devicePictureBox.Right - 16;
            int width = Math.Max(0, centerSpacing / 2);
            Panel hostControl = new Panel()
            {
                Name = DtmSpecificAreaHostId,
                Top = Spacing,
                Height = Math.Max(0, Height - 16), // Spacing
                Left = _companyLogoBox.Left - Spacing - width,
                Width = width,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };

            Controls.Add(hostControl);

            ResizeControls(true, false);

            return hostControl;
        }

        void RemoveDtmSpecificAreaHost()
        {
            if (!Controls.ContainsKey(DtmSpecificAreaHostId))
            {
                return;
            }

            Control dtmSpecificAreaHost = Controls[DtmSpecificAreaHostId];
            Controls.Remove(dtmSpecificAreaHost);
            dtmSpecificAreaHost.Dispose();

            ResizeControls(true, false);
        }

        void SetDtmSpecificArea(Control control)
        {
            if (control == null)
            {
                RemoveDtmSpecificAreaHost();
                return;
            }

            Control hostControl = GetOrCreateDtmSpecificAreaHost();
            hostControl.Controls.Clear();
            control.Dock = DockStyle.Fill;
            hostControl.Controls.Add(control);
        }

        // Calculates the image boundaries and size mode.
        void ResizePictureBox(bool alignRight, PictureBox pictureBox)
        {
            int pictureBoxHeightMax = Height - (2 * Spacing);
            int imageWidth;

            Size size = (pictureBox.Image != null) ? pictureBox.Image.Size : Size.Empty;

            bool isSizeModeStretch = false;
            if (size.Height > pictureBoxHeightMax)
            {
                imageWidth = (int)(((float)pictureBoxHeightMax / (float)size.Height) * size.Width);
                isSizeModeStretch = true;
            }
            else
            {
                imageWidth = size.Width;
            }

            pictureBox.Size = new Size(imageWidth, pictureBoxHeightMax);

            if (alignRight)
            {
                pictureBox.Left = Width - Spacing - imageWidth;
            }
            else
            {
                pictureBox.Left = Spacing;
            }

            pictureBox.SizeMode = isSizeModeStretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.CenterImage;

            ResizeControls(true, true);
        }

        void ResizeControls(bool resizeLabels, bool resizeCustomControl)
        {
            if (resizeCustomControl)
            {
                // If we have a custom element, resize it:
                // The DTM specific area host will be in the center between the image and the logo:
                if (Controls.ContainsKey(DtmSpecificAreaHostId))
                {
                    Control controlHost = Controls[DtmSpecificAreaHostId];
                    int centerSpacing = _companyLogoBox.Left - _devicePictureBox.Right - 16;
                    int width = centerSpacing / 2;
                    controlHost.Left = _companyLogoBox.Left - Spacing - width;
                    controlHost.Width = width;
                }
            }

            if (resizeLabels)
            {
                // If we have images, set the label boundaries accordingly
                Control rightStopper = _companyLogoBox;
                if (Controls.ContainsKey(DtmSpecificAreaHostId))
                {
                    // If we have a custom control, take this as stopper
                    rightStopper = Controls[DtmSpecificAreaHostId];
                }

                int labelPosition = _devicePictureBox.Right + Spacing;
                int labelWidth = Math.Max(0, rightStopper.Left - labelPosition - Spacing);

                _deviceNameLabel.Left = _deviceDescriptionLabel.Left = _dtmSpecificLineLabel.Left = labelPosition;
                _deviceNameLabel.Width = _deviceDescriptionLabel.Width = _dtmSpecificLineLabel.Width = labelWidth;
            }


        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer _components;
        private PictureBox _devicePictureBox;
        private PictureBox _companyLogoBox;
        private Label _deviceNameLabel;
        private Label _deviceDescriptionLabel;
        private Label _dtmSpecificLineLabel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IdentificationArea));
            this._devicePictureBox = new System.Windows.Forms.PictureBox();
            this._companyLogoBox = new System.Windows.Forms.PictureBox();
            this._deviceNameLabel = new System.Windows.Forms.Label();
            this._deviceDescriptionLabel = new System.Windows.Forms.Label();
            this._dtmSpecificLineLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._devicePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._companyLogoBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _devicePictureBox
            // 
            this._devicePictureBox.BackColor = System.Drawing.Color.Transparent;
            this._devicePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("_devicePictureBox.Image")));
            this._devicePictureBox.Location = new System.Drawing.Point(8, 8);
            this._devicePictureBox.Name = "_devicePictureBox";
            this._devicePictureBox.Size = new System.Drawing.Size(64, 64);
            this._devicePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._devicePictureBox.TabIndex = 0;
            this._devicePictureBox.TabStop = false;
            // 
            // _companyLogoBox
            // 
            this._companyLogoBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._companyLogoBox.BackColor = System.Drawing.Color.Transparent;
            this._companyLogoBox.Image = ((System.Drawing.Image)(resources.GetObject("_companyLogoBox.Image")));
            this._companyLogoBox.Location = new System.Drawing.Point(528, 8);
            this._companyLogoBox.Name = "_companyLogoBox";
            this._companyLogoBox.Size = new System.Drawing.Size(64, 64);
            this._companyLogoBox.TabIndex = 1;
            this._companyLogoBox.TabStop = false;
            // 
            // _deviceNameLabel
            // 
            this._deviceNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._deviceNameLabel.BackColor = System.Drawing.Color.Transparent;
            this._deviceNameLabel.Location = new System.Drawing.Point(80, 8);
            this._deviceNameLabel.Name = "_deviceNameLabel";
            this._deviceNameLabel.Size = new System.Drawing.Size(440, 14);
            this._deviceNameLabel.TabIndex = 2;
            this._deviceNameLabel.Text = "Device Name";
            // 
            // _deviceDescriptionLabel
            // 
            this._deviceDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._deviceDescriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this._deviceDescriptionLabel.Location = new System.Drawing.Point(80, 33);
            this._deviceDescriptionLabel.Name = "_deviceDescriptionLabel";
            this._deviceDescriptionLabel.Size = new System.Drawing.Size(440, 14);
            this._deviceDescriptionLabel.TabIndex = 3;
            this._deviceDescriptionLabel.Text = "Device Description";
            // 
            // _dtmSpecificLineLabel
            // 
            this._dtmSpecificLineLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._dtmSpecificLineLabel.BackColor = System.Drawing.Color.Transparent;
            this._dtmSpecificLineLabel.Location = new System.Drawing.Point(80, 58);
            this._dtmSpecificLineLabel.Name = "_dtmSpecificLineLabel";
            this._dtmSpecificLineLabel.Size = new System.Drawing.Size(440, 14);
            this._dtmSpecificLineLabel.TabIndex = 4;
            this._dtmSpecificLineLabel.Text = "DTM Specific Line (optional)";
            // 
            // IdentificationArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this._dtmSpecificLineLabel);
            this.Controls.Add(this._deviceDescriptionLabel);
            this.Controls.Add(this._deviceNameLabel);
            this.Controls.Add(this._companyLogoBox);
            this.Controls.Add(this._devicePictureBox);
            this.Name = "IdentificationArea";
            this.Size = new System.Drawing.Size(600, 80);
            ((System.ComponentModel.ISupportInitialize)(this._devicePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._companyLogoBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
