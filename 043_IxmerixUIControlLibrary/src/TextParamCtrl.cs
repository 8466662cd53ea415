/*
 * Text parameter row built on ParamCtrlBase with a TextBox as its editor, keeping the text within
 * MaxByteCnt bytes of UTF-8. Each text change sets ValueChanged, trims characters next to the
 * caret while the limit is exceeded, and then calls TextChangedCB. Leaving the box and switching
 * it to read-only call their own callbacks, and entering it raises the base help event.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary.Properties;
using System.ComponentModel;

namespace Ixmerix.UIControlLibrary
{
    public class TextParamCtrl : ParamCtrlBase
    {
        public Action<TextParamCtrl> EditCtrlLeaveCB;
        public Action<TextParamCtrl> TextChangedCB;
        public Action<TextParamCtrl> ReadOnlyChangedCB;

        private System.Windows.Forms.TextBox m_txtEditCtrl;

        public long MaxByteCnt
        {
            get;
            set;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextBox EditCtrl
        {
            get
            {
                return m_txtEditCtrl;
            }
        }

        public TextParamCtrl()
            : base()
        {
            InitializeComponent();
            // Effectively no limit until a caller lowers it; registering the TextBox as
            // EditCtrlBase lets the base layout and enable logic act on it.
            MaxByteCnt = int.MaxValue;
            EditCtrlBase = m_txtEditCtrl;
        }

        private void EditCtrl_ReadOnlyChanged(object sender, EventArgs e)
        {
            TextBox tbox = sender as TextBox;
            if (tbox != null)
            {
                if (tbox.ReadOnly)
                {
                    // Read-only boxes get the theme grey; editable ones get the TextBox default
                    // back color.
                    tbox.BackColor = Konstanten.colorReadOnlyTextBox;
                }
                else
                {
                    tbox.BackColor = TextBox.DefaultBackColor;
                }
            }
            if (ReadOnlyChangedCB != null)
            {
                ReadOnlyChangedCB(this);
            }
        }

        private void EditCtrl_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            // Writing the trimmed text back raises TextChanged again; that nested call finds the
            // text within the limit and runs TextChangedCB, so the callback can run twice for one
            // over-long edit.
            if (GetByteCount(EditCtrl.Text) > MaxByteCnt)
            {
                int selectionStart = EditCtrl.SelectionStart;
                EditCtrl.Text = ReduceText(EditCtrl.Text, ref selectionStart);
                EditCtrl.SelectionStart = selectionStart;
            }
            if (TextChangedCB != null)
            {
                TextChangedCB(this);
            }
        }

        private void EditCtrl_Leave(object sender, EventArgs e)
        {
            if (EditCtrlLeaveCB != null)
            {
                EditCtrlLeaveCB(this);
            }
        }

        private void EditCtrl_Validating(object sender, CancelEventArgs e)
        {
        }

        private void TextBox_Enter(object sender, EventArgs e)
        {
            base.EditCtrl_Enter(sender, e);
        }


        private string ReduceText(string text, ref int selectionStart)
        {
            // Removes one character per pass: the one before the caret, the first one when the
            // caret is at 0, or the last one when the caret is at or past the end. E.g. with a
            // limit of 4, "abäc" with the caret at 3 has 5 bytes, so "ä" at index 2 goes, giving
            // "abc" with the caret at 2.
            while (GetByteCount(text) > MaxByteCnt && text.Length > 0)
            {
                if (selectionStart <= 0)
                {
                    text = text.Remove(0, 1);
                    selectionStart = 0;
                }
                else if (selectionStart >= text.Length)
                {
                    text = text.Remove(text.Length - 1, 1);
                    selectionStart = text.Length;
                }
                else
                {
                    text = text.Remove(selectionStart - 1, 1);
                    selectionStart = selectionStart - 1;
                }
            }
            // Clamps the caret into 0..text.Length in case it arrived out of range and the loop
            // did not run.
            if (selectionStart < 0)
            {
                selectionStart = 0;
            }
            else if (selectionStart > text.Length)
            {
                selectionStart = text.Length;
            }

            return text;
        }

        private int GetByteCount(string text)
        {
            // Counts UTF-8 bytes, so non-ASCII characters weigh more than one, e.g. "ä" counts 2.
            return System.Text.Encoding.UTF8.GetBytes(text).Length;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_txtEditCtrl = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_paramStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // m_txtEditCtrl
            // 
            this.m_txtEditCtrl.Location = new System.Drawing.Point(271, 2);
            this.m_txtEditCtrl.Name = "m_txtEditCtrl";
            this.m_txtEditCtrl.Size = new System.Drawing.Size(280, 20);
            this.m_txtEditCtrl.TabIndex = 4;
            this.m_txtEditCtrl.TextChanged += new System.EventHandler(this.EditCtrl_TextChanged);
            this.m_txtEditCtrl.Leave += new System.EventHandler(this.EditCtrl_Leave);
            this.m_txtEditCtrl.Enter += new System.EventHandler(this.TextBox_Enter);
            this.m_txtEditCtrl.Validating += new System.ComponentModel.CancelEventHandler(this.EditCtrl_Validating);
            this.m_txtEditCtrl.ReadOnlyChanged += new System.EventHandler(this.EditCtrl_ReadOnlyChanged);
            // 
            // TextParamCtrl
            // 
            this.Controls.Add(this.m_txtEditCtrl);
            this.MinimumSize = new System.Drawing.Size(0, 24);
            this.Name = "TextParamCtrl";
            this.Size = new System.Drawing.Size(559, 25);
            this.Controls.SetChildIndex(this.m_unit, 0);
            this.Controls.SetChildIndex(this.m_txtEditCtrl, 0);
            this.Controls.SetChildIndex(this.m_paramStatus, 0);
            this.Controls.SetChildIndex(this.m_paramNameCtrl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_paramStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
