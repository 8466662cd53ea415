/*
 * Parameter control whose edit part is a drop-down-list ComboBox. After the designer code builds
 * the combo, it is handed to the base class as EditCtrlBase. User-committed selections call
 * SelectedItemChangedCB with this control, and entering the combo is forwarded to the base
 * EditCtrl_Enter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;

namespace Ixmerix.UIControlLibrary
{
#pragma warning disable 0414
   public class SelectParamCtrl : ParamCtrlBase
   {
      /// <summary>
      /// Called only from SelectionChangeCommitted, so selections made in code do not call it.
      /// </summary>
      public Action<SelectParamCtrl> SelectedItemChangedCB;


      #region -- Components --
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      public ComboBox EditCtrl
      {
         get { return m_cmbEditCtrl; }
      }
      private ComboBox m_cmbEditCtrl;
      #endregion Components


      /// <summary>
      /// Konstruktor
      /// </summary>
      public SelectParamCtrl()
      {
         InitializeComponent();
         EditCtrlBase = m_cmbEditCtrl;
      }


      protected virtual void DoEditCtrlLayout()
      {
         // The combo only grows. For example, width 280 with preferred width 320 becomes 320 and
         // SetUnitLocation is called, while a preferred width of 200 changes nothing.
         int newWidth = m_cmbEditCtrl.GetPreferredWidth();
         if( newWidth > m_cmbEditCtrl.Width )
         {
            m_cmbEditCtrl.Width = newWidth;
            SetUnitLocation( m_cmbEditCtrl );
         }
      }

      #region Component Designer generated code
      /// <summary>
      /// Methode fuer den Formulareditor.
      /// </summary>
      private void InitializeComponent()
      {
         this.m_cmbEditCtrl = new System.Windows.Forms.ComboBox();
         ((System.ComponentModel.ISupportInitialize)(this.m_paramStatus)).BeginInit();
         this.SuspendLayout();
         // 
         // m_cmbEditCtrl
         // 
         this.m_cmbEditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_cmbEditCtrl.FormattingEnabled = true;
         this.m_cmbEditCtrl.Location = new System.Drawing.Point(271, 2);
         this.m_cmbEditCtrl.Margin = new System.Windows.Forms.Padding( 0 );
         this.m_cmbEditCtrl.Name = "m_cmbEditCtrl";
         this.m_cmbEditCtrl.Size = new System.Drawing.Size(280, 21);
         this.m_cmbEditCtrl.TabIndex = 4;
         this.m_cmbEditCtrl.SelectionChangeCommitted += new EventHandler( EditCtrl_SelectedItemChanged );
         this.m_cmbEditCtrl.Enter += new EventHandler( ComboBox_Enter );
         // 
         // SelectParamCtrl
         // 
         this.Controls.Add(this.m_cmbEditCtrl);
         this.Name = "SelectParamCtrl";
         this.Controls.SetChildIndex(this.m_unit, 0);
         this.Controls.SetChildIndex(this.m_cmbEditCtrl, 0);
         this.Controls.SetChildIndex(this.m_paramStatus, 0);
         this.Controls.SetChildIndex(this.m_paramNameCtrl, 0);
         ((System.ComponentModel.ISupportInitialize)(this.m_paramStatus)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion Component Designer generated code


      void EditCtrl_SelectedItemChanged( object sender, EventArgs e )
      {
         if( SelectedItemChangedCB != null )
         {
            SelectedItemChangedCB( this );
         }
      }

      void ComboBox_Enter( object sender, EventArgs e )
      {
         this.EditCtrl_Enter( sender, e );
      }
   }

}
