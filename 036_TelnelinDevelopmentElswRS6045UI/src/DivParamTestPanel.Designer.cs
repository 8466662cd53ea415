using System;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

namespace Telnelin.DevelopmentElsw.RS6045UI
{
    public class DivParamTestPanel : DtmAppContent
    {
        private Ixmerix.UIControlLibrary.LeGroupBox groupBox1;
        private Ixmerix.UIControlLibrary.LeGroupBox groupBox2;
        private Telnelin.UIControlLibrary.DivSelectParamCtrl divSelectParamCtrl;
        private Telnelin.UIControlLibrary.DivSelectParamCtrl divSelectParamCtrl1;
        private Telnelin.UIControlLibrary.DivNumericParamCtrl divNumericParamCtrl;
        private Telnelin.UIControlLibrary.DivNumericParamCtrl divNumericParamCtrl1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox textBox3;
        private Ixmerix.UIControlLibrary.LeGroupBox leGroupBox1;

        public DivParamTestPanel(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();

            // to be able to give focus to the panel
            groupBox1.TabStop = true;

            // set initial design render settings
            textBox1.Text = SystemFonts.DefaultFont.ToString();
            comboBox1.SelectedIndex = 0;

            // set initial design params and status
            divNumericParamCtrl.ParamNameCtrl.Text = "SafeNumPar1";
            divNumericParamCtrl.DisplayCtrl.Text = "815";
            divNumericParamCtrl.ParamStatus.State = Ixmerix.UIControlLibrary.eParamState.SERVICE;
            divNumericParamCtrl.Unit.Text = "mm";

            divSelectParamCtrl.ParamNameCtrl.Text = "SafeSelectPar1";
            var items = new[] { "Item1", "Item2", "Item3", "Item4" };
            divSelectParamCtrl.DisplayCtrl.Text = items[0];
            divSelectParamCtrl.ParamStatus.State = Ixmerix.UIControlLibrary.eParamState.VALID_NOT_RESIDENT;
            divSelectParamCtrl.Unit.Text = "ms";
            divSelectParamCtrl.DisplayCtrl.Enabled = false;

            divNumericParamCtrl1.ParamNameCtrl.Text = "SafeNumPar2";
            divNumericParamCtrl1.DisplayCtrl.Text = "4711";
            divNumericParamCtrl1.ParamStatus.State = Ixmerix.UIControlLibrary.eParamState.DEFAULT;
            divNumericParamCtrl1.Unit.Text = "oz.";

            divSelectParamCtrl1.ParamNameCtrl.Text = "SafeSelectPar2";
            divSelectParamCtrl1.DisplayCtrl.Text = items[3];
            divSelectParamCtrl1.ParamStatus.State = Ixmerix.UIControlLibrary.eParamState.INIT_SET;
        }

        #region private event member methods

        /// <summary>
        /// Handle modification of the font of child controls
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (fontDialog1 == null)
            {
                fontDialog1 = new FontDialog();
                fontDialog1.Font = SystemFonts.DefaultFont;
            }

            if (fontDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // Handle all TextRenderCtrlBase controls
                // * Beware of descendent controls of container controls: all controls in depth
                // are iterated and each is verified for the control containing stuff interesting for settings
                Action<TextRenderCtrlBase> actionFontModify =
                               (TextRenderCtrlBase textRenderCtrl) =>
                               {
                                   textRenderCtrl.Font = fontDialog1.Font;
                               };

                RecursivCalledAction(this.Controls, actionFontModify);

                textBox1.Text = fontDialog1.Font.ToString();
            }
        }
        #endregion

        #region private support method(s) for DivParamTestPanel

