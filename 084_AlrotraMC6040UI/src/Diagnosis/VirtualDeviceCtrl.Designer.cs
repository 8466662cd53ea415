namespace Alrotra.MC6040UI.Diagnosis {
    partial class VirtualDeviceCtrl {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VirtualDeviceCtrl));
            this.m_Dip2 = new Alrotra.Ui.Technical.Switch.DipSwitch();
            this.m_Dip1 = new Alrotra.Ui.Technical.Switch.DipSwitch();
            this.m_Display = new Alrotra.Ui.Technical.Digital.SevenSegArray();
            this.m_Power = new Alrotra.Ui.Technical.Led.LedCtrl();
            this.m_Ossd = new Alrotra.Ui.Technical.Led.LedCtrl();
            this.m_Error = new Alrotra.Ui.Technical.Led.LedCtrl();
            this.m_Wa = new Alrotra.Ui.Technical.Led.LedCtrl();
            this.m_Sensor1 = new Alrotra.Ui.Technical.Led.LedCtrl();
            this.m_BwsOssd = new Alrotra.Ui.Technical.Led.LedCtrl();
            this.m_MutingEnable = new Alrotra.Ui.Technical.Led.LedCtrl();
            this.m_Reset = new Alrotra.Ui.Technical.Led.LedCtrl();
            this.m_Muting = new Alrotra.Ui.Technical.Led.LedCtrl();
            this.m_Ready = new Alrotra.Ui.Technical.Led.LedCtrl();
            this.m_Ms3 = new Alrotra.Ui.Technical.Led.LedCtrl();
            this.m_Ms4 = new Alrotra.Ui.Technical.Led.LedCtrl();
            this.m_Ms1 = new Alrotra.Ui.Technical.Led.LedCtrl();
            this.m_Ms2 = new Alrotra.Ui.Technical.Led.LedCtrl();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // m_Dip2
            // 
            resources.ApplyResources(this.m_Dip2, "m_Dip2");
            this.m_Dip2.BackColor = System.Drawing.Color.Black;
            this.m_Dip2.ContactCount = 8;
            this.m_Dip2.ForeColor = System.Drawing.Color.Silver;
            this.m_Dip2.Name = "m_Dip2";
            this.m_toolTip.SetToolTip(this.m_Dip2, resources.GetString("m_Dip2.ToolTip"));
            this.m_Dip2.Value = 0;
            // 
            // m_Dip1
            // 
            resources.ApplyResources(this.m_Dip1, "m_Dip1");
            this.m_Dip1.BackColor = System.Drawing.Color.Black;
            this.m_Dip1.ContactCount = 8;
            this.m_Dip1.ForeColor = System.Drawing.Color.Silver;
            this.m_Dip1.Name = "m_Dip1";
            this.m_toolTip.SetToolTip(this.m_Dip1, resources.GetString("m_Dip1.ToolTip"));
            this.m_Dip1.Value = 0;
            // 
            // m_Display
            // 
            resources.ApplyResources(this.m_Display, "m_Display");
            this.m_Display.ArrayCount = 4;
            this.m_Display.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(41)))));
            this.m_Display.ColorDark = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(182)))), ((int)(((byte)(31)))));
            this.m_Display.ColorLight = System.Drawing.Color.Red;
            this.m_Display.DecimalShow = false;
            this.m_Display.ElementBorder = false;
            this.m_Display.ElementPadding = new System.Windows.Forms.Padding(4);
            this.m_Display.ElementSpace = 4;
            this.m_Display.ElementWidth = 9;
            this.m_Display.GridHeight = 80;
            this.m_Display.GridWidth = 48;
            this.m_Display.ItalicFactor = 0F;
            this.m_Display.Name = "m_Display";
            this.m_Display.TabStop = false;
            this.m_toolTip.SetToolTip(this.m_Display, resources.GetString("m_Display.ToolTip"));
            this.m_Display.Value = "E 89";
            // 
            // m_Power
            // 
            resources.ApplyResources(this.m_Power, "m_Power");
            this.m_Power.BackColor = System.Drawing.Color.Transparent;
            this.m_Power.BlinkInterval = 750;
            this.m_Power.Color = System.Drawing.Color.Lime;
            this.m_Power.Name = "m_Power";
            this.m_Power.State = Alrotra.Ui.Technical.Led.LedCtrl.eLedState.On;
            this.m_toolTip.SetToolTip(this.m_Power, resources.GetString("m_Power.ToolTip"));
            // 
            // m_Ossd
            // 
            resources.ApplyResources(this.m_Ossd, "m_Ossd");
            this.m_Ossd.BackColor = System.Drawing.Color.Transparent;
            this.m_Ossd.BlinkInterval = 750;
            this.m_Ossd.Color = System.Drawing.Color.Lime;
            this.m_Ossd.Name = "m_Ossd";
            this.m_Ossd.State = Alrotra.Ui.Technical.Led.LedCtrl.eLedState.On;
            this.m_toolTip.SetToolTip(this.m_Ossd, resources.GetString("m_Ossd.ToolTip"));
            // 
            // m_Error
            // 
            resources.ApplyResources(this.m_Error, "m_Error");
            this.m_Error.BackColor = System.Drawing.Color.Transparent;
            this.m_Error.BlinkInterval = 750;
            this.m_Error.Color = System.Drawing.Color.Red;
            this.m_Error.Name = "m_Error";
            this.m_Error.State = Alrotra.Ui.Technical.Led.LedCtrl.eLedState.On;
            this.m_toolTip.SetToolTip(this.m_Error, resources.GetString("m_Error.ToolTip"));
            // 
            // m_Wa
            // 
            resources.ApplyResources(this.m_Wa, "m_Wa");
            this.m_Wa.BackColor = System.Drawing.Color.Transparent;
            this.m_Wa.BlinkInterval = 750;
            this.m_Wa.Color = System.Drawing.Color.Yellow;
            this.m_Wa.Name = "m_Wa";
            this.m_Wa.State = Alrotra.Ui.Technical.Led.LedCtrl.eLedState.On;
            this.m_toolTip.SetToolTip(this.m_Wa, resources.GetString("m_Wa.ToolTip"));
            // 
            // m_Sensor1
            // 
            resources.ApplyResources(this.m_Sensor1, "m_Sensor1");
            this.m_Sensor1.BackColor = System.Drawing.Color.Transparent;
            this.m_Sensor1.BlinkInterval = 750;
            this.m_Sensor1.Color = System.Drawing.Color.Lime;
            this.m_Sensor1.Name = "m_Sensor1";
            this.m_Sensor1.State = Alrotra.Ui.Technical.Led.LedCtrl.eLedState.On;
            this.m_toolTip.SetToolTip(this.m_Sensor1, resources.GetString("m_Sensor1.ToolTip"));
            // 
            // m_BwsOssd
            // 
            resources.ApplyResources(this.m_BwsOssd, "m_BwsOssd");
            this.m_BwsOssd.BackColor = System.Drawing.Color.Transparent;
            this.m_BwsOssd.BlinkInterval = 750;
            this.m_BwsOssd.Color = System.Drawing.Color.Lime;
            this.m_BwsOssd.Name = "m_BwsOssd";
            this.m_BwsOssd.State = Alrotra.Ui.Technical.Led.LedCtrl.eLedState.On;
            this.m_toolTip.SetToolTip(this.m_BwsOssd, resources.GetString("m_BwsOssd.ToolTip"));
            // 
            // m_MutingEnable
            // 
            resources.ApplyResources(this.m_MutingEnable, "m_MutingEnable");
            this.m_MutingEnable.BackColor = System.Drawing.Color.Transparent;
            this.m_MutingEnable.BlinkInterval = 750;
            this.m_MutingEnable.Color = System.Drawing.Color.White;
            this.m_MutingEnable.Name = "m_MutingEnable";
            this.m_MutingEnable.State = Alrotra.Ui.Technical.Led.LedCtrl.eLedState.On;
            this.m_toolTip.SetToolTip(this.m_MutingEnable, resources.GetString("m_MutingEnable.ToolTip"));
            // 
            // m_Reset
            // 
            resources.ApplyResources(this.m_Reset, "m_Reset");
            this.m_Reset.BackColor = System.Drawing.Color.Transparent;
            this.m_Reset.BlinkInterval = 750;
            this.m_Reset.Color = System.Drawing.Color.Yellow;
            this.m_Reset.Name = "m_Reset";
            this.m_Reset.State = Alrotra.Ui.Technical.Led.LedCtrl.eLedState.On;
            this.m_toolTip.SetToolTip(this.m_Reset, resources.GetString("m_Reset.ToolTip"));
            // 
            // m_Muting
            // 
            resources.ApplyResources(this.m_Muting, "m_Muting");
            this.m_Muting.BackColor = System.Drawing.Color.Transparent;
            this.m_Muting.BlinkInterval = 750;
            this.m_Muting.Color = System.Drawing.Color.DodgerBlue;
            this.m_Muting.Name = "m_Muting";
            this.m_Muting.State = Alrotra.Ui.Technical.Led.LedCtrl.eLedState.On;
            this.m_toolTip.SetToolTip(this.m_Muting, resources.GetString("m_Muting.ToolTip"));
            // 
            // m_Ready
            // 
            resources.ApplyResources(this.m_Ready, "m_Ready");
            this.m_Ready.BackColor = System.Drawing.Color.Transparent;
            this.m_Ready.BlinkInterval = 750;
            this.m_Ready.Color = System.Drawing.Color.Red;
            this.m_Ready.Name = "m_Ready";
            this.m_Ready.State = Alrotra.Ui.Technical.Led.LedCtrl.eLedState.On;
            this.m_toolTip.SetToolTip(this.m_Ready, resources.GetString("m_Ready.ToolTip"));
            // 
            // m_Ms3
            // 
            resources.ApplyResources(this.m_Ms3, "m_Ms3");
            this.m_Ms3.BackColor = System.Drawing.Color.Transparent;
            this.m_Ms3.BlinkInterval = 750;
            this.m_Ms3.Color = System.Drawing.Color.Lime;
            this.m_Ms3.Name = "m_Ms3";
            this.m_Ms3.State = Alrotra.Ui.Technical.Led.LedCtrl.eLedState.On;
            this.m_toolTip.SetToolTip(this.m_Ms3, resources.GetString("m_Ms3.ToolTip"));
            // 
            // m_Ms4
            // 
            resources.ApplyResources(this.m_Ms4, "m_Ms4");
            this.m_Ms4.BackColor = System.Drawing.Color.Transparent;
            this.m_Ms4.BlinkInterval = 750;
            this.m_Ms4.Color = System.Drawing.Color.Lime;
            this.m_Ms4.Name = "m_Ms4";
            this.m_Ms4.State = Alrotra.Ui.Technical.Led.LedCtrl.eLedState.On;
            this.m_toolTip.SetToolTip(this.m_Ms4, resources.GetString("m_Ms4.ToolTip"));
            // 
            // m_Ms1
            // 
            resources.ApplyResources(this.m_Ms1, "m_Ms1");
            this.m_Ms1.BackColor = System.Drawing.Color.Transparent;
            this.m_Ms1.BlinkInterval = 750;
            this.m_Ms1.Color = System.Drawing.Color.Lime;
            this.m_Ms1.Name = "m_Ms1";
            this.m_Ms1.State = Alrotra.Ui.Technical.Led.LedCtrl.eLedState.On;
            this.m_toolTip.SetToolTip(this.m_Ms1, resources.GetString("m_Ms1.ToolTip"));
            // 
            // m_Ms2
            // 
            resources.ApplyResources(this.m_Ms2, "m_Ms2");
            this.m_Ms2.BackColor = System.Drawing.Color.Transparent;
            this.m_Ms2.BlinkInterval = 750;
            this.m_Ms2.Color = System.Drawing.Color.Lime;
            this.m_Ms2.Name = "m_Ms2";
            this.m_Ms2.State = Alrotra.Ui.Technical.Led.LedCtrl.eLedState.On;
            this.m_toolTip.SetToolTip(this.m_Ms2, resources.GetString("m_Ms2.ToolTip"));
            // 
            // VirtualDeviceCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Alrotra.MC6040UI.Properties.Resources.MC6040UI;
            this.Controls.Add(this.m_Ms1);
            this.Controls.Add(this.m_Ms2);
            this.Controls.Add(this.m_Ms3);
            this.Controls.Add(this.m_Ms4);
            this.Controls.Add(this.m_Ready);
            this.Controls.Add(this.m_Reset);
            this.Controls.Add(this.m_Muting);
            this.Controls.Add(this.m_MutingEnable);
            this.Controls.Add(this.m_BwsOssd);
            this.Controls.Add(this.m_Sensor1);
            this.Controls.Add(this.m_Wa);
            this.Controls.Add(this.m_Error);
            this.Controls.Add(this.m_Ossd);
            this.Controls.Add(this.m_Power);
            this.Controls.Add(this.m_Display);
            this.Controls.Add(this.m_Dip1);
            this.Controls.Add(this.m_Dip2);
            this.DoubleBuffered = true;
            this.Name = "VirtualDeviceCtrl";
            this.ResumeLayout(false);

        }

        #endregion

        private Alrotra.Ui.Technical.Led.LedCtrl m_Ossd;
        private Alrotra.Ui.Technical.Switch.DipSwitch m_Dip2;
        private Alrotra.Ui.Technical.Switch.DipSwitch m_Dip1;
        private Alrotra.Ui.Technical.Digital.SevenSegArray m_Display;
        private Alrotra.Ui.Technical.Led.LedCtrl m_Ms1;
        private Alrotra.Ui.Technical.Led.LedCtrl m_Ms2;
        private Alrotra.Ui.Technical.Led.LedCtrl m_Ms4;
        private Alrotra.Ui.Technical.Led.LedCtrl m_Ms3;
        private Alrotra.Ui.Technical.Led.LedCtrl m_Wa;
        private Alrotra.Ui.Technical.Led.LedCtrl m_Power;
        private Alrotra.Ui.Technical.Led.LedCtrl m_Error;
        private Alrotra.Ui.Technical.Led.LedCtrl m_Sensor1;
        private Alrotra.Ui.Technical.Led.LedCtrl m_MutingEnable;
        private Alrotra.Ui.Technical.Led.LedCtrl m_BwsOssd;
        private Alrotra.Ui.Technical.Led.LedCtrl m_Muting;
        private Alrotra.Ui.Technical.Led.LedCtrl m_Reset;
        private Alrotra.Ui.Technical.Led.LedCtrl m_Ready;
        private System.Windows.Forms.ToolTip m_toolTip;




    }
}
