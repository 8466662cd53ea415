using System;
using System.Windows.Forms;

namespace BelmeVioUI
{
    public class SplitBtnParamCtrl : UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Ixmerix.UIControlLibrary.ParamStatusPicture paramStatus;
        private SplitButton splitBtn;
        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public SplitBtnParamCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitBtn = new SplitButton();
            this.paramStatus = new Ixmerix.UIControlLibrary.ParamStatusPicture();
            ((System.ComponentModel.ISupportInitialize)(this.paramStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // splitBtn
            // 
            this.splitBtn.AutoSize = true;
            this.splitBtn.ID = null;
            this.splitBtn.Location = new System.Drawing.Point(26, 1);
            this.splitBtn.Name = "splitBtn";
            this.splitBtn.Size = new System.Drawing.Size(52, 42);
            this.splitBtn.TabIndex = 1;
            this.splitBtn.UseVisualStyleBackColor = true;
            // 
            // paramStatus
            // 
            this.paramStatus.BackColor = System.Drawing.Color.Transparent;
            this.paramStatus.DifferntFromDefault = false;
            this.paramStatus.DynamicValue = false;
            this.paramStatus.Image = null;
            this.paramStatus.InsecureValue = false;
            this.paramStatus.InvalidModified = false;
            this.paramStatus.Location = new System.Drawing.Point(1, 10);
            this.paramStatus.Modified = false;
            this.paramStatus.Name = "paramStatus";
            this.paramStatus.Size = new System.Drawing.Size(24, 24);
            this.paramStatus.State = default(Ixmerix.UIControlLibrary.eParamState);
            this.paramStatus.TabIndex = 0;
            this.paramStatus.TabStop = false;
            this.paramStatus.Unconfirmed = false;
            // 
            // SplitBtnParamCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitBtn);
            this.Controls.Add(this.paramStatus);
            this.Name = "SplitBtnParamCtrl";
            this.Size = new System.Drawing.Size(79, 44);
            ((System.ComponentModel.ISupportInitialize)(this.paramStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


        /// <summary>
        /// Gets the edit control.
        /// </summary>
        /// <value>The edit ctrl.</value>
        public SplitButton EditCtrl
        {
            get { return splitBtn; }
        }

        /// <summary>
        /// Gets the parameter status.
        /// </summary>
        /// <value>The parameter status.</value>
        public Ixmerix.UIControlLibrary.ParamStatusPicture ParamStatus
        {
            get { return paramStatus; }
        }

        public override ContextMenuStrip ContextMenuStrip
        {
            get { return splitBtn.ContextMenuStrip; }
            set
            {
                //map value to contexmenu of splitButton
                splitBtn.ContextMenuStrip = value;
                if (value == null)
                    return;
                //register eventhandler (no matter if exists aready or not
                (splitBtn.ContextMenuStrip).ItemClicked +=
                   new ToolStripItemClickedEventHandler(ContextMenuStripItem_Click);

                //set default image index (== 0) to edit ctrl
                if (value.ImageList != null)
                {
                    ImageList = value.ImageList;
                    for (int i = 0; i < value.Items.Count && i < ImageList.Images.Count; i++)
                        value.Items[i].ImageIndex = i;
                }

            }
        }                


        public ImageList ImageList
        {
            get { return splitBtn.ImageList; }
            set 
            { 
                splitBtn.ImageList = value;

                if(value != null)
                    splitBtn.ImageIndex = value.Images.Empty ? -1 : 0;   
            }
        }
        #region private methods

        private void ContextMenuStripItem_Click(object sender, EventArgs e)
        {            
            // item could be empty
            var item = sender as ToolStripItem;
            if (item == null)
            {
                var rcscIte = (e as ToolStripItemClickedEventArgs);
                if (rcscIte != null)
                {
                    item = rcscIte.ClickedItem;
                }
            }

            if (item != null)
            {
                splitBtn.ImageIndex = item.ImageIndex;
            }
        }

        #endregion

    }
}
