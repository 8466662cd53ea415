/*
 * Parameter control whose editor is an IP address field; the base class gets it through
 * EditCtrlBase, and text changes reach IpTextChangedCB only while the control is enabled.
 */
using Ixmerix.UIControlLibrary.IpControl;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
	public class IpParamCtrl : ParamCtrlBase
	{
		#region Events

		public Action<IpParamCtrl> IpTextChangedCB;

		#endregion Events

		#region Fields
		private IpAddressControl m_ipAddressCtrl;
		#endregion Fields

		#region Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public IpAddressControl EditCtrl
		{
			get
			{
				return m_ipAddressCtrl;
			}
		}

		#endregion Properties

		/// <summary>Initializes a new instance of the <see cref="IpParamCtrl" /> class.</summary>
		public IpParamCtrl()
		{
			InitializeComponent();
			EditCtrlBase = m_ipAddressCtrl;
		}

		/// <summary>
		/// Each SetChildIndex(…, 0) moves a control to the front, so the final order is name,
		/// status, IP field, unit.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(IpParamCtrl));
			m_ipAddressCtrl = new IpAddressControl();
			((System.ComponentModel.ISupportInitialize)(m_paramStatus)).BeginInit();
			SuspendLayout();
			// 
			// m_ipAddressCtrl
			// 
			m_ipAddressCtrl.BackColor = System.Drawing.SystemColors.Window;
			m_ipAddressCtrl.BorderStyle = BorderStyle.Fixed3D;
			m_ipAddressCtrl.IpAddress = ((System.Net.IPAddress)(resources.GetObject("m_ipAddressCtrl.IpAddress")));
			m_ipAddressCtrl.Location = new System.Drawing.Point(271, 2);
			m_ipAddressCtrl.Margin = new Padding(0);
			m_ipAddressCtrl.MinimumSize = new System.Drawing.Size(127, 19);
			m_ipAddressCtrl.Name = "m_ipAddressCtrl";
			m_ipAddressCtrl.ReadOnly = false;
			m_ipAddressCtrl.Size = new System.Drawing.Size(140, 20);
			m_ipAddressCtrl.TabIndex = 4;
			m_ipAddressCtrl.Text = "0.0.0.0";
			m_ipAddressCtrl.TextChanged += EditCtrl_TextChanged;
			m_ipAddressCtrl.Enter += IpAddressCtrl_Enter;
			// 
			// IpParamCtrl
			// 
			Controls.Add(m_ipAddressCtrl);
			MinimumSize = new System.Drawing.Size(0, 24);
			Name = "IpParamCtrl";
			Controls.SetChildIndex(m_unit, 0);
			Controls.SetChildIndex(m_ipAddressCtrl, 0);
			Controls.SetChildIndex(m_paramStatus, 0);
			Controls.SetChildIndex(m_paramNameCtrl, 0);
			((System.ComponentModel.ISupportInitialize)(m_paramStatus)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#region event handling

		private void EditCtrl_TextChanged(object sender, EventArgs e)
		{
			if (ParamCtrlEnabled)
			{
				if (IpTextChangedCB != null)
				{
					IpTextChangedCB(this);
				}
			}
		}

		private void IpAddressCtrl_Enter(object sender, EventArgs e)
		{
			// Focus entry is handled by the base class.
			EditCtrl_Enter(sender, e);
		}

		#endregion Event handling
	}
}
