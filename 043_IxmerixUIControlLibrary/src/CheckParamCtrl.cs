using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
	/// <summary>
	/// This user control contains a parameter status icon and a check box
	/// </summary>
	public class CheckParamCtrl : UserControl
	{
		#region MyRegion

		/// <summary>
		/// Callback to display the help for this control.
		/// </summary>
		public Action<Control> DisplayHelp;

		#endregion

		#region attributes

		/// <summary>
		/// A string used to identify this parameter check control
		/// </summary>
		protected string m_Id = string.Empty;

		/// <summary>The parameter status picture box since it is accessed externally.</summary>
		protected ParamStatusPicture m_picStatus;

		/// <summary>
		/// The check box.
		/// </summary>
		private CheckBox m_checkBox;

		#endregion Attribute

		#region Constructors

		/// <summary>Initializes a new instance of the <see cref="CheckParamCtrl" /> class.</summary>
		public CheckParamCtrl()
		{
			InitializeComponent();
		}

		#endregion Constructors

		#region Properties

		/// <summary>Gets or sets the Id.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string Id
		{
			get
			{
				return m_Id;
			}

			set
			{
				m_Id = value;
			}
		}

		/// <summary>The accessor for the parameter status image control</summary>
		/// <value>The parameter status control</value>
		public ParamStatusPicture ParamStatus
		{
			get
			{
				return m_picStatus;
			}
		}

		/// <summary>The accessor for the check box control</summary>
		/// <value>The check box control</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public CheckBox CheckBox
		{
			get
			{
				return m_checkBox;
			}
		}
		#endregion Properties

		/// <summary>This method Initializes all the components for us.</summary>
		private void InitializeComponent()
		{
			m_checkBox = new CheckBox();
			m_picStatus = new ParamStatusPicture();			((System.ComponentModel.ISupportInitialize)(m_picStatus)).BeginInit();
			SuspendLayout();
			// 
			// m_checkBox
			// 
			m_checkBox.AutoSize = true;
			m_checkBox.Location = new System.Drawing.Point(33, 5);
			m_checkBox.Name = "m_checkBox";
			m_checkBox.Size = new System.Drawing.Size(15, 14);
			m_checkBox.TabIndex = 2;
			m_checkBox.UseVisualStyleBackColor = true;
			m_checkBox.Click += CheckBox_Click;
			// 
			// m_picStatus
			// 
			m_picStatus.BackColor = System.Drawing.Color.Transparent;
			m_picStatus.DifferntFromDefault = false;
			m_picStatus.DynamicValue = false;
			m_picStatus.Image = null;
			m_picStatus.InsecureValue = false;
			m_picStatus.InvalidModified = false;
			m_picStatus.Location = new System.Drawing.Point(0, 0);
			m_picStatus.Margin = new System.Windows.Forms.Padding(0);
			m_picStatus.Modified = false;
			m_picStatus.Name = "m_picStatus";
			m_picStatus.Size = new System.Drawing.Size(24, 24);
			m_picStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			m_picStatus.State = eParamState.None;
			m_picStatus.TabIndex = 1;
			m_picStatus.TabStop = false;
			m_picStatus.Unconfirmed = false;
			// 
			// CheckParamCtrl
			// 
			AutoSize = true;
			BackColor = System.Drawing.Color.Transparent;
			Controls.Add(m_checkBox);
			Controls.Add(m_picStatus);
			Name = "CheckParamCtrl";
			Size = new System.Drawing.Size(450, 26);
			((System.ComponentModel.ISupportInitialize)(m_picStatus)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private void CheckBox_Click(object sender, EventArgs e)
		{
			// Help is requested on every click of the check box, whether it checks or unchecks it.
			FireDisplayHelp();
		}

		/// <summary>
		/// Invokes the DisplayHelp callback, if one is set.
		/// </summary>
		private void FireDisplayHelp()
		{
			// DisplayHelp is a plain field, so assigning it replaces any earlier handler; when it
			// is null, clicks do nothing.
			if (DisplayHelp != null)
			{
				DisplayHelp(this);
			}
		}
	}
}
