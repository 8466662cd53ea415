using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Ixmerix.UIControlLibrary;

namespace Alrotra.BCL148UI.Configuration
{
    public class HostInterfaceCtrl : ConfigBaseCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public HostInterfaceCtrl( Telnelin.Services.Lookup lookup )
            : base( lookup )
        {
            InitializeComponent();
            InitializeSettingsGroupBox();
        }

        protected override void OnParentChanged( EventArgs e )
        {
            if ( this.Parent != null )
            {
                EventClient.OnAfterSave += new Action( OnAfterSave );
                EventClient.OnParameterValueChanged += 
                    new Action( OnParmeterValueChanged );
                ParameterControlService.ResetAllModifiedStates();
                ParameterControlService.UpdateControls();
            }
            else
            {
                EventClient.OnAfterSave -= new Action(OnAfterSave);
                EventClient.OnParameterValueChanged -=
                    new Action(OnParmeterValueChanged);
            }

            base.OnParentChanged( e ); 
        }
        

        private void InitializeSettingsGroupBox()
        {
            HostInterfaceSettingsGroupBox.Text = DataService.GetString(
                "communication.serial_0.settings" );
            ParameterControlService.InitParameterControl(baudRateCtrl, 
                "communication.serial_0.baudrate", "Baud" );
            ParameterControlService.InitParameterControl( dataModeCtrl,
                "communication.serial_0.datamode" );
            ParameterControlService.InitParameterControl( handshakeCtrl,
                "communication.serial_0.handshake" );
            ParameterControlService.InitParameterControl( protocolCtrl,
                "communication.serial_0.protocol" );
        }

        private void OnParmeterValueChanged()
        {
            ParameterControlService.UpdateControls();
        }

