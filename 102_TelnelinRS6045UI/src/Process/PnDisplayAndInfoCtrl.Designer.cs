namespace Telnelin.RS6045UI.Process
{
   partial class PnDisplayAndInfoCtrl
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      protected override System.ComponentModel.IContainer Components
      {
         get { return components; }
         set { components = value; }
      }

      #region Windows Form Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnDisplayAndInfoCtrl));
         this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
         this.m_lblMessage = new System.Windows.Forms.Label();
         this.m_gbInfo = new Ixmerix.UIControlLibrary.LeGroupBox();
         this.m_infoLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
         this.m_lblPower = new System.Windows.Forms.Label();
         this.m_lblTemperature = new System.Windows.Forms.Label();
         this.m_tbPower = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
         this.m_tbTemperature = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
         this.m_lblPowerUnit = new System.Windows.Forms.Label();
         this.m_lblTemperatureUnit = new System.Windows.Forms.Label();
         this.m_gbDisplay = new Ixmerix.UIControlLibrary.LeGroupBox();
         this.m_displayLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
         this.m_displayPanel = new System.Windows.Forms.Panel();
         this.m_cutOffLedsPictureBox = new System.Windows.Forms.PictureBox();
         this.m_LedGroup4 = new Telnelin.RS6045UI.Process.LedCtrl();
         this.m_LedGroup3 = new Telnelin.RS6045UI.Process.LedCtrl();
         this.m_LedGroup2 = new Telnelin.RS6045UI.Process.LedCtrl();
         this.m_LedGroup1 = new Telnelin.RS6045UI.Process.LedCtrl();
         this.m_LedGroup0 = new Telnelin.RS6045UI.Process.LedCtrl();
         this.m_displayWithPictosPictureBox = new System.Windows.Forms.PictureBox();
         this.m_layout.SuspendLayout();
         this.m_gbInfo.SuspendLayout();
         this.m_infoLayout.SuspendLayout();
         this.m_gbDisplay.SuspendLayout();
         this.m_displayLayout.SuspendLayout();
         this.m_displayPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.m_cutOffLedsPictureBox)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.m_displayWithPictosPictureBox)).BeginInit();
         this.SuspendLayout();
         // 
         // m_layout
         // 
         resources.ApplyResources(this.m_layout, "m_layout");
         this.m_layout.BackColor = System.Drawing.Color.Transparent;
         this.m_layout.Controls.Add(this.m_lblMessage, 0, 2);
         this.m_layout.Controls.Add(this.m_gbInfo, 0, 1);
         this.m_layout.Controls.Add(this.m_gbDisplay, 0, 0);
         this.m_layout.Name = "m_layout";
         // 
         // m_lblMessage
         // 
         resources.ApplyResources(this.m_lblMessage, "m_lblMessage");
         this.m_lblMessage.Name = "m_lblMessage";
         // 
         // m_gbInfo
         // 
         resources.ApplyResources(this.m_gbInfo, "m_gbInfo");
         this.m_gbInfo.Controls.Add(this.m_infoLayout);
         this.m_gbInfo.Name = "m_gbInfo";
         // 
         // m_infoLayout
         // 
         resources.ApplyResources(this.m_infoLayout, "m_infoLayout");
         this.m_infoLayout.BackColor = System.Drawing.Color.Transparent;
         this.m_infoLayout.Controls.Add(this.m_lblPower, 0, 0);
         this.m_infoLayout.Controls.Add(this.m_lblTemperature, 0, 1);
         this.m_infoLayout.Controls.Add(this.m_tbPower, 1, 0);
         this.m_infoLayout.Controls.Add(this.m_tbTemperature, 1, 1);
         this.m_infoLayout.Controls.Add(this.m_lblPowerUnit, 2, 0);
         this.m_infoLayout.Controls.Add(this.m_lblTemperatureUnit, 2, 1);
         this.m_infoLayout.Name = "m_infoLayout";
         // 
         // m_lblPower
         // 
         resources.ApplyResources(this.m_lblPower, "m_lblPower");
         this.m_lblPower.Name = "m_lblPower";
         // 
         // m_lblTemperature
         // 
         resources.ApplyResources(this.m_lblTemperature, "m_lblTemperature");
         this.m_lblTemperature.Name = "m_lblTemperature";
         // 
         // m_tbPower
         // 
         resources.ApplyResources(this.m_tbPower, "m_tbPower");
         this.m_tbPower.Name = "m_tbPower";
         this.m_tbPower.ReadOnly = true;
         // 
         // m_tbTemperature
         // 
         resources.ApplyResources(this.m_tbTemperature, "m_tbTemperature");
         this.m_tbTemperature.Name = "m_tbTemperature";
         this.m_tbTemperature.ReadOnly = true;
         // 
         // m_lblPowerUnit
         // 
         resources.ApplyResources(this.m_lblPowerUnit, "m_lblPowerUnit");
         this.m_lblPowerUnit.Name = "m_lblPowerUnit";
         // 
         // m_lblTemperatureUnit
         // 
         resources.ApplyResources(this.m_lblTemperatureUnit, "m_lblTemperatureUnit");
         this.m_lblTemperatureUnit.Name = "m_lblTemperatureUnit";
         // 
         // m_gbDisplay
         // 
         resources.ApplyResources(this.m_gbDisplay, "m_gbDisplay");
         this.m_gbDisplay.Controls.Add(this.m_displayLayout);
         this.m_gbDisplay.Name = "m_gbDisplay";
         // 
         // m_displayLayout
         // 
         resources.ApplyResources(this.m_displayLayout, "m_displayLayout");
         this.m_displayLayout.BackColor = System.Drawing.Color.Transparent;
         this.m_displayLayout.Controls.Add(this.m_displayPanel, 0, 1);
         this.m_displayLayout.Name = "m_displayLayout";
         // 
         // m_displayPanel
         // 
         resources.ApplyResources(this.m_displayPanel, "m_displayPanel");
         this.m_displayPanel.Controls.Add(this.m_cutOffLedsPictureBox);
         this.m_displayPanel.Controls.Add(this.m_LedGroup4);
         this.m_displayPanel.Controls.Add(this.m_LedGroup3);
         this.m_displayPanel.Controls.Add(this.m_LedGroup2);
         this.m_displayPanel.Controls.Add(this.m_LedGroup1);
         this.m_displayPanel.Controls.Add(this.m_LedGroup0);
         this.m_displayPanel.Controls.Add(this.m_displayWithPictosPictureBox);
         this.m_displayPanel.Name = "m_displayPanel";
         // 
         // m_cutOffLedsPictureBox
         // 
         resources.ApplyResources(this.m_cutOffLedsPictureBox, "m_cutOffLedsPictureBox");
         this.m_cutOffLedsPictureBox.Image = global::Telnelin.RS6045UI.Properties.Resources.PnDisplayWithPictos_LedCutOff;
         this.m_cutOffLedsPictureBox.Name = "m_cutOffLedsPictureBox";
         this.m_cutOffLedsPictureBox.TabStop = false;
         // 
         // m_LedGroup4
         // 
         this.m_LedGroup4.BlinkInterval = 750;
         this.m_LedGroup4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(255)))), ((int)(((byte)(54)))));
         resources.ApplyResources(this.m_LedGroup4, "m_LedGroup4");
         this.m_LedGroup4.Name = "m_LedGroup4";
         this.m_LedGroup4.SpecialOffColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
         this.m_LedGroup4.State = Telnelin.RS6045UI.Process.LedCtrl.eLedState.Off;
         // 
         // m_LedGroup3
         // 
         this.m_LedGroup3.BlinkInterval = 750;
         this.m_LedGroup3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(255)))), ((int)(((byte)(54)))));
         resources.ApplyResources(this.m_LedGroup3, "m_LedGroup3");
         this.m_LedGroup3.Name = "m_LedGroup3";
         this.m_LedGroup3.SpecialOffColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
         this.m_LedGroup3.State = Telnelin.RS6045UI.Process.LedCtrl.eLedState.Off;
         // 
         // m_LedGroup2
         // 
         this.m_LedGroup2.BlinkInterval = 750;
         this.m_LedGroup2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(255)))), ((int)(((byte)(54)))));
         resources.ApplyResources(this.m_LedGroup2, "m_LedGroup2");
         this.m_LedGroup2.Name = "m_LedGroup2";
         this.m_LedGroup2.SpecialOffColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
         this.m_LedGroup2.State = Telnelin.RS6045UI.Process.LedCtrl.eLedState.Off;
         // 
         // m_LedGroup1
         // 
         this.m_LedGroup1.BlinkInterval = 750;
         this.m_LedGroup1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(255)))), ((int)(((byte)(54)))));
         resources.ApplyResources(this.m_LedGroup1, "m_LedGroup1");
         this.m_LedGroup1.Name = "m_LedGroup1";
         this.m_LedGroup1.SpecialOffColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
         this.m_LedGroup1.State = Telnelin.RS6045UI.Process.LedCtrl.eLedState.Off;
         // 
         // m_LedGroup0
         // 
         this.m_LedGroup0.BlinkInterval = 750;
         this.m_LedGroup0.Color = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(255)))), ((int)(((byte)(54)))));
         resources.ApplyResources(this.m_LedGroup0, "m_LedGroup0");
         this.m_LedGroup0.Name = "m_LedGroup0";
         this.m_LedGroup0.SpecialOffColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
         this.m_LedGroup0.State = Telnelin.RS6045UI.Process.LedCtrl.eLedState.Off;
         // 
         // m_displayWithPictosPictureBox
         // 
         resources.ApplyResources(this.m_displayWithPictosPictureBox, "m_displayWithPictosPictureBox");
         this.m_displayWithPictosPictureBox.Image = global::Telnelin.RS6045UI.Properties.Resources.PnDisplayWithPictos;
         this.m_displayWithPictosPictureBox.Name = "m_displayWithPictosPictureBox";
         this.m_displayWithPictosPictureBox.TabStop = false;
         // 
         // PnDisplayAndInfoCtrl
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.m_layout);
         this.Name = "PnDisplayAndInfoCtrl";
         this.m_layout.ResumeLayout(false);
         this.m_layout.PerformLayout();
         this.m_gbInfo.ResumeLayout(false);
         this.m_gbInfo.PerformLayout();
         this.m_infoLayout.ResumeLayout(false);
         this.m_infoLayout.PerformLayout();
         this.m_gbDisplay.ResumeLayout(false);
         this.m_gbDisplay.PerformLayout();
         this.m_displayLayout.ResumeLayout(false);
         this.m_displayLayout.PerformLayout();
         this.m_displayPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.m_cutOffLedsPictureBox)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.m_displayWithPictosPictureBox)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      private Ixmerix.UIControlLibrary.AppContentLayout m_layout;
      private Ixmerix.UIControlLibrary.LeGroupBox m_gbDisplay;
      private Ixmerix.UIControlLibrary.LeGroupBox m_gbInfo;
      private Ixmerix.UIControlLibrary.GroupBoxLayout m_infoLayout;
      private System.Windows.Forms.Label m_lblPower;
      private System.Windows.Forms.Label m_lblTemperature;
      private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbPower;
      private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbTemperature;
      private Ixmerix.UIControlLibrary.GroupBoxLayout m_displayLayout;
      private System.Windows.Forms.PictureBox m_displayWithPictosPictureBox;
      private System.Windows.Forms.Label m_lblPowerUnit;
      private System.Windows.Forms.Label m_lblTemperatureUnit;
      private System.Windows.Forms.Panel m_displayPanel;
      private LedCtrl m_LedGroup0;
      private LedCtrl m_LedGroup1;
      private LedCtrl m_LedGroup4;
      private LedCtrl m_LedGroup3;
      private LedCtrl m_LedGroup2;
      private System.Windows.Forms.Label m_lblMessage;
      private System.Windows.Forms.PictureBox m_cutOffLedsPictureBox;


   }
}
