/*
 * A left-docked picture box shows a device image at its natural size and paints its own
 * background. It first fills the whole area white, then paints a band in the panel colour across
 * the bottom, and finally draws the tab panel's bottom border. The band is as high as the tab
 * panel's last reported height. That height reaches the control only through TabPanel_SizeChanged,
 * which the owner has to subscribe to the tab panel's SizeChanged event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary.Properties;

namespace Ixmerix.UIControlLibrary
{
    public class DevicePicture : PictureBox
    {
        /// <summary>
        /// Height in pixels of the bottom band; it stays zero, so no band is drawn, until a tab
        /// panel size change arrives.
        /// </summary>
        private int m_tabPanelHeight = 0;

        public int TabPanelHeight
        {
            get { return m_tabPanelHeight; }
            set { m_tabPanelHeight = value; }
        }

        public DevicePicture()
        {
            this.Image = Resources.DevicePlaceHolder;
            this.Dock = DockStyle.Left;
            this.SizeMode = PictureBoxSizeMode.AutoSize;
            this.AutoSize = true;
            this.Padding = new Padding(10, 0, 0, 3);
            this.Margin = Padding.Empty;

            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint
                    | ControlStyles.ResizeRedraw
                    | ControlStyles.SupportsTransparentBackColor
                    | ControlStyles.AllPaintingInWmPaint
                    | ControlStyles.DoubleBuffer
                    | ControlStyles.OptimizedDoubleBuffer
                    , true);
            this.UpdateStyles();
            this.BackColor = Color.Transparent;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // draw a white background over the whole area
            using (var background = new SolidBrush(Color.White))
            {
                e.Graphics.FillRectangle(background, this.ClientRectangle);
                background.Color = Konstanten.colorBackPanel;
                // The band sits flush with the bottom edge: with the control 100 high and a
                // 30-high tab panel, it covers rows 70 to 99.
                e.Graphics.FillRectangle(background, new Rectangle(0, this.Height - m_tabPanelHeight, this.Width, m_tabPanelHeight));
            }
            TabPanel.DrawBottomBorder(e.Graphics, this.Size);
        }

        public void TabPanel_SizeChanged(object sender, EventArgs e)
        {
            // A sender that is not a control leaves the previously stored height unchanged.
            Control tabPanel = sender as Control;
            if (tabPanel != null)
                m_tabPanelHeight = tabPanel.Height;
        }
    }
}
