namespace Telnelin.RS6045UI.Fields
{
    partial class AutoContOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoContOptions));
            this.m_btnStart = new System.Windows.Forms.Button();
            this.m_gbSafetyDistance = new System.Windows.Forms.GroupBox();
            this.m_tableLayout1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_lblEquation = new System.Windows.Forms.Label();
            this.m_lblResol = new System.Windows.Forms.Label();
            this.m_txtResol = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblVelVehicle = new System.Windows.Forms.Label();
            this.m_txtVelVehicle = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblVelVehicleUnit = new System.Windows.Forms.Label();
            this.m_lblRespTime = new System.Windows.Forms.Label();
            this.m_txtRespTime = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblRespTimeUnit = new System.Windows.Forms.Label();
            this.m_lblSysMeaError = new System.Windows.Forms.Label();
            this.m_txtSysMeaError = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblSysMeaValUnit = new System.Windows.Forms.Label();
            this.m_lblVarParam = new System.Windows.Forms.Label();
            this.m_lblVarParamUnit = new System.Windows.Forms.Label();
            this.m_lblExtRespTime = new System.Windows.Forms.Label();
            this.m_lblExtRespTimeUnit = new System.Windows.Forms.Label();
            this.m_lblSep = new System.Windows.Forms.Label();
            this.m_lblSafetyDistance = new System.Windows.Forms.Label();
            this.m_lblSafetyDistUnit = new System.Windows.Forms.Label();
            this.m_txtSafetyDistance = new System.Windows.Forms.TextBox();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_pnlButton = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_numExtRespTime = new Ixmerix.UIControlLibrary.StrictNumericUpDown();
            this.m_epStart = new Ixmerix.UIControlLibrary.ErrorProviderFixed(this.components);
            this.m_gbSafetyDistance.SuspendLayout();
            this.m_tableLayout1.SuspendLayout();
            this.m_pnlButton.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numExtRespTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_epStart)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnStart
            // 
            resources.ApplyResources(this.m_btnStart, "m_btnStart");
            this.m_btnStart.Name = "m_btnStart";
            this.m_btnStart.UseVisualStyleBackColor = true;
            // 
            // m_gbSafetyDistance
            // 
            resources.ApplyResources(this.m_gbSafetyDistance, "m_gbSafetyDistance");
            this.m_gbSafetyDistance.Controls.Add(this.m_tableLayout1);
            this.m_gbSafetyDistance.Name = "m_gbSafetyDistance";
            this.m_gbSafetyDistance.TabStop = false;
            this.m_gbSafetyDistance.Enter += new System.EventHandler(this.m_gbSafetyDistance_Enter);
            // 
            // m_tableLayout1
            // 
            resources.ApplyResources(this.m_tableLayout1, "m_tableLayout1");
            this.m_tableLayout1.Controls.Add(this.m_lblEquation, 0, 8);
            this.m_tableLayout1.Controls.Add(this.m_lblResol, 0, 0);
            this.m_tableLayout1.Controls.Add(this.m_txtResol, 1, 0);
            this.m_tableLayout1.Controls.Add(this.m_lblVelVehicle, 0, 1);
            this.m_tableLayout1.Controls.Add(this.m_txtVelVehicle, 1, 1);
            this.m_tableLayout1.Controls.Add(this.m_lblVelVehicleUnit, 2, 1);
            this.m_tableLayout1.Controls.Add(this.m_lblRespTime, 0, 2);
            this.m_tableLayout1.Controls.Add(this.m_txtRespTime, 1, 2);
            this.m_tableLayout1.Controls.Add(this.m_lblRespTimeUnit, 2, 2);
            this.m_tableLayout1.Controls.Add(this.m_lblSysMeaError, 0, 3);
            this.m_tableLayout1.Controls.Add(this.m_txtSysMeaError, 1, 3);
            this.m_tableLayout1.Controls.Add(this.m_lblSysMeaValUnit, 2, 3);
            this.m_tableLayout1.Controls.Add(this.m_lblVarParam, 0, 4);
            this.m_tableLayout1.Controls.Add(this.m_lblVarParamUnit, 2, 4);
            this.m_tableLayout1.Controls.Add(this.m_lblExtRespTime, 0, 5);
            this.m_tableLayout1.Controls.Add(this.m_numExtRespTime, 1, 5);
            this.m_tableLayout1.Controls.Add(this.m_lblExtRespTimeUnit, 2, 5);
            this.m_tableLayout1.Controls.Add(this.m_lblSep, 0, 6);
            this.m_tableLayout1.Controls.Add(this.m_lblSafetyDistance, 0, 7);
            this.m_tableLayout1.Controls.Add(this.m_lblSafetyDistUnit, 2, 8);
            this.m_tableLayout1.Controls.Add(this.m_txtSafetyDistance, 1, 8);
            this.m_tableLayout1.Name = "m_tableLayout1";
            // 
            // m_lblEquation
            // 
            resources.ApplyResources(this.m_lblEquation, "m_lblEquation");
            this.m_lblEquation.Name = "m_lblEquation";
            // 
            // m_lblResol
            // 
            resources.ApplyResources(this.m_lblResol, "m_lblResol");
            this.m_lblResol.Name = "m_lblResol";
            // 
            // m_txtResol
            // 
            resources.ApplyResources(this.m_txtResol, "m_txtResol");
            this.m_txtResol.Name = "m_txtResol";
            this.m_txtResol.ReadOnly = true;
            // 
            // m_lblVelVehicle
            // 
            resources.ApplyResources(this.m_lblVelVehicle, "m_lblVelVehicle");
            this.m_lblVelVehicle.Name = "m_lblVelVehicle";
            // 
            // m_txtVelVehicle
            // 
            resources.ApplyResources(this.m_txtVelVehicle, "m_txtVelVehicle");
            this.m_txtVelVehicle.Name = "m_txtVelVehicle";
            this.m_txtVelVehicle.ReadOnly = true;
            // 
            // m_lblVelVehicleUnit
            // 
            resources.ApplyResources(this.m_lblVelVehicleUnit, "m_lblVelVehicleUnit");
            this.m_lblVelVehicleUnit.Name = "m_lblVelVehicleUnit";
            // 
            // m_lblRespTime
            // 
            resources.ApplyResources(this.m_lblRespTime, "m_lblRespTime");
            this.m_lblRespTime.Name = "m_lblRespTime";
            // 
            // m_txtRespTime
            // 
            resources.ApplyResources(this.m_txtRespTime, "m_txtRespTime");
            this.m_txtRespTime.Name = "m_txtRespTime";
            this.m_txtRespTime.ReadOnly = true;
            // 
            // m_lblRespTimeUnit
            // 
            resources.ApplyResources(this.m_lblRespTimeUnit, "m_lblRespTimeUnit");
            this.m_lblRespTimeUnit.Name = "m_lblRespTimeUnit";
            // 
            // m_lblSysMeaError
            // 
            resources.ApplyResources(this.m_lblSysMeaError, "m_lblSysMeaError");
            this.m_lblSysMeaError.Name = "m_lblSysMeaError";
            // 
            // m_txtSysMeaError
            // 
            resources.ApplyResources(this.m_txtSysMeaError, "m_txtSysMeaError");
            this.m_txtSysMeaError.Name = "m_txtSysMeaError";
            this.m_txtSysMeaError.ReadOnly = true;
            // 
            // m_lblSysMeaValUnit
            // 
            resources.ApplyResources(this.m_lblSysMeaValUnit, "m_lblSysMeaValUnit");
            this.m_lblSysMeaValUnit.Name = "m_lblSysMeaValUnit";
            // 
            // m_lblVarParam
            // 
            resources.ApplyResources(this.m_lblVarParam, "m_lblVarParam");
            this.m_lblVarParam.Name = "m_lblVarParam";
            // 
            // m_lblVarParamUnit
            // 
            resources.ApplyResources(this.m_lblVarParamUnit, "m_lblVarParamUnit");
            this.m_lblVarParamUnit.Name = "m_lblVarParamUnit";
            // 
            // m_lblExtRespTime
            // 
            resources.ApplyResources(this.m_lblExtRespTime, "m_lblExtRespTime");
            this.m_lblExtRespTime.Name = "m_lblExtRespTime";
            // 
            // m_lblExtRespTimeUnit
            // 
            resources.ApplyResources(this.m_lblExtRespTimeUnit, "m_lblExtRespTimeUnit");
            this.m_lblExtRespTimeUnit.Name = "m_lblExtRespTimeUnit";
            // 
            // m_lblSep
            // 
            this.m_lblSep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_tableLayout1.SetColumnSpan(this.m_lblSep, 3);
            resources.ApplyResources(this.m_lblSep, "m_lblSep");
            this.m_lblSep.Name = "m_lblSep";
            // 
            // m_lblSafetyDistance
            // 
            resources.ApplyResources(this.m_lblSafetyDistance, "m_lblSafetyDistance");
            this.m_lblSafetyDistance.Name = "m_lblSafetyDistance";
            // 
            // m_lblSafetyDistUnit
            // 
            resources.ApplyResources(this.m_lblSafetyDistUnit, "m_lblSafetyDistUnit");
            this.m_lblSafetyDistUnit.Name = "m_lblSafetyDistUnit";
            // 
            // m_txtSafetyDistance
            // 
            this.m_txtSafetyDistance.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtSafetyDistance.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.m_txtSafetyDistance, "m_txtSafetyDistance");
            this.m_txtSafetyDistance.Name = "m_txtSafetyDistance";
            this.m_txtSafetyDistance.ReadOnly = true;
            // 
            // m_btnClose
            // 
            resources.ApplyResources(this.m_btnClose, "m_btnClose");
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.UseVisualStyleBackColor = true;
            // 
            // m_pnlButton
            // 
            this.m_pnlButton.Controls.Add(this.label1);
            this.m_pnlButton.Controls.Add(this.m_btnStart);
            this.m_pnlButton.Controls.Add(this.m_btnClose);
            resources.ApplyResources(this.m_pnlButton, "m_pnlButton");
            this.m_pnlButton.Name = "m_pnlButton";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Name = "label1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.m_pnlButton, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_gbSafetyDistance, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // m_numExtRespTime
            // 
            this.m_numExtRespTime.AutoSelect = false;
            resources.ApplyResources(this.m_numExtRespTime, "m_numExtRespTime");
            this.m_numExtRespTime.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.m_numExtRespTime.Name = "m_numExtRespTime";
            this.m_numExtRespTime.ValueChanged += new System.EventHandler(this.ExtRespTime_ValueChanged);
            // 
            // m_epStart
            // 
            this.m_epStart.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.m_epStart.ContainerControl = this;
            // 
            // AutoContOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AutoContOptions";
            this.m_gbSafetyDistance.ResumeLayout(false);
            this.m_tableLayout1.ResumeLayout(false);
            this.m_tableLayout1.PerformLayout();
            this.m_pnlButton.ResumeLayout(false);
            this.m_pnlButton.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_numExtRespTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_epStart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox m_gbSafetyDistance;
        public System.Windows.Forms.Button m_btnClose;
        private System.Windows.Forms.TableLayoutPanel m_tableLayout1;
        private System.Windows.Forms.Label m_lblResol;
        private System.Windows.Forms.Label m_lblRespTimeUnit;
        private System.Windows.Forms.Label m_lblRespTime;
        private System.Windows.Forms.Label m_lblVelVehicle;
        private System.Windows.Forms.Label m_lblVelVehicleUnit;
        private System.Windows.Forms.Label m_lblSysMeaError;
        private System.Windows.Forms.Label m_lblSysMeaValUnit;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtResol;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtRespTime;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtVelVehicle;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtSysMeaError;
        private System.Windows.Forms.Label m_lblExtRespTime;
        private System.Windows.Forms.Label m_lblExtRespTimeUnit;
        private Ixmerix.UIControlLibrary.StrictNumericUpDown m_numExtRespTime;
        private System.Windows.Forms.Label m_lblVarParam;
        private System.Windows.Forms.Label m_lblVarParamUnit;
        private System.Windows.Forms.Label m_lblSep;
        private System.Windows.Forms.TextBox m_txtSafetyDistance;
        private System.Windows.Forms.Label m_lblSafetyDistUnit;
        private System.Windows.Forms.Label m_lblSafetyDistance;
        private System.Windows.Forms.Label m_lblEquation;
        private Ixmerix.UIControlLibrary.ErrorProviderFixed m_epStart;
        private System.Windows.Forms.Panel m_pnlButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
    }
}
