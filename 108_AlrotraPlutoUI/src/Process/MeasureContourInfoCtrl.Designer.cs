namespace Alrotra.PlutoUI.Process
{
    using Alrotra.Ui.Technical.Led;
    partial class MeasureContourInfoCtrl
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasureContourInfoCtrl));
            this.m_lblSfState = new System.Windows.Forms.Label();
            this.m_lblWfState = new System.Windows.Forms.Label();
            this.m_lblSelectedFt = new System.Windows.Forms.Label();
            this.m_lblOssdState = new System.Windows.Forms.Label();
            this.m_txtSfState = new System.Windows.Forms.TextBox();
            this.m_txtWfState = new System.Windows.Forms.TextBox();
            this.m_txtSelectedFt = new System.Windows.Forms.TextBox();
            this.m_txtOssdState = new System.Windows.Forms.TextBox();
            this.m_txtWf2State = new System.Windows.Forms.TextBox();
            this.m_lblWf2State = new System.Windows.Forms.Label();
            this.m_txtResInterlockState = new System.Windows.Forms.TextBox();
            this.m_lblResInterlockState = new System.Windows.Forms.Label();
            this.m_txtErrorState = new System.Windows.Forms.TextBox();
            this.m_lblErrorState = new System.Windows.Forms.Label();
            this.m_txtRichError = new System.Windows.Forms.RichTextBox();
            this.m_ledPanel = new System.Windows.Forms.Panel();
            this.ledCtrl4 = new LedCtrl();
            this.ledCtrl5 = new LedCtrl();
            this.ledCtrl3 = new LedCtrl();
            this.ledCtrl2 = new LedCtrl();
            this.ledCtrl1 = new LedCtrl();
            this.m_ledPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblSfState
            // 
            resources.ApplyResources(this.m_lblSfState, "m_lblSfState");
            this.m_lblSfState.Name = "m_lblSfState";
            // 
            // m_lblWfState
            // 
            resources.ApplyResources(this.m_lblWfState, "m_lblWfState");
            this.m_lblWfState.Name = "m_lblWfState";
            // 
            // m_lblSelectedFt
            // 
            resources.ApplyResources(this.m_lblSelectedFt, "m_lblSelectedFt");
            this.m_lblSelectedFt.Name = "m_lblSelectedFt";
            // 
            // m_lblOssdState
            // 
            resources.ApplyResources(this.m_lblOssdState, "m_lblOssdState");
            this.m_lblOssdState.Name = "m_lblOssdState";
            // 
            // m_txtSfState
            // 
            this.m_txtSfState.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtSfState.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.m_txtSfState, "m_txtSfState");
            this.m_txtSfState.Name = "m_txtSfState";
            this.m_txtSfState.ReadOnly = true;
            this.m_txtSfState.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // m_txtWfState
            // 
            this.m_txtWfState.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtWfState.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.m_txtWfState, "m_txtWfState");
            this.m_txtWfState.Name = "m_txtWfState";
            this.m_txtWfState.ReadOnly = true;
            this.m_txtWfState.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // m_txtSelectedFt
            // 
            this.m_txtSelectedFt.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtSelectedFt.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.m_txtSelectedFt, "m_txtSelectedFt");
            this.m_txtSelectedFt.Name = "m_txtSelectedFt";
            this.m_txtSelectedFt.ReadOnly = true;
            this.m_txtSelectedFt.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // m_txtOssdState
            // 
            this.m_txtOssdState.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtOssdState.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.m_txtOssdState, "m_txtOssdState");
            this.m_txtOssdState.Name = "m_txtOssdState";
            this.m_txtOssdState.ReadOnly = true;
            this.m_txtOssdState.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // m_txtWf2State
            // 
            this.m_txtWf2State.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtWf2State.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.m_txtWf2State, "m_txtWf2State");
            this.m_txtWf2State.Name = "m_txtWf2State";
            this.m_txtWf2State.ReadOnly = true;
            this.m_txtWf2State.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // m_lblWf2State
            // 
            resources.ApplyResources(this.m_lblWf2State, "m_lblWf2State");
            this.m_lblWf2State.Name = "m_lblWf2State";
            // 
            // m_txtResInterlockState
            // 
            this.m_txtResInterlockState.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtResInterlockState.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.m_txtResInterlockState, "m_txtResInterlockState");
            this.m_txtResInterlockState.Name = "m_txtResInterlockState";
            this.m_txtResInterlockState.ReadOnly = true;
            this.m_txtResInterlockState.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // m_lblResInterlockState
            // 
            resources.ApplyResources(this.m_lblResInterlockState, "m_lblResInterlockState");
            this.m_lblResInterlockState.Name = "m_lblResInterlockState";
            // 
            // m_txtErrorState
            // 
            this.m_txtErrorState.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_txtErrorState, "m_txtErrorState");
            this.m_txtErrorState.Name = "m_txtErrorState";
            this.m_txtErrorState.ReadOnly = true;
            // 
            // m_lblErrorState
            // 
            resources.ApplyResources(this.m_lblErrorState, "m_lblErrorState");
            this.m_lblErrorState.Name = "m_lblErrorState";
            // 
            // m_txtRichError
            // 
            this.m_txtRichError.BackColor = System.Drawing.Color.FromArgb(210, 210, 210);
            resources.ApplyResources(this.m_txtRichError, "m_txtRichError");
            this.m_txtRichError.Name = "m_txtRichError";
            this.m_txtRichError.ReadOnly = true;
            // 
            // m_ledPanel
            // 
            this.m_ledPanel.BackColor = System.Drawing.Color.Black;
            this.m_ledPanel.Controls.Add(this.ledCtrl4);
            this.m_ledPanel.Controls.Add(this.ledCtrl5);
            this.m_ledPanel.Controls.Add(this.ledCtrl3);
            this.m_ledPanel.Controls.Add(this.ledCtrl2);
            this.m_ledPanel.Controls.Add(this.ledCtrl1);
            resources.ApplyResources(this.m_ledPanel, "m_ledPanel");
            this.m_ledPanel.Name = "m_ledPanel";
            // 
            // ledCtrl4
            // 
            this.ledCtrl4.BlinkInterval = 750;
            this.ledCtrl4.Color = System.Drawing.Color.Blue;
            resources.ApplyResources(this.ledCtrl4, "ledCtrl4");
            this.ledCtrl4.Name = "ledCtrl4";
            this.ledCtrl4.SpecialOffColor = System.Drawing.Color.FromArgb(0, 0, 85);
            this.ledCtrl4.State = LedCtrl.eLedState.Off;
            // 
            // ledCtrl5
            // 
            this.ledCtrl5.BlinkInterval = 750;
            this.ledCtrl5.Color = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.ledCtrl5, "ledCtrl5");
            this.ledCtrl5.Name = "ledCtrl5";
            this.ledCtrl5.SpecialOffColor = System.Drawing.Color.FromArgb(85, 85, 0);
            this.ledCtrl5.State = LedCtrl.eLedState.Off;
            // 
            // ledCtrl3
            // 
            this.ledCtrl3.BlinkInterval = 750;
            this.ledCtrl3.Color = System.Drawing.Color.Blue;
            resources.ApplyResources(this.ledCtrl3, "ledCtrl3");
            this.ledCtrl3.Name = "ledCtrl3";
            this.ledCtrl3.SpecialOffColor = System.Drawing.Color.FromArgb(0, 0, 85);
            this.ledCtrl3.State = LedCtrl.eLedState.Off;
            // 
            // ledCtrl2
            // 
            this.ledCtrl2.BlinkInterval = 750;
            this.ledCtrl2.Color = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.ledCtrl2, "ledCtrl2");
            this.ledCtrl2.Name = "ledCtrl2";
            this.ledCtrl2.SpecialOffColor = System.Drawing.Color.FromArgb(85, 85, 0);
            this.ledCtrl2.State = LedCtrl.eLedState.Off;
            // 
            // ledCtrl1
            // 
            this.ledCtrl1.BlinkInterval = 750;
            this.ledCtrl1.Color = System.Drawing.Color.Red;
            resources.ApplyResources(this.ledCtrl1, "ledCtrl1");
            this.ledCtrl1.Name = "ledCtrl1";
            this.ledCtrl1.SpecialOffColor = System.Drawing.Color.FromArgb(85, 0, 0);
            this.ledCtrl1.State = LedCtrl.eLedState.Off;
            // 
            // MeasureContourInfoCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ledPanel);
            this.Controls.Add(this.m_txtRichError);
            this.Controls.Add(this.m_txtResInterlockState);
            this.Controls.Add(this.m_lblResInterlockState);
            this.Controls.Add(this.m_txtErrorState);
            this.Controls.Add(this.m_lblErrorState);
            this.Controls.Add(this.m_txtWf2State);
            this.Controls.Add(this.m_lblWf2State);
            this.Controls.Add(this.m_txtOssdState);
            this.Controls.Add(this.m_txtSelectedFt);
            this.Controls.Add(this.m_txtWfState);
            this.Controls.Add(this.m_txtSfState);
            this.Controls.Add(this.m_lblOssdState);
            this.Controls.Add(this.m_lblSelectedFt);
            this.Controls.Add(this.m_lblWfState);
            this.Controls.Add(this.m_lblSfState);
            this.Name = "MeasureContourInfoCtrl";
            this.m_ledPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label m_lblSfState;
        private System.Windows.Forms.Label m_lblWfState;
        private System.Windows.Forms.Label m_lblSelectedFt;
        private System.Windows.Forms.Label m_lblOssdState;
        private System.Windows.Forms.TextBox m_txtSfState;
        private System.Windows.Forms.TextBox m_txtWfState;
        private System.Windows.Forms.TextBox m_txtSelectedFt;
        private System.Windows.Forms.TextBox m_txtOssdState;
        private System.Windows.Forms.TextBox m_txtWf2State;
        private System.Windows.Forms.Label m_lblWf2State;
        private System.Windows.Forms.TextBox m_txtResInterlockState;
        private System.Windows.Forms.Label m_lblResInterlockState;
        private System.Windows.Forms.TextBox m_txtErrorState;
        private System.Windows.Forms.Label m_lblErrorState;
        private System.Windows.Forms.RichTextBox m_txtRichError;
        private System.Windows.Forms.Panel m_ledPanel;
        private LedCtrl ledCtrl1;
        private LedCtrl ledCtrl3;
        private LedCtrl ledCtrl2;
        private LedCtrl ledCtrl4;
        private LedCtrl ledCtrl5;
    }
}
