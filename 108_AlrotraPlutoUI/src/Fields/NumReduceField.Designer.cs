namespace Alrotra.PlutoUI.Fields
{
  internal partial class NumReduceField
  {
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Label m_lblLimitFront;
    private System.Windows.Forms.Label m_lblLimitBack;
    private System.Windows.Forms.Label m_lblLimitLeft;
    private System.Windows.Forms.Label m_lblLimitRight;
    private System.Windows.Forms.CheckBox m_chkLimitFront;
    private System.Windows.Forms.CheckBox m_chkLimitBack;
    private System.Windows.Forms.CheckBox m_chkLimitLeft;
    private System.Windows.Forms.CheckBox m_chkLimitRight;
    private System.Windows.Forms.Button m_btnOK;
    private System.Windows.Forms.Button m_btnCancel;
    private System.Windows.Forms.GroupBox m_gbMaxCont;
    private Ixmerix.UIControlLibrary.ErrorProviderFixed m_epFront;
    private Ixmerix.UIControlLibrary.ErrorProviderFixed m_epBack;
    private Ixmerix.UIControlLibrary.ErrorProviderFixed m_epLeft;
    private Ixmerix.UIControlLibrary.ErrorProviderFixed m_epRight;
    private Ixmerix.UIControlLibrary.NumericUpDownExt m_numLimitFront;
    private Ixmerix.UIControlLibrary.NumericUpDownExt m_numLimitRight;
    private Ixmerix.UIControlLibrary.NumericUpDownExt m_numLimitLeft;
    private Ixmerix.UIControlLibrary.NumericUpDownExt m_numLimitBack;

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumReduceField));
      this.m_lblLimitFront = new System.Windows.Forms.Label();
      this.m_lblLimitBack = new System.Windows.Forms.Label();
      this.m_lblLimitLeft = new System.Windows.Forms.Label();
      this.m_lblLimitRight = new System.Windows.Forms.Label();
      this.m_chkLimitFront = new System.Windows.Forms.CheckBox();
      this.m_chkLimitBack = new System.Windows.Forms.CheckBox();
      this.m_chkLimitLeft = new System.Windows.Forms.CheckBox();
      this.m_chkLimitRight = new System.Windows.Forms.CheckBox();
      this.m_btnOK = new System.Windows.Forms.Button();
      this.m_btnCancel = new System.Windows.Forms.Button();
      this.m_gbMaxCont = new System.Windows.Forms.GroupBox();
      this.m_numLimitRight = new Ixmerix.UIControlLibrary.NumericUpDownExt();
      this.m_numLimitLeft = new Ixmerix.UIControlLibrary.NumericUpDownExt();
      this.m_numLimitBack = new Ixmerix.UIControlLibrary.NumericUpDownExt();
      this.m_numLimitFront = new Ixmerix.UIControlLibrary.NumericUpDownExt();
      this.m_epFront = new Ixmerix.UIControlLibrary.ErrorProviderFixed(this.components);
      this.m_epBack = new Ixmerix.UIControlLibrary.ErrorProviderFixed(this.components);
      this.m_epLeft = new Ixmerix.UIControlLibrary.ErrorProviderFixed(this.components);
      this.m_epRight = new Ixmerix.UIControlLibrary.ErrorProviderFixed(this.components);
      this.m_gbMaxCont.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_numLimitRight)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_numLimitLeft)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_numLimitBack)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_numLimitFront)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_epFront)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_epBack)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_epLeft)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_epRight)).BeginInit();
      this.SuspendLayout();
      // 
      // m_lblLimitFront
      // 
      resources.ApplyResources(this.m_lblLimitFront, "m_lblLimitFront");
      this.m_lblLimitFront.Name = "m_lblLimitFront";
      // 
      // m_lblLimitBack
      // 
      resources.ApplyResources(this.m_lblLimitBack, "m_lblLimitBack");
      this.m_lblLimitBack.Name = "m_lblLimitBack";
      // 
      // m_lblLimitLeft
      // 
      resources.ApplyResources(this.m_lblLimitLeft, "m_lblLimitLeft");
      this.m_lblLimitLeft.Name = "m_lblLimitLeft";
      // 
      // m_lblLimitRight
      // 
      resources.ApplyResources(this.m_lblLimitRight, "m_lblLimitRight");
      this.m_lblLimitRight.Name = "m_lblLimitRight";
      // 
      // m_chkLimitFront
      // 
      resources.ApplyResources(this.m_chkLimitFront, "m_chkLimitFront");
      this.m_chkLimitFront.Name = "m_chkLimitFront";
      this.m_chkLimitFront.UseVisualStyleBackColor = true;
      this.m_chkLimitFront.CheckedChanged += new System.EventHandler(this.LimitFront_CheckedChanged);
      // 
      // m_chkLimitBack
      // 
      resources.ApplyResources(this.m_chkLimitBack, "m_chkLimitBack");
      this.m_chkLimitBack.Name = "m_chkLimitBack";
      this.m_chkLimitBack.UseVisualStyleBackColor = true;
      this.m_chkLimitBack.CheckedChanged += new System.EventHandler(this.LimitBack_CheckedChanged);
      // 
      // m_chkLimitLeft
      // 
      resources.ApplyResources(this.m_chkLimitLeft, "m_chkLimitLeft");
      this.m_chkLimitLeft.Name = "m_chkLimitLeft";
      this.m_chkLimitLeft.UseVisualStyleBackColor = true;
      this.m_chkLimitLeft.CheckedChanged += new System.EventHandler(this.LimitLeft_CheckedChanged);
      // 
      // m_chkLimitRight
      // 
      resources.ApplyResources(this.m_chkLimitRight, "m_chkLimitRight");
      this.m_chkLimitRight.Name = "m_chkLimitRight";
      this.m_chkLimitRight.UseVisualStyleBackColor = true;
      this.m_chkLimitRight.CheckedChanged += new System.EventHandler(this.LimitRight_CheckedChanged);
      // 
      // m_btnOK
      // 
      resources.ApplyResources(this.m_btnOK, "m_btnOK");
      this.m_btnOK.Name = "m_btnOK";
      this.m_btnOK.UseVisualStyleBackColor = true;
      this.m_btnOK.Click += new System.EventHandler(this.OkButton_Click);
      // 
      // m_btnCancel
      // 
      resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
      this.m_btnCancel.Name = "m_btnCancel";
      this.m_btnCancel.UseVisualStyleBackColor = true;
      this.m_btnCancel.Click += new System.EventHandler(this.cancelButton_Click);
      // 
      // m_gbMaxCont
      // 
      resources.ApplyResources(this.m_gbMaxCont, "m_gbMaxCont");
      this.m_gbMaxCont.Controls.Add(this.m_numLimitRight);
      this.m_gbMaxCont.Controls.Add(this.m_numLimitLeft);
      this.m_gbMaxCont.Controls.Add(this.m_numLimitBack);
      this.m_gbMaxCont.Controls.Add(this.m_numLimitFront);
      this.m_gbMaxCont.Controls.Add(this.m_chkLimitBack);
      this.m_gbMaxCont.Controls.Add(this.m_lblLimitFront);
      this.m_gbMaxCont.Controls.Add(this.m_lblLimitBack);
      this.m_gbMaxCont.Controls.Add(this.m_lblLimitLeft);
      this.m_gbMaxCont.Controls.Add(this.m_lblLimitRight);
      this.m_gbMaxCont.Controls.Add(this.m_chkLimitFront);
      this.m_gbMaxCont.Controls.Add(this.m_chkLimitLeft);
      this.m_gbMaxCont.Controls.Add(this.m_chkLimitRight);
      this.m_gbMaxCont.Name = "m_gbMaxCont";
      this.m_gbMaxCont.TabStop = false;
      // 
      // m_numLimitRight
      // 
      resources.ApplyResources(this.m_numLimitRight, "m_numLimitRight");
      this.m_numLimitRight.AutoSelect = false;
      this.m_numLimitRight.Name = "m_numLimitRight";
      this.m_numLimitRight.TextBoxTextChanged += new System.EventHandler(this.LimitRight_TextBoxTextChanged);
      this.m_numLimitRight.ValueChanged += new System.EventHandler(this.LimitRight_ValueChanged);
      // 
      // m_numLimitLeft
      // 
      resources.ApplyResources(this.m_numLimitLeft, "m_numLimitLeft");
      this.m_numLimitLeft.AutoSelect = false;
      this.m_numLimitLeft.Name = "m_numLimitLeft";
      this.m_numLimitLeft.TextBoxTextChanged += new System.EventHandler(this.LimitLeft_TextBoxTextChanged);
      this.m_numLimitLeft.ValueChanged += new System.EventHandler(this.LimitLeft_ValueChanged);
      // 
      // m_numLimitBack
      // 
      resources.ApplyResources(this.m_numLimitBack, "m_numLimitBack");
      this.m_numLimitBack.AutoSelect = false;
      this.m_numLimitBack.Name = "m_numLimitBack";
      this.m_numLimitBack.TextBoxTextChanged += new System.EventHandler(this.LimitBack_TextBoxTextChanged);
      this.m_numLimitBack.ValueChanged += new System.EventHandler(this.LimitBack_ValueChanged);
      // 
      // m_numLimitFront
      // 
      resources.ApplyResources(this.m_numLimitFront, "m_numLimitFront");
      this.m_numLimitFront.AutoSelect = false;
      this.m_numLimitFront.Name = "m_numLimitFront";
      this.m_numLimitFront.TextBoxTextChanged += new System.EventHandler(this.LimitFront_TextBoxTextChanged);
      this.m_numLimitFront.ValueChanged += new System.EventHandler(this.LimitFront_ValueChanged);
      // 
      // m_epFront
      // 
      this.m_epFront.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
      this.m_epFront.ContainerControl = this;
      // 
      // m_epBack
      // 
      this.m_epBack.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
      this.m_epBack.ContainerControl = this;
      // 
      // m_epLeft
      // 
      this.m_epLeft.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
      this.m_epLeft.ContainerControl = this;
      // 
      // m_epRight
      // 
      this.m_epRight.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
      this.m_epRight.ContainerControl = this;
      // 
      // NumReduceField
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.m_gbMaxCont);
      this.Controls.Add(this.m_btnCancel);
      this.Controls.Add(this.m_btnOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "NumReduceField";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.m_gbMaxCont.ResumeLayout(false);
      this.m_gbMaxCont.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_numLimitRight)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_numLimitLeft)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_numLimitBack)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_numLimitFront)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_epFront)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_epBack)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_epLeft)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_epRight)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