        /// <summary>
        /// Iterates the whole collection of controls recursivly.
        /// * Beware of descendent controls of container controls: all controls in depth
        /// are iterated and each is verified.
        /// * In the verification step it is determined if the control has the correct (generic) type.
        /// Only in this case the optional action is applied to the control.
        /// </summary>
        /// <typeparam name="T">the generic parameter of the control to be searched</typeparam>
        /// <param name="controls">the collection of controls to work with, which can also contain other controls with own collections
        /// of controls (that have to be applied in the search, too)</param>
        /// <param name="action">optional action to execute when matching control is found</param>
        private void RecursivCalledAction<T>(Control.ControlCollection controls, Action<T> action)
                        where T : Control
        {
            T ctrl = default(T);

            // * Beware of descendent controls of container controls: all controls in depth
            // are iterated and each is verified for the control state which is searched for
            foreach (Control controlLoopVar in controls)
            {
                // set type cast control reference.
                ctrl = controlLoopVar as T;

                if (ctrl != null)
                {
                    // if control reference is valid, ctrl contains the found control.
                    if (action != null)
                    {
                        // call delegate function
                        action(ctrl);
                    }
                }
                else
                {
                    // search the descendent controls
                    RecursivCalledAction(controlLoopVar.Controls, action);
                }
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new Ixmerix.UIControlLibrary.LeGroupBox();
            divSelectParamCtrl = new DivSelectParamCtrl();
            divNumericParamCtrl = new DivNumericParamCtrl();
            groupBox2 = new Ixmerix.UIControlLibrary.LeGroupBox();
            divSelectParamCtrl1 = new DivSelectParamCtrl();
            divNumericParamCtrl1 = new DivNumericParamCtrl();
            button1 = new System.Windows.Forms.Button();
            textBox1 = new System.Windows.Forms.TextBox();
            leGroupBox1 = new Ixmerix.UIControlLibrary.LeGroupBox();
            textBox3 = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            comboBox1 = new System.Windows.Forms.ComboBox();
            textBox2 = new System.Windows.Forms.TextBox();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            leGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown1)).BeginInit();
            SuspendLayout();
            // 
            // divGroupBox1
            // 
            groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            groupBox1.Controls.Add(divSelectParamCtrl);
            groupBox1.Controls.Add(divNumericParamCtrl);
            groupBox1.Location = new System.Drawing.Point(13, 13);
            groupBox1.Name = "divGroupBox1";
            groupBox1.Padding = new System.Windows.Forms.Padding(2);
            groupBox1.Size = new System.Drawing.Size(589, 150);
            groupBox1.TabIndex = 0;
            groupBox1.Text = "SAFEPARAMGROUP1";
            // 
            // divSelectParamCtrl
            // 
            divSelectParamCtrl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            divSelectParamCtrl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            divSelectParamCtrl.BackColor = System.Drawing.Color.Transparent;
            divSelectParamCtrl.Id = "";
            divSelectParamCtrl.Location = new System.Drawing.Point(16, 80);
            divSelectParamCtrl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            divSelectParamCtrl.Name = "divSelectParamCtrl";
            divSelectParamCtrl.Size = new System.Drawing.Size(558, 46);
            divSelectParamCtrl.TabIndex = 2;
            divSelectParamCtrl.ConfirmRequired = false;
            // 
            // divNumericParamCtrl
            // 
            divNumericParamCtrl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            divNumericParamCtrl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            divNumericParamCtrl.BackColor = System.Drawing.Color.Transparent;
            divNumericParamCtrl.Id = "";
            divNumericParamCtrl.Location = new System.Drawing.Point(16, 28);
            divNumericParamCtrl.Name = "divNumericParamCtrl";
            divNumericParamCtrl.Size = new System.Drawing.Size(558, 44);
            divNumericParamCtrl.TabIndex = 1;
            divNumericParamCtrl.ConfirmRequired = false;
            // 
            // divGroupBox2
            // 
            groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            groupBox2.Controls.Add(divSelectParamCtrl1);
            groupBox2.Controls.Add(divNumericParamCtrl1);
            groupBox2.Location = new System.Drawing.Point(13, 190);
            groupBox2.Name = "divGroupBox2";
            groupBox2.Padding = new System.Windows.Forms.Padding(2);
            groupBox2.Size = new System.Drawing.Size(589, 150);
            groupBox2.TabIndex = 1;
            groupBox2.Text = "SAFEPARAMGROUP2";
            // 
            // divSelectParamCtrl1
            // 
            divSelectParamCtrl1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            divSelectParamCtrl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            divSelectParamCtrl1.BackColor = System.Drawing.Color.Transparent;
            divSelectParamCtrl1.Id = "";
            divSelectParamCtrl1.Location = new System.Drawing.Point(16, 80);
            divSelectParamCtrl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            divSelectParamCtrl1.Name = "divSelectParamCtrl1";
            divSelectParamCtrl1.Size = new System.Drawing.Size(558, 46);
            divSelectParamCtrl1.TabIndex = 2;
            divSelectParamCtrl1.ConfirmRequired = false;
            // 
            // divNumericParamCtrl1
            // 
            divNumericParamCtrl1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            divNumericParamCtrl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            divNumericParamCtrl1.BackColor = System.Drawing.Color.Transparent;
            divNumericParamCtrl1.Id = "";
            divNumericParamCtrl1.Location = new System.Drawing.Point(16, 30);
            divNumericParamCtrl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            divNumericParamCtrl1.Name = "divNumericParamCtrl1";
            divNumericParamCtrl1.Size = new System.Drawing.Size(558, 44);
            divNumericParamCtrl1.TabIndex = 1;
            divNumericParamCtrl1.ConfirmRequired = false;
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(5, 26);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(75, 23);
            button1.TabIndex = 2;
            button1.Text = "Select Font";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(112, 27);
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(452, 20);
            textBox1.TabIndex = 3;
            // 
            // leGroupBox1
            // 
            leGroupBox1.Controls.Add(textBox3);
            leGroupBox1.Controls.Add(numericUpDown2);
            leGroupBox1.Controls.Add(textBox1);
            leGroupBox1.Controls.Add(numericUpDown1);
            leGroupBox1.Controls.Add(button1);
            leGroupBox1.Controls.Add(comboBox1);
            leGroupBox1.Controls.Add(textBox2);
            leGroupBox1.Location = new System.Drawing.Point(13, 355);
            leGroupBox1.Name = "leGroupBox1";
            leGroupBox1.Padding = new System.Windows.Forms.Padding(2);
            leGroupBox1.Size = new System.Drawing.Size(589, 138);
            leGroupBox1.TabIndex = 4;
            leGroupBox1.Text = "RENDERSETTINGS";
            // 
            // textBox3
            // 
            textBox3.Location = new System.Drawing.Point(237, 64);
            textBox3.Name = "textBox3";
            textBox3.ReadOnly = true;
            textBox3.Size = new System.Drawing.Size(119, 20);
            textBox3.TabIndex = 8;
            textBox3.Text = "TextBox readonly";
            // 
            // numericUpDown2
            // 
            numericUpDown2.Enabled = false;
            numericUpDown2.Location = new System.Drawing.Point(295, 103);
            numericUpDown2.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            numericUpDown2.Name = "numericUpDown2";
            numericUpDown2.Size = new System.Drawing.Size(120, 20);
            numericUpDown2.TabIndex = 7;
            numericUpDown2.Value = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            // 
            // numericUpDown1
            // 
            numericUpDown1.Location = new System.Drawing.Point(112, 103);
            numericUpDown1.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.ReadOnly = true;
            numericUpDown1.Size = new System.Drawing.Size(120, 20);
            numericUpDown1.TabIndex = 6;
            numericUpDown1.Value = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            // 
            // comboBox1
            // 
            comboBox1.Enabled = false;
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] {
            "ComboBox disabled"});
            comboBox1.Location = new System.Drawing.Point(413, 63);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(151, 21);
            comboBox1.TabIndex = 5;
            // 
            // textBox2
            // 
            textBox2.Enabled = false;
            textBox2.Location = new System.Drawing.Point(112, 63);
            textBox2.Name = "textBox2";
            textBox2.Size = new System.Drawing.Size(119, 20);
            textBox2.TabIndex = 4;
            textBox2.Text = "TextBox disabled";
            // 
            // DivParamTestPanel
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(leGroupBox1);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Name = "DivParamTestPanel";
            Size = new System.Drawing.Size(1179, 734);
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            leGroupBox1.ResumeLayout(false);
            leGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown1)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
