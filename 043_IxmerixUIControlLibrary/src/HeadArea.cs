/*
 * A top-docked, auto-sized white header holds a device picture, an identification panel and a tab
 * panel, and switches between a full and a minimized look. Minimizing hides the picture and the
 * identification panel and shows the small logo and device name inside the tab panel; restoring
 * does the opposite. The device picture follows the tab panel's height through a SizeChanged
 * subscription made in the constructor, so it can paint the band behind the tabs. SetMinSize
 * derives a minimum height for the identification panel from its own parts and from the picture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    public class HeadArea : Panel
    {
        #region members
        private bool m_bMinimized = false;

        private DevicePicture m_devicePic = null;
        private IdentPanel m_identPanel = null;
        private TabPanel m_tabPanel = null;

        #endregion

        #region public properties
        public bool Minimized
        {
            get { return m_bMinimized; }
            set
            {
                // Layout is suspended while four children change visibility, so the panel reflows
                // once at the end instead of after each Show or Hide.
                this.SuspendLayout();

                if (value)
                {
                    m_devicePic.Hide();
                    m_identPanel.Hide();
                    m_tabPanel.LogoSmall.Show();
                    m_tabPanel.DeviceName.Show();
                }
                else
                {
                    m_tabPanel.LogoSmall.Hide();
                    m_tabPanel.DeviceName.Hide();
                    m_devicePic.Show();
                    m_identPanel.Show();
                }

                m_bMinimized = value;

                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        public DevicePicture DevicePicture
        {
            get { return m_devicePic; }
        }

        public Image DeviceImage
        {
            get { return m_devicePic.Image; }
            set { m_devicePic.Image = value; }
        }

        public IdentPanel IdentPanel
        {
            get { return m_identPanel; }
        }

        public TabPanel TabPanel
        {
            get { return m_tabPanel; }
        }
        #endregion

        #region construction, initialisation

        public HeadArea()
        {
            this.Dock = DockStyle.Top;
            this.BackColor = Color.White;
            this.AutoSize = true;

            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint
                    | ControlStyles.ResizeRedraw
                    | ControlStyles.SupportsTransparentBackColor
                    | ControlStyles.AllPaintingInWmPaint
                    | ControlStyles.DoubleBuffer
                    | ControlStyles.OptimizedDoubleBuffer
                    , true);
            this.UpdateStyles();

            this.m_tabPanel = new TabPanel();
            this.m_devicePic = new DevicePicture();
            this.m_identPanel = new IdentPanel();

            // Every later size change of the tab panel, including those caused by layout, updates
            // the band height the picture paints.
            this.m_tabPanel.SizeChanged += new EventHandler(m_devicePic.TabPanel_SizeChanged);

            this.SuspendLayout();

                // The adding order sets the z-order that docking uses: the picture, added last, is
                // laid out first.
                this.Controls.Add(m_tabPanel);
                this.Controls.Add(m_identPanel);
                this.Controls.Add(m_devicePic);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region handling

        /// <summary>
        /// Returns true when the area is now expanded, which is the opposite of the new Minimized
        /// value.
        /// </summary>
        public bool ToggleMinimized()
        {
            Minimized = !Minimized;
            return !Minimized;
        }

        public void SetMinSize()
        {
            // Takes the largest of the company logo's height, the label group's height and the
            // part of the picture that rises above the tab panel. For example, logo 40, labels 55,
            // picture 100 and tab panel 30 give max(55, 70) = 70.
            int labelGroupHeight = Math.Max(Math.Max(this.IdentPanel.CompanyLogo.PreferredSize.Height,
                                              this.IdentPanel.LabelGroup.PreferredSize.Height),
                                              this.DevicePicture.PreferredSize.Height - this.TabPanel.PreferredSize.Height);

            this.IdentPanel.MinimumSize = new Size(0, labelGroupHeight);
        }

        #endregion

    }

}
