/*
 * TabPageWrapper hosts one UserControl that fills the page. It copies the control's Text into the
 * tab's text on every change and raises UserControlChanged when the control is replaced. TabPanel
 * is a bottom-docked bar that holds a TabBar, a separator, a chevron drop-down button, a small
 * logo and a device-name label, and it routes the chevron's overflow menu to the TabBar. On each
 * resize it brings hidden tabs back, sets its padding and the chevron's visibility, and scrolls
 * the selected tab back into view if needed. It draws a three-line border along its bottom.
 */
namespace Ixmerix.UIControlLibrary
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class TabPageWrapper : TabPage
    {
        private UserControl m_UserControl;

        public event EventHandler UserControlChanged;
        
        public TabPageWrapper(UserControl userControl) 
        {
            InitializeComponent();
            UserControl = userControl;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            BackColor = Color.Transparent;
            UseVisualStyleBackColor = true;
            ResumeLayout(false);
        }

        protected void FireUserControlChanged( EventArgs e )
        {
            // With no subscribers the event is simply not raised.
            if( UserControlChanged != null )
                UserControlChanged( this, e );
        }

        public UserControl UserControl 
        {
            get { return m_UserControl; }
            set 
            {
                // The old control is unhooked first, so its later text changes no longer reach
                // this page.
                if( m_UserControl != null )
                    m_UserControl.TextChanged -= UserControl_TextChanged;

                m_UserControl = value;
                // value must not be null: the subscription dereferences it.
                m_UserControl.TextChanged += UserControl_TextChanged;
                OnUserControlChanged( EventArgs.Empty );
            }
        }

        /// <summary>
        /// Subclasses that override this must call the base, or the control is not placed on the
        /// page and the event is not raised.
        /// </summary>
        protected virtual void OnUserControlChanged( EventArgs e )
        {
            // Clearing first leaves the new control as the page's only child.
            Controls.Clear();
            UserControl.Dock = DockStyle.Fill;
            Controls.Add( UserControl );

            FireUserControlChanged( e );
        }

        private void UserControl_TextChanged( object sender, EventArgs e )
        {
            // Writes to the TabPage's own text, which the header shows. Going through the override
            // would write back into the control and start the cycle again.
            base.Text = m_UserControl.Text;
        }

        public override string Text
        {
            // Always reports the hosted control's text, not the page's stored text.
            get { return m_UserControl.Text; }
            set 
            {
                if( m_UserControl == null ) 
                    return;
                // The control's TextChanged handler then copies the value into the page text, so
                // both stay in step.
                m_UserControl.Text = value;
            }
        }
    }

    public class TabPanel : Panel
    {
        /// <summary>
        /// Height of the three 1-pixel border lines at the bottom; MinimumSize keeps at least this
        /// much room for them.
        /// </summary>
        public const int BottomBorderHeight = 3;

        private TabBar      m_tabBar;
        private IdentLogoSmall m_logoSmall;
        private DeviceNameLabel m_deviceName;
        private ChevronBtn  m_dropDownBtn;
        private TabTrenner  m_startTrenner;

        public TabBar TabBar
        {
            get { return m_tabBar; }
        }

        public IdentLogoSmall LogoSmall
        {
            get { return m_logoSmall; }
        }
        
        public DeviceNameLabel DeviceName
        {
            get { return m_deviceName; }
        }
        
        public ChevronBtn DropDownBtn
        {
            get { return m_dropDownBtn; }
        }

        public TabPanel()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer
                | ControlStyles.OptimizedDoubleBuffer,
                true);
            UpdateStyles();
            BackColor = Konstanten.colorBackPanel;
            Dock = DockStyle.Bottom;
            AutoSize = true;
            AutoScroll = false;
           
            MinimumSize = new Size(0, BottomBorderHeight);

            m_startTrenner = new TabTrenner();
            m_tabBar = new TabBar();
            m_logoSmall = new IdentLogoSmall();
            m_deviceName = new DeviceNameLabel();
            m_dropDownBtn = new ChevronBtn();
            
            // Opening the chevron's menu builds it from the TabBar's overflowed tabs, and choosing
            // an entry selects that tab.
            m_dropDownBtn.OverflowMenu.ItemClicked += m_tabBar.OverflowMenu_ItemClicked;
            m_dropDownBtn.OverflowMenu.Opening += m_tabBar.OverflowMenu_Opening;

            // All three start hidden. ArrangeItems and CheckOverflowChanged show the chevron once
            // tabs overflow.
            m_logoSmall.Hide();
            m_deviceName.Hide();
            m_dropDownBtn.Hide();

            SuspendLayout();  
            // Docked controls are laid out from the last added to the first, so the tab bar, added
            // first, fills the space the others leave.
            Controls.Add(m_tabBar);
            Controls.Add(m_startTrenner);
            Controls.Add(m_dropDownBtn);
            Controls.Add(m_logoSmall);
            Controls.Add(m_deviceName);
            ResumeLayout(true); 
        }

        public void AddItem(TabReiter reiter)
        {
            m_tabBar.AddItem(reiter);
            // Checks whether the new tab overflowed so the chevron appears or hides right away.
            CheckOverflowChanged();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ReorgContent();
        }

        public void ReorgContent()
        {
            // The order matters: hidden tabs that fit are shown again first, then padding and the
            // chevron are set. Only then, if the selected tab is still scroll-hidden or wrapped,
            // is the bar scrolled so that tab returns to the first row.
            m_tabBar.ShowAllItems();
            ArrangeItems();

            TabReiter selectItem = m_tabBar.GetSelectedItem();
            if (selectItem != null)
            {
                if (selectItem.ScrollInvisible || selectItem.Location.Y > 0)
                    m_tabBar.ScrollToItem(selectItem);
            }
        }

        public void ArrangeItems()
        {
            int space = m_tabBar.MinWidth;

            // Room for the tabs: panel width minus the 2-pixel separator and, if visible, the
            // logo, clamped at 0.
            int freeWidthForLogo = this.Width - m_startTrenner.Width;
            if (m_logoSmall.Visible)
                freeWidthForLogo -= m_logoSmall.Width;
            if (freeWidthForLogo < 0)
                freeWidthForLogo = 0;

            // Both paddings are reset on each call so values from an earlier layout do not carry
            // over.
            m_deviceName.Padding = new Padding(6, 8, 0, 0);
            Padding = Padding.Empty;

            if (space <= freeWidthForLogo)
            {
                int padding = 0;

                if (Location.X > 0)
                {
                    //center
                    padding = (this.Width + this.Location.X - space) / 2;
                    padding -= Location.X;
                    if (padding < 0)
                        padding = 0;
                    Padding = new Padding(padding, 0, 0, 0);
                }
                else
                {
                    //align left
                    int freeSpace = freeWidthForLogo - space;
                    if (freeSpace <= m_logoSmall.Width)
                        padding = freeSpace;
                    else
                        padding = (freeSpace + m_logoSmall.Width) / 2;

                    if (m_deviceName.Visible)
                        padding -= m_deviceName.Width;

                    // When a device name is shown, the offset becomes its right padding instead of
                    // the panel's left padding.
                    if (m_deviceName.Visible && !m_deviceName.Text.Equals(string.Empty))
                        m_deviceName.Padding = new Padding(6, 8, padding, 0);
                    else
                        Padding = new Padding(padding, 0, 0, 0);
                }

                m_dropDownBtn.Hide();
            }
            else
            {
                // The tabs do not fit in one row, so the chevron offers the rest.
                m_dropDownBtn.Show();
            }
        }

        public void CheckOverflowChanged()
        {
            if (m_tabBar.IsFlowBreak())
            {
                if (!m_dropDownBtn.Visible)
                    m_dropDownBtn.Show();
            }
            else
            {
                if (m_dropDownBtn.Visible)
                    m_dropDownBtn.Hide();
            }

            // Refresh repaints at once, so the button change shows without waiting for the next
            // paint cycle.
            this.Refresh();
        }

        /// <summary>
        /// Left empty so the background is painted inside OnPaint instead, right before the border.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The background is drawn first and the border last, so the border stays on top.
            base.OnPaintBackground(e);
            base.OnPaint(e);
            DrawBottomBorder(e.Graphics, this.Size);
        }

        /// <summary>
        /// Draws three 1-pixel lines in the outer, middle and inner colors at Height−3, Height−2
        /// and Height−1; for Height 30 these are rows 27, 28 and 29. The same pen is reused with a
        /// new color for each line and disposed at the end.
        /// </summary>
        public static void DrawBottomBorder(Graphics g, Size size)
        {
            using (Pen pen = new Pen(Konstanten.colorToolBarBorderOuter, 1))
            {
                g.DrawLine(pen, 0, size.Height - BottomBorderHeight, size.Width, size.Height - BottomBorderHeight);
                pen.Color = Konstanten.colorToolBarBorderMiddle;
                g.DrawLine(pen, 0, size.Height - (BottomBorderHeight - 1), size.Width, size.Height - (BottomBorderHeight - 1));
                pen.Color = Konstanten.colorToolBarBorderInner;
                g.DrawLine(pen, 0, size.Height - (BottomBorderHeight - 2), size.Width, size.Height - (BottomBorderHeight - 2));
            }
        }
    }
}