        /// <summary>
        /// Open config subcategory Framing.
        /// </summary>
        private void OnFramingButtonClick( object sender, EventArgs e )
        {
            TreeNode framingNode = TreeView.Nodes.Find( "Config-FramingProtocol", 
                true ).FirstOrDefault();
            if ( framingNode != null )
            {
                TreeView.SelectedNode = framingNode;
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.HostInterfaceSettingsGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.baudRateCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.framingProtocolBtn = new System.Windows.Forms.Button();
            this.protocolCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.handshakeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.dataModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.HostInterfaceSettingsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // HostInterfaceSettingsGroupBox
            // 
            this.HostInterfaceSettingsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.HostInterfaceSettingsGroupBox.Controls.Add(this.baudRateCtrl);
            this.HostInterfaceSettingsGroupBox.Controls.Add(this.framingProtocolBtn);
            this.HostInterfaceSettingsGroupBox.Controls.Add(this.protocolCtrl);
            this.HostInterfaceSettingsGroupBox.Controls.Add(this.handshakeCtrl);
            this.HostInterfaceSettingsGroupBox.Controls.Add(this.dataModeCtrl);
            this.HostInterfaceSettingsGroupBox.Location = new System.Drawing.Point(10, 10);
            this.HostInterfaceSettingsGroupBox.Name = "HostInterfaceSettingsGroupBox";
            this.HostInterfaceSettingsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.HostInterfaceSettingsGroupBox.Size = new System.Drawing.Size(680, 196);
            this.HostInterfaceSettingsGroupBox.TabIndex = 0;
            this.HostInterfaceSettingsGroupBox.Text = "HostInterfaceSettingsGroupBox";
            // 
            // baudRateCtrl
            // 
            this.baudRateCtrl.AutoSize = true;
            this.baudRateCtrl.BackColor = System.Drawing.Color.Transparent;
            this.baudRateCtrl.BindHelpToControl = true;
            this.baudRateCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baudRateCtrl.EditCtrl.FormattingEnabled = true;
            this.baudRateCtrl.EditCtrl.Location = new System.Drawing.Point(133, 2);
            this.baudRateCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.baudRateCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.baudRateCtrl.EditCtrl.Size = new System.Drawing.Size(130, 21);
            this.baudRateCtrl.EditCtrl.TabIndex = 4;
            this.baudRateCtrl.Location = new System.Drawing.Point(62, 32);
            this.baudRateCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.baudRateCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.baudRateCtrl.Name = "baudRateCtrl";
            this.baudRateCtrl.ParamCtrlEnabled = true;
            this.baudRateCtrl.ParamStatusLeft = 102;
            this.baudRateCtrl.Size = new System.Drawing.Size(474, 24);
            this.baudRateCtrl.TabIndex = 1;
            // 
            // framingProtocolBtn
            // 
            this.framingProtocolBtn.Location = new System.Drawing.Point(194, 152);
            this.framingProtocolBtn.Name = "framingProtocolBtn";
            this.framingProtocolBtn.Size = new System.Drawing.Size(132, 23);
            this.framingProtocolBtn.TabIndex = 5;
            this.framingProtocolBtn.Text = "Framing Protocol...";
            this.framingProtocolBtn.UseVisualStyleBackColor = true;
            this.framingProtocolBtn.Click += new System.EventHandler(this.OnFramingButtonClick);
            // 
            // protocolCtrl
            // 
            this.protocolCtrl.AutoSize = true;
            this.protocolCtrl.BackColor = System.Drawing.Color.Transparent;
            this.protocolCtrl.BindHelpToControl = true;
            this.protocolCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.protocolCtrl.EditCtrl.FormattingEnabled = true;
            this.protocolCtrl.EditCtrl.Location = new System.Drawing.Point(133, 2);
            this.protocolCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.protocolCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.protocolCtrl.EditCtrl.Size = new System.Drawing.Size(355, 21);
            this.protocolCtrl.EditCtrl.TabIndex = 4;
            this.protocolCtrl.Location = new System.Drawing.Point(62, 122);
            this.protocolCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.protocolCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.protocolCtrl.Name = "protocolCtrl";
            this.protocolCtrl.ParamCtrlEnabled = true;
            this.protocolCtrl.ParamStatusLeft = 102;
            this.protocolCtrl.Size = new System.Drawing.Size(496, 24);
            this.protocolCtrl.TabIndex = 4;
            // 
            // handshakeCtrl
            // 
            this.handshakeCtrl.AutoSize = true;
            this.handshakeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.handshakeCtrl.BindHelpToControl = true;
            this.handshakeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.handshakeCtrl.EditCtrl.FormattingEnabled = true;
            this.handshakeCtrl.EditCtrl.Location = new System.Drawing.Point(133, 2);
            this.handshakeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.handshakeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.handshakeCtrl.EditCtrl.Size = new System.Drawing.Size(355, 21);
            this.handshakeCtrl.EditCtrl.TabIndex = 4;
            this.handshakeCtrl.Location = new System.Drawing.Point(62, 92);
            this.handshakeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.handshakeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.handshakeCtrl.Name = "handshakeCtrl";
            this.handshakeCtrl.ParamCtrlEnabled = true;
            this.handshakeCtrl.ParamStatusLeft = 102;
            this.handshakeCtrl.Size = new System.Drawing.Size(496, 24);
            this.handshakeCtrl.TabIndex = 3;
            // 
            // dataModeCtrl
            // 
            this.dataModeCtrl.AutoSize = true;
            this.dataModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.dataModeCtrl.BindHelpToControl = true;
            this.dataModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataModeCtrl.EditCtrl.FormattingEnabled = true;
            this.dataModeCtrl.EditCtrl.Location = new System.Drawing.Point(133, 2);
            this.dataModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.dataModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.dataModeCtrl.EditCtrl.Size = new System.Drawing.Size(355, 21);
            this.dataModeCtrl.EditCtrl.TabIndex = 4;
            this.dataModeCtrl.Location = new System.Drawing.Point(62, 62);
            this.dataModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.dataModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.dataModeCtrl.Name = "dataModeCtrl";
            this.dataModeCtrl.ParamCtrlEnabled = true;
            this.dataModeCtrl.ParamStatusLeft = 102;
            this.dataModeCtrl.Size = new System.Drawing.Size(496, 24);
            this.dataModeCtrl.TabIndex = 2;
            // 
            // HostInterfaceCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(580, 183);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.HostInterfaceSettingsGroupBox);
            this.Name = "HostInterfaceCtrl";
            this.Size = new System.Drawing.Size(700, 402);
            this.HostInterfaceSettingsGroupBox.ResumeLayout(false);
            this.HostInterfaceSettingsGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private LeGroupBox HostInterfaceSettingsGroupBox;
        private SelectParamCtrl baudRateCtrl;
        private SelectParamCtrl dataModeCtrl;
        private SelectParamCtrl protocolCtrl;
        private SelectParamCtrl handshakeCtrl;
        private Button framingProtocolBtn;
    }
}
