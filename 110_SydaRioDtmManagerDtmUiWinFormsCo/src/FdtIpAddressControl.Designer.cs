namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    using System.CodeDom.Compiler;

    [GeneratedCode("Visual Studio", "9.0.0.0")]
    public partial class FdtIpAddressControl
    {
        #region Private Fields

        private System.ComponentModel.IContainer _components;

        private SydaRio.DtmManager.DtmUi.WinFormsControls.IpControl.IpAddressControl _valueControl;

        #endregion

        #region Public Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private void InitializeComponent()
        {
            this._valueControl = new SydaRio.DtmManager.DtmUi.WinFormsControls.IpControl.IpAddressControl();
            this.SuspendLayout();
            // 
            // _valueControl
            // 
            this._valueControl.BackColor = System.Drawing.SystemColors.Window;
            this._valueControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._valueControl.IpAddress = new System.Net.IPAddress(((long)(0)));
            this._valueControl.Location = new System.Drawing.Point(180, 3);
            this._valueControl.Name = "_valueControl";
            this._valueControl.ReadOnly = false;
            this._valueControl.Size = new System.Drawing.Size(150, 24);
            this._valueControl.TabIndex = 4;
            this._valueControl.Text = "0.0.0.0";
            this._valueControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleKeyPress);
            this._valueControl.Leave += new System.EventHandler(this.HandleLeave);
            // 
            // FdtIpAddressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._valueControl);
            this.Name = "FdtIpAddressControl";
            this.Controls.SetChildIndex(this._valueControl, 0);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
