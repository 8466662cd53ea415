using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary.Properties;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// DTM area tab pages to select a device type
    /// eg. ECO II and MSI400 SR.
    /// </summary>
    public class TabReiter : RadioButton, IPermission
    {
        public virtual bool VisibleByPermission { get { return true; } }
        public virtual bool EnabledByPermission { get { return true; } }
        protected IDtmArea m_dtmArea;
        public event CancelEventHandler BeforeCheckedChanged;

        public IDtmArea IDtmArea
        {
            get { return m_dtmArea; }
            set { m_dtmArea = value; }
        }

        public new bool Checked
        {
            get { return base.Checked; }
            set
            {
                // Selecting can be vetoed by BeforeCheckedChanged handlers or the IDtmArea;
                // clearing the check is never vetoed, so a tab can always be unchecked.
                if (value && OnBeforeCheckedChanged().Cancel)
                {
                    return;
                }
                base.Checked = value;
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }

            set
            {
                // Text is stored upper-cased, so reading Text back never returns the mixed case
                // that was assigned; a null value throws here.
                base.Text = value.ToUpper();
            }
        }

        private bool m_bEnabled = true;
        /// <summary>
        /// HINT: do not use the RadioButton.Enabled term because
        /// 1. a disabled RadioButton.Checked = false
        /// 2. a disabled RadioButton does't scroll
        /// </summary>
        public new bool Enabled
        {
            get { return m_bEnabled; }
            set
            {
                // Only an actual change touches the style, so repeated assignments do no extra
                // UpdateStyles work.
                if (m_bEnabled != value)
                {
                    m_bEnabled = value;
                    if (m_bEnabled)
                    {
                        this.ForeColor = Konstanten.colorText;
                        this.SetStyle(ControlStyles.Selectable, true); this.UpdateStyles();
                    }
                    else
                    {
                        // A disabled tab keeps base.Enabled true and only looks and behaves
                        // disabled: white text, not selectable, and the mouse, enter and click
                        // overrides below ignore input while m_bEnabled is false.
                        this.ForeColor = Color.White;
                        this.SetStyle(ControlStyles.Selectable, false); this.UpdateStyles();
                    }
                }
            }
        }
        private bool m_bVisible = true;

        public new bool Visible
        {
            get { return base.Visible; }
            set
            {
                // m_bVisible records the caller's intent and is set before base.Visible, so a
                // later ScrollShow knows whether the tab may come back.
                m_bVisible = value;
                base.Visible = m_bVisible;
            }
        }

        /// <summary>
        /// True only for a tab that should be visible but is currently hidden by ScrollHide, i.e.
        /// m_bVisible is true while base.Visible is false in a shown tab bar (base.Visible is false
        /// for every tab while the bar's form is not shown yet).
        /// </summary>
        public bool ScrollInvisible
        {
            get
            {
                if (!m_bVisible)
                {
                    return false;
                }
                if (base.Visible || (Parent != null && !Parent.Visible))
                {
                    return false;
                }
                return true;
            }
        }

        public new int Width
        {
            get
            {
                // A tab hidden by scrolling or by its unshown form still reports its real width so
                // scroll layout can count it, while a tab hidden on purpose reports 0 and takes no space.
                if (base.Visible || m_bVisible)
                {
                    return base.Width;
                }
                return 0;
            }
            set
            {
                base.Width = value;
            }
        }

        /// <summary>
        /// el-DMS relevant information of the device type
        /// </summary>
        protected NodeContent m_content = new NodeContent();
        /// <summary>
        /// Gets the el-DMS information of the device type
        /// </summary>
        public NodeContent Content
        {
            get { return m_content; }
        }

        /// <summary>
        /// Tree view nodes of the device type (content part):
        /// the content part user interface as defined in
        /// Kapitel 6.2.5.1 <Product Name>DTM-Benutzungsoberfläche / Inhaltsteil
        /// as part of el-DMS 2.0 component of the DTM
        /// </summary>
        protected TreeNodeItemList m_treeNodes = new TreeNodeItemList(15);
        /// <summary>
        /// Gets the Tree view nodes of the device type
        /// (the content part user interface as defined in
        /// Kapitel 6.2.5.1 <Product Name>DTM-Benutzungsoberfläche / Inhaltsteil)
        /// </summary>
        public TreeNodeItemList TreeNodes
        {
            get { return m_treeNodes; }
            set { m_treeNodes = value; }
        }

        #region Standard constructors with el-DMS information
        public TabReiter(IDtmArea dtmArea, string text)
            : this()
        {
            this.m_dtmArea = dtmArea;
            this.Text = text;
        }

        public TabReiter(IDtmArea dtmArea)
            : this()
        {
            this.m_dtmArea = dtmArea;
        }

        public TabReiter(string text)
            : this()
        {
            this.Text = text;
        }
        #endregion

        public TabReiter()
        {
            this.Appearance = Appearance.Button;
            this.FlatStyle = FlatStyle.Flat;
            this.AutoSize = true;
            // The 150-pixel minimum width applies together with AutoSize, so short labels still
            // give equal-looking tabs.
            this.MinimumSize = new Size(150, 0);
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.FlatAppearance.BorderSize = 0;
            this.Margin = Padding.Empty;
            // The right padding equals the divider width; OnPaint reads Padding.Right as the width
            // of the white divider strip it draws on the right edge.
            this.Padding = new Padding(0, 3, Konstanten.itemDividerWidth, 3);
            this.Anchor = AnchorStyles.Left;
            this.ForeColor = Konstanten.colorText;
            this.UseCompatibleTextRendering = true; // GDI
            this.UseVisualStyleBackColor = false;
            this.BackColor = Konstanten.colorBackPanel;

            // Hover and press colours equal the back colour so the flat button shows no state
            // change of its own; OnMouseEnter and OnMouseLeave signal hover through ForeColor
            // instead.
            this.FlatAppearance.MouseOverBackColor = this.BackColor;
            this.FlatAppearance.MouseDownBackColor = this.BackColor;
            this.FlatAppearance.CheckedBackColor = Konstanten.colorToolBarTop;

            // This is a static setting and affects every ButtonRenderer use in the application,
            // not just this tab.
            ButtonRenderer.RenderMatchingApplicationState = true; // xp like animation
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw| 
              ControlStyles.SupportsTransparentBackColor| ControlStyles.AllPaintingInWmPaint| 
              ControlStyles.DoubleBuffer| ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            this.TabStop = true;
            this.Font = new Font(Konstanten.basisFont.FontFamily, Konstanten.basisFont.Size, FontStyle.Bold);
        }


        /// <summary>
        /// Hide the item - don't occupy place on the TabReiterList
        /// </summary>
        public new void Hide()
        {
            // Setting m_bVisible to false before hiding prevents ScrollShow from bringing the tab
            // back.
            m_bVisible = false;
            base.Hide();
        }

        public new void Show()
        {
            m_bVisible = true;
            base.Show();
        }


        /// <summary>
        /// this methode will be called from the SelectDeviceTypeDlg
        /// </summary>
        public void ScrollShow()
        {
            // don't use the properties because they toogle the state
            if (m_bVisible) { base.Show(); }
        }

        public void ScrollHide()
        {
            // m_bVisible is left as it is, so the tab keeps its width in Width and can be restored
            // by ScrollShow.
            base.Hide();
        }

        protected override void OnEnter(EventArgs e)
        {
            if (m_bEnabled)
            {
                base.OnEnter(e);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (m_bEnabled)
            {
                if (!this.Checked)
                {
                    this.ForeColor = Konstanten.colorHover;
                }
                base.OnMouseEnter(e);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (m_bEnabled)
            {
                // A click on the tab that is already checked does nothing, so the veto handlers
                // are not asked again and no CheckedChanged is raised.
                if (this.Checked) { return; }
                // The veto is asked here because the base click is what checks the button; the
                // Checked setter is bypassed in that path.
                if (!OnBeforeCheckedChanged().Cancel)
                {
                    base.OnClick(e);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (m_bEnabled)
            {
                base.OnMouseClick(e);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (m_bEnabled)
            {
                base.OnMouseDown(e);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (m_bEnabled)
            {
                if (!this.Checked)
                {
                    this.ForeColor = Konstanten.colorText;
                }
                base.OnMouseLeave(e);
            }
        }

        /// <summary>
        /// Event subscribers run first, then the IDtmArea; both share one CancelEventArgs, so the
        /// area sees any Cancel set by a subscriber and can override it.
        /// </summary>
        protected CancelEventArgs OnBeforeCheckedChanged()
        {
            CancelEventArgs c = new CancelEventArgs(false);
            if (this.BeforeCheckedChanged != null)
            {
                BeforeCheckedChanged(this, c);
            }
            // if the behavior should be defined outside of this class ...
            if (m_dtmArea != null)
            {
                m_dtmArea.TabReiter_BeforeCheckChanged(this, c);
            }
            return c;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            // Hover and press colours are reset along with BackColor so the flat button never
            // shows a colour different from its current state.
            if (!this.Checked)
            {
                this.ForeColor = Konstanten.colorText;
                this.BackColor = Konstanten.colorBackPanel;
                this.FlatAppearance.MouseDownBackColor = this.BackColor;
                this.FlatAppearance.MouseOverBackColor = this.BackColor;
            }
            else
            {
                this.ForeColor = Color.White;
                this.BackColor = Konstanten.colorToolBarTop;
                this.FlatAppearance.MouseOverBackColor = this.BackColor;
                this.FlatAppearance.MouseDownBackColor = this.BackColor;
            }
            base.OnCheckedChanged(e);
            // Refresh paints immediately instead of waiting; OnPaintBackground is empty, so the
            // new BackColor only appears through painting.
            this.Refresh();

            // forward the check request to the IDtmArea
            // HINT: if the behavior should be defined outside of this class ...
            // ... we have to notify the owner here!!!
            if (m_dtmArea != null)
            {
                // The IDtmArea is notified after the base event and the repaint, so it sees the
                // tab already in its new state.
                m_dtmArea.TabReiter_CheckedChanged(this, e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e); // base class command: there is the user code
            // Example: with a divider width of 2 on a 150-wide tab, the white strip covers x = 148
            // to 149 over the full height.
            int borderwidth = this.Padding.Right;
            using (SolidBrush brush = new SolidBrush(Color.White))
            {
                // Width here is the overridden property; for a tab hidden on purpose it is 0,
                // giving a strip at a negative x.
                e.Graphics.FillRectangle(brush, Width - borderwidth, 0, borderwidth, this.Height);
            }

            if (this.Checked)
            {
                // The three polylines are nested one pixel apart (Bottom-3/-2/-1, inset 0/1/2) to
                // form a three-tone frame around the checked tab that opens into the divider at
                // the bottom right.
                Point[] outer = new Point[]{
            new Point(0, this.ClientRectangle.Bottom - 3),
            new Point(0, this.ClientRectangle.Top),
            new Point(ClientRectangle.Right - borderwidth - 1, this.ClientRectangle.Top),
            new Point(ClientRectangle.Right - borderwidth - 1, this.ClientRectangle.Bottom - 3),
            new Point(this.ClientRectangle.Right - 1, this.ClientRectangle.Bottom - 3)
          };

                Point[] middle = new Point[]{
            new Point(0, this.ClientRectangle.Bottom - 2),
            new Point(1, this.ClientRectangle.Bottom - 2),
            new Point(1, this.ClientRectangle.Top + 1),
            new Point(ClientRectangle.Right - borderwidth - 2, this.ClientRectangle.Top + 1),
            new Point(ClientRectangle.Right - borderwidth - 2, this.ClientRectangle.Bottom - 2),
            new Point(this.ClientRectangle.Right - 1, this.ClientRectangle.Bottom - 2)
          };

                Point[] inner = new Point[]{
            new Point(0, this.ClientRectangle.Bottom - 1),
            new Point(2, this.ClientRectangle.Bottom - 1),
            new Point(2, this.ClientRectangle.Top + 2),
            new Point(ClientRectangle.Right - borderwidth - 3, this.ClientRectangle.Top + 2),
            new Point(ClientRectangle.Right - borderwidth - 3, this.ClientRectangle.Bottom - 1),
            new Point(this.ClientRectangle.Right - 1, this.ClientRectangle.Bottom - 1)
          };

                using (Pen pen = new Pen(Konstanten.colorToolBarBorderOuter, 1))
                {
                    // must be the Bottom, but for create one line Bottom = Bottom - 1
                    e.Graphics.DrawLines(pen, outer);
                    pen.Color = Konstanten.colorToolBarBorderMiddle;
                    e.Graphics.DrawLines(pen, middle);
                    pen.Color = Konstanten.colorToolBarBorderInner;
                    e.Graphics.DrawLines(pen, inner);
                }
            }
            else
            {
                // Unchecked tabs draw only the bottom border, so the checked tab appears joined to
                // the content below.
                TabPanel.DrawBottomBorder(e.Graphics, this.ClientSize);
            }
        }

        /// <summary>
        /// optimization: 
        ///  derived from standard TabReiter with flat style the base implementation
        ///  causes complete refreshes of all tabs for each one to refresh
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {

        }
    }
}
