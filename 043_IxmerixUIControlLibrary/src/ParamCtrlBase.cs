/*
 * Base row for editing one parameter: a name label at the left, a status picture, an edit control
 * that a derived class assigns to EditCtrlBase, and a unit label after it. DoLayout lines these up
 * from the status picture's position, and ParamStatusLeft moves that picture and reruns the
 * layout. ParamCtrlEnabled switches the editor and the unit together, and entering the editor
 * raises DisplayHelp with this row as the argument.
 */
using Ixmerix.UIControlLibrary.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    public class ParamCtrlBase : UserControl
    {
        public const int DefaultDistance = 5;
        public const int StatusDistance = 7;

        protected Label m_paramNameCtrl;
        protected Label m_unit;
        protected ParamStatusPicture m_paramStatus;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Id
        {
            get;
            set;
        }

        /// <summary>
        /// Called with this control, not the edit control, when the editor gets focus through
        /// EditCtrl_Enter.
        /// </summary>
        public Action<Control> DisplayHelp;

        public Control EditCtrlBase
        {
            get;
            protected set;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Label ParamNameCtrl
        {
            get
            {
                return m_paramNameCtrl;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Label Unit
        {
            get
            {
                return m_unit;
            }
        }

        public ParamStatusPicture ParamStatus
        {
            get
            {
                return m_paramStatus;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int ParamStatusLeft
        {
            get
            {
                return ParamStatus.Left;
            }
            set
            {
                ParamStatus.Left = value;
                DoLayout();
            }
        }

        protected bool m_Enabled = true;

        /// <summary>
        /// Only the editor and the unit follow this flag; the name label and the status picture
        /// stay enabled either way.
        /// </summary>
        public bool ParamCtrlEnabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
                if (EditCtrlBase != null)
                {
                    EditCtrlBase.Enabled = m_Enabled;
                }
                if (Unit != null)
                {
                    Unit.Enabled = m_Enabled;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ValueChanged
        {
            get;
            set;
        }

        public bool BindHelpToControl
        {
            get;
            set;
        }

        public ParamCtrlBase()
        {
            ValueChanged = false;
            BindHelpToControl = true;

            Id = string.Empty;

            InitializeComponent();
        }

        protected virtual void DoLayout()
        {
            if (EditCtrlBase != null)
            {
                // The editor starts 7 pixels right of the status picture and the unit 5 pixels
                // right of the editor; with the status picture at 242 and 24 wide, the editor's
                // left edge is 273.
                EditCtrlBase.Left = ParamStatus.Right + StatusDistance;
                SetUnitLocation(EditCtrlBase);
            }

            // Caps the name label's width so it ends 7 pixels before the status picture, e.g. a
            // label left of 0 and a status left of 242 give 235; a height of 0 means no height
            // limit.
            m_paramNameCtrl.MaximumSize = new Size(ParamStatus.Left - StatusDistance - m_paramNameCtrl.Left, 0);
        }

        protected virtual void SetUnitLocation(Control leftNeighbor)
        {
            if (leftNeighbor != null)
            {
                Unit.Left = leftNeighbor.Right + DefaultDistance;
            }
        }

        private void InitializeComponent()
        {
            this.m_paramNameCtrl = new System.Windows.Forms.Label();
            this.m_unit = new System.Windows.Forms.Label();
            this.m_paramStatus = new Ixmerix.UIControlLibrary.ParamStatusPicture();
            ((System.ComponentModel.ISupportInitialize)(this.m_paramStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // m_paramNameCtrl
            // 
            this.m_paramNameCtrl.AutoSize = true;
            this.m_paramNameCtrl.Location = new System.Drawing.Point(0, 5);
            this.m_paramNameCtrl.Name = "m_paramNameCtrl";
            this.m_paramNameCtrl.Size = new System.Drawing.Size(0, 13);
            this.m_paramNameCtrl.TabIndex = 2;
            // 
            // m_unit
            // 
            this.m_unit.AutoSize = true;
            this.m_unit.Location = new System.Drawing.Point(556, 5);
            this.m_unit.Name = "m_unit";
            this.m_unit.Size = new System.Drawing.Size(0, 13);
            this.m_unit.TabIndex = 3;
            // 
            // m_paramStatus
            // 
            this.m_paramStatus.BackColor = System.Drawing.Color.Transparent;
            this.m_paramStatus.DifferntFromDefault = false;
            this.m_paramStatus.DynamicValue = false;
            this.m_paramStatus.Image = null;
            this.m_paramStatus.InsecureValue = false;
            this.m_paramStatus.InvalidModified = false;
            this.m_paramStatus.Location = new System.Drawing.Point(242, 0);
            this.m_paramStatus.Margin = new System.Windows.Forms.Padding(0);
            this.m_paramStatus.Modified = false;
            this.m_paramStatus.Name = "m_paramStatus";
            this.m_paramStatus.Size = new System.Drawing.Size(24, 24);
            this.m_paramStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.m_paramStatus.State = Ixmerix.UIControlLibrary.eParamState.None;
            this.m_paramStatus.TabIndex = 0;
            this.m_paramStatus.TabStop = false;
            this.m_paramStatus.Unconfirmed = false;
            // 
            // ParamCtrlBase
            // 
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_unit);
            this.Controls.Add(this.m_paramNameCtrl);
            this.Controls.Add(this.m_paramStatus);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(0, 24);
            this.Name = "ParamCtrlBase";
            this.Size = new System.Drawing.Size(559, 24);
            ((System.ComponentModel.ISupportInitialize)(this.m_paramStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected virtual void EditCtrl_Enter(object sender, EventArgs e)
        {
            FireDisplayHelp();
        }

        protected void FireDisplayHelp()
        {
            if (DisplayHelp != null)
            {
                this.DisplayHelp(this);
            }
        }
    }
}
