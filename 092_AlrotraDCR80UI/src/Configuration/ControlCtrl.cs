using System;
using System.Windows.Forms;
using Telnelin.Services;

namespace Alrotra.DCR80UI.Configuration
{
    /// <summary>
    /// The "Control" page (091 asks for it): the reading regions of the high-density and the
    /// wide-angle field, each in a <see cref="ROISettingsCtrl"/>.
    /// </summary>
    public class ControlCtrl : ConfigBaseCtrl
    {
        private ROISettingsCtrl highDensityRoiCtrl;
        private ROISettingsCtrl wideAngleRoiCtrl;

        public ControlCtrl(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();

            highDensityRoiCtrl.InitControl(lookup);
            highDensityRoiCtrl.InitGroupBox(ROISettingsCtrl.ROIType.HighDensityField);
            wideAngleRoiCtrl.InitControl(lookup);
            wideAngleRoiCtrl.InitGroupBox(ROISettingsCtrl.ROIType.WideAngleField);

            // The page's reset puts the model back to the defaults; the regions' controls are bound
            // in their own services, so they show the defaults after it.
            FactoryDefaultToolButton.Click += (sender, e) =>
            {
                highDensityRoiCtrl.ParameterControlService.UpdateControls();
                wideAngleRoiCtrl.ParameterControlService.UpdateControls();
            };
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                EventClient.OnAfterSave += OnAfterSave;
                EventClient.OnParameterValueChanged += OnParmeterValueChanged;
                ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                EventClient.OnAfterSave -= OnAfterSave;
                EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }

            highDensityRoiCtrl.ProcessParentChanged(Parent);
            wideAngleRoiCtrl.ProcessParentChanged(Parent);

            base.OnParentChanged(e);
        }

        private void InitializeComponent()
        {
            this.highDensityRoiCtrl = new ROISettingsCtrl();
            this.wideAngleRoiCtrl = new ROISettingsCtrl();
            this.SuspendLayout();
            // Each region is a page of its own (docked to fill): here the two stand one above the other.
            this.highDensityRoiCtrl.Dock = DockStyle.None;
            this.wideAngleRoiCtrl.Dock = DockStyle.None;
            this.highDensityRoiCtrl.Location = new System.Drawing.Point(10, 10);
            this.highDensityRoiCtrl.Name = "highDensityRoiCtrl";
            this.highDensityRoiCtrl.TabIndex = 0;
            this.wideAngleRoiCtrl.Location = new System.Drawing.Point(10, 10 + this.highDensityRoiCtrl.Height + 6);
            this.wideAngleRoiCtrl.Name = "wideAngleRoiCtrl";
            this.wideAngleRoiCtrl.TabIndex = 1;
            this.AutoScroll = true;
            this.Controls.Add(this.highDensityRoiCtrl);
            this.Controls.Add(this.wideAngleRoiCtrl);
            this.Name = "ControlCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.ResumeLayout(false);
        }
    }
}
