using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.UIControlLibrary;
using Telnelin.Services;
using Ixmerix.UIControlLibrary;
using BelmeVio.Parameter;

namespace BelmeVioUI.Configuration
{
    /// <summary>
    /// Decode control page of the CR1xx view (Configuration > Control). The first commit lacks this
    /// page; it is written in plain form from the view that opens it and binds the parameters of the
    /// CR1xx layout's "reading" structure (gain, timeout, beep, prefix) in the way the other pages
    /// of this folder bind theirs: refreshed from the data service whenever values change or are saved.
    /// </summary>
    public class DecodeControlCtrl : DtmAppContent
    {
        private readonly EventClient eventClient;
        private readonly IParameterDataService dataService;

        /// <summary>
        /// Keyed by parameter Id. It drives the reset and refresh loops.
        /// </summary>
        private readonly Dictionary<string, Control> parameterControls = new Dictionary<string, Control>();

        private LeGroupBox readingGroupBox;

        public DecodeControlCtrl(Lookup lookup)
            : base(lookup)
        {
            this.Name = "DecodeControlCtrl";
            this.eventClient = lookup.LookFor<EventClient>();
            this.dataService = lookup.LookFor<IParameterDataService>();

            this.readingGroupBox = new LeGroupBox();
            this.readingGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.readingGroupBox.Location = new Point(10, 10);
            this.readingGroupBox.Size = new Size(680, 144);
            this.readingGroupBox.Text = "Reading";
            this.Controls.Add(this.readingGroupBox);

            this.AddParamCtrl(new NumericParamCtrl(), "reading.gain", 24);
            this.AddParamCtrl(new NumericParamCtrl(), "reading.timeout", 54);
            this.AddParamCtrl(new CheckParamCtrl(), "reading.beep", 84);
            this.AddParamCtrl(new TextParamCtrl(), "reading.prefix", 114);
        }

        private void AddParamCtrl(Control paramCtrl, string id, int top)
        {
            paramCtrl.Location = new Point(62, top);
            paramCtrl.Size = new Size(559, 24);
            paramCtrl.Name = id;
            this.readingGroupBox.Controls.Add(paramCtrl);

            var numericParamCtrl = paramCtrl as NumericParamCtrl;
            var checkParamCtrl = paramCtrl as CheckParamCtrl;
            var textParamCtrl = paramCtrl as TextParamCtrl;
            if (numericParamCtrl != null)
            {
                numericParamCtrl.Id = id;
                numericParamCtrl.ParamNameCtrl.Text = this.dataService.GetString(id);
                this.dataService.BindParamCtrl(numericParamCtrl);
            }
            if (checkParamCtrl != null)
            {
                checkParamCtrl.Id = id;
                checkParamCtrl.CheckBox.Text = this.dataService.GetString(id);
                this.dataService.BindParamCtrl(checkParamCtrl);
            }
            if (textParamCtrl != null)
            {
                textParamCtrl.Id = id;
                textParamCtrl.ParamNameCtrl.Text = this.dataService.GetString(id);
                this.dataService.BindParamCtrl(textParamCtrl);
            }
            this.parameterControls.Add(id, paramCtrl);
        }

        /// <summary>
        /// Subscribes only while the page is hosted and unsubscribes when removed.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent != null)
            {
                this.eventClient.OnAfterSave += this.OnAfterSave;
                this.eventClient.OnParameterValueChanged += this.UpdateParameterControls;
                if (this.m_parentAppPanel != null)
                {
                    this.m_parentAppPanel.CaptionPanel.Text = "Control";
                }

                this.OnAfterSave();
            }
            else
            {
                this.eventClient.OnAfterSave -= this.OnAfterSave;
                this.eventClient.OnParameterValueChanged -= this.UpdateParameterControls;
            }
        }

        /// <summary>
        /// Saved values become the new baseline, so the modified marks are cleared before the reload.
        /// </summary>
        private void OnAfterSave()
        {
            foreach (var control in this.parameterControls.Values)
            {
                var paramCtrl = control as ParamCtrlBase;
                if (paramCtrl != null) paramCtrl.ParamStatus.Modified = false;
                var checkParamCtrl = control as CheckParamCtrl;
                if (checkParamCtrl != null) checkParamCtrl.ParamStatus.Modified = false;
            }
            this.UpdateParameterControls();
        }

        /// <summary>
        /// Pulls the current value of each bound parameter into its control.
        /// </summary>
        private void UpdateParameterControls()
        {
            foreach (var control in this.parameterControls.Values)
            {
                var numericParamCtrl = control as NumericParamCtrl;
                if (numericParamCtrl != null) this.dataService.UpdateParamCtrl(numericParamCtrl);
                var checkParamCtrl = control as CheckParamCtrl;
                if (checkParamCtrl != null) this.dataService.UpdateParamCtrl(checkParamCtrl);
                var textParamCtrl = control as TextParamCtrl;
                if (textParamCtrl != null) this.dataService.UpdateParamCtrl(textParamCtrl);
            }
        }
    }
}
