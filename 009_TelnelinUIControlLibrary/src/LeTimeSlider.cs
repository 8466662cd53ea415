/*
 * Builds a horizontal time-range slider: a RangeBar between a left panel and a right panel, each
 * with an hour-counter label above a real-time label. Callers drive it from outside by writing
 * label text and tooltips through the string properties and by working the bar through LeRangeBar;
 * the control handles no events of its own. InitializeComponent must run first in construction,
 * because InitializeSpecValues and InitLabelFontSize both dereference the controls it creates.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using Telnelin.Services;

namespace Telnelin.UIControlLibrary
{
    /// <summary>
    /// Class representing LeTimeSlider control
    /// </summary>
    public partial class LeTimeSlider : UserControl
    {
     
        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        public LeTimeSlider()
        {
 
            // Order matters: the two later calls use fields that stay null until
            // InitializeComponent creates them, and InitializeSpecValues must come after it so its
            // wide range replaces the 0..10 total and 3..5 selection set there.
            InitializeComponent();

            // initialize range bar
            InitializeSpecValues();

            // initialize fonts
            InitLabelFontSize();
        }

        /// <summary>
        /// Contaner for components
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Range time minimum ticker label
        /// </summary>
        private System.Windows.Forms.Label m_lblRangeMinRealTime;
        /// <summary>
        /// Range hour counter minimum 
        /// </summary>
        private System.Windows.Forms.Label m_lblRangeMinHourCounter;

        /// <summary>
        /// Bar placed between the two panels; its totals and selection are widened to
        /// 0..uint.MaxValue right after construction.
        /// </summary>
        private RangeBar m_rangeBar;
        private System.Windows.Forms.Panel panelMin;
        private System.Windows.Forms.Panel panelMax;
        /// <summary>
        /// Range time maximum ticker label
        /// </summary>
        private System.Windows.Forms.Label m_lblRangeMaxHourCounter;
        /// <summary>
        /// Range real time maximum ticker label
        /// </summary>
        private System.Windows.Forms.Label m_lblRangeMaxRealTime;

        /// <summary>
        /// All four ToolTips are owned by components, so Dispose releases them; the properties
        /// below only write their text and none reads it back.
        /// </summary>
        private System.Windows.Forms.ToolTip m_toolTipRangeMinHourCounter;

        private System.Windows.Forms.ToolTip m_toolTipRangeMaxHourCounter;

        private System.Windows.Forms.ToolTip m_toolTipRangeMinRealTime;

        private System.Windows.Forms.ToolTip m_toolTipRangeMaxRealTime;
        #endregion

        /// <summary>
        /// Read-only property returning reference to range-bar
        /// </summary>
        public RangeBar LeRangeBar
        {
            get
            {
                return m_rangeBar;
            }
        }

        /// <summary>
        /// Text property for lower hour counter
        /// </summary>
        public string MinHourCounterText
        {
            set
            {
                m_lblRangeMinHourCounter.Text = value;
            }
            get
            {
                return m_lblRangeMinHourCounter.Text;
            }
        }

        /// <summary>
        /// Text property for upper hour counter
        /// </summary>
        public string MaxHourCounterText
        {
            set
            {
                m_lblRangeMaxHourCounter.Text = value;
            }
            get
            {
                return m_lblRangeMaxHourCounter.Text;
            }
        }

        /// <summary>
        /// Text Property for lower Time value
        /// </summary>
        public string MinRealTimeText
        {
            set
            {
                {
                    m_lblRangeMinRealTime.Text = value;
                }
            }
            get
            {
                return m_lblRangeMinRealTime.Text;
            }
        }

        /// <summary>
        /// Text Property for upper Time value
        /// </summary>
        public string MaxRealTimeText
        {
            set
            {
                m_lblRangeMaxRealTime.Text = value;
            }
            get
            {
                return m_lblRangeMaxRealTime.Text;
            }
        }

        /// <summary>
        /// Tool tip for lower hour counter
        /// </summary>
        public string ToolTipRangeMinHourCounter
        {
            set
            {
                m_toolTipRangeMinHourCounter.SetToolTip(m_lblRangeMinHourCounter, value);
            }
        }

        /// <summary>
        /// Tool tip for upper hour counter
        /// </summary>
        public string ToolTipRangeMaxHourCounter
        {
            set
            {
                m_toolTipRangeMaxHourCounter.SetToolTip(m_lblRangeMaxHourCounter, value);
            }
        }

        /// <summary>
        /// Tool tip for start timestamp label
        /// </summary>
        public string ToolTipRangeMinRealTime
        {
            set
            {
                m_toolTipRangeMinRealTime.SetToolTip(m_lblRangeMinRealTime, value);
            }
        }

        /// <summary>
        /// Tool tip for end timestamp label
        /// </summary>
        public string ToolTipRangeMaxRealTime
        {
            set
            {
                m_toolTipRangeMaxRealTime.SetToolTip(m_lblRangeMaxRealTime, value);
            }
        }

        #region Private methods

        /// <summary>
        /// Initialize LeRangeBar
        /// </summary>
        private void InitializeSpecValues()
        {
            // Designer initializes all around zero. To see the tool strip, 
            // the total maximum must at least set to uint max.
            m_rangeBar.TotalMinimum = 0;
            // Totals are written before the selection, so by the time RangeMaximum is set the
            // total already reaches uint.MaxValue (4294967295).
            m_rangeBar.TotalMaximum = uint.MaxValue;

            m_rangeBar.RangeMinimum = 0;
            m_rangeBar.RangeMaximum = uint.MaxValue;
        }

        /// <summary>
        /// Load handler of the range bar (does nothing)
        /// </summary>
        private void rangeBar_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Sets the fonts of the labels according to current screen resolution
        /// </summary>
        private void InitLabelFontSize()
        {
            // CreateGraphics needs the window handle, so the handle exists from construction on;
            // the using block disposes the Graphics once the DPI has been read.
            using (Graphics g = this.CreateGraphics())
            {

                // Dividing the 96 baseline by the real horizontal DPI shrinks fonts on denser
                // screens: at 96 DPI the factor is 1, and at 120 DPI it is 0.8, so an 8.25-point
                // font becomes 6.6 points; AutoScaleMode is None, so nothing else rescales them.
                float factor = 96f / g.DpiX;

                m_lblRangeMinHourCounter.Font = new Font(m_lblRangeMinHourCounter.Font.FontFamily,
                factor * m_lblRangeMinHourCounter.Font.Size);

                m_lblRangeMinRealTime.Font = new Font(m_lblRangeMinRealTime.Font.FontFamily,
                factor * m_lblRangeMinRealTime.Font.Size, FontStyle.Regular);

                m_lblRangeMaxHourCounter.Font = new Font(m_lblRangeMaxHourCounter.Font.FontFamily,
               factor * m_lblRangeMaxHourCounter.Font.Size, FontStyle.Regular);

                m_lblRangeMaxRealTime.Font = new Font(m_lblRangeMaxRealTime.Font.FontFamily,
                factor * m_lblRangeMaxRealTime.Font.Size, FontStyle.Regular);
            }
        }

        #endregion

        /// <summary>
        /// components holds only the four ToolTips; the labels, panels and bar are child controls
        /// and are disposed through the control tree by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 475x37 control: panelMin docks left and panelMax docks right, each 120 wide,
        /// with the hour counter docked to the top and the real time docked to the bottom; the bar
        /// sits at x=128 and is anchored to stretch horizontally. The dashes stay as placeholder
        /// text until callers set the labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_lblRangeMinRealTime = new System.Windows.Forms.Label();
            this.m_lblRangeMinHourCounter = new System.Windows.Forms.Label();
            this.panelMin = new System.Windows.Forms.Panel();
            this.panelMax = new System.Windows.Forms.Panel();
            this.m_lblRangeMaxRealTime = new System.Windows.Forms.Label();
            this.m_lblRangeMaxHourCounter = new System.Windows.Forms.Label();
            this.m_toolTipRangeMinHourCounter = new System.Windows.Forms.ToolTip(this.components);
            this.m_rangeBar = new Telnelin.UIControlLibrary.RangeBar();
            this.m_toolTipRangeMaxHourCounter = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipRangeMinRealTime = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipRangeMaxRealTime = new System.Windows.Forms.ToolTip(this.components);
            this.panelMin.SuspendLayout();
            this.panelMax.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblRangeMinRealTime
            // 
            this.m_lblRangeMinRealTime.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_lblRangeMinRealTime.ForeColor = System.Drawing.Color.White;
            this.m_lblRangeMinRealTime.Location = new System.Drawing.Point(0, 22);
            this.m_lblRangeMinRealTime.Name = "m_lblRangeMinRealTime";
            this.m_lblRangeMinRealTime.Size = new System.Drawing.Size(120, 13);
            this.m_lblRangeMinRealTime.TabIndex = 3;
            this.m_lblRangeMinRealTime.Text = "----------";
            this.m_lblRangeMinRealTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_lblRangeMinHourCounter
            // 
            this.m_lblRangeMinHourCounter.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblRangeMinHourCounter.ForeColor = System.Drawing.Color.White;
            this.m_lblRangeMinHourCounter.Location = new System.Drawing.Point(0, 0);
            this.m_lblRangeMinHourCounter.Name = "m_lblRangeMinHourCounter";
            this.m_lblRangeMinHourCounter.Size = new System.Drawing.Size(120, 13);
            this.m_lblRangeMinHourCounter.TabIndex = 4;
            this.m_lblRangeMinHourCounter.Text = "----------";
            this.m_lblRangeMinHourCounter.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelMin
            // 
            this.panelMin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMin.Controls.Add(this.m_lblRangeMinRealTime);
            this.panelMin.Controls.Add(this.m_lblRangeMinHourCounter);
            this.panelMin.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelMin.Location = new System.Drawing.Point(0, 0);
            this.panelMin.Margin = new System.Windows.Forms.Padding(0);
            this.panelMin.Name = "panelMin";
            this.panelMin.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelMin.Size = new System.Drawing.Size(120, 37);
            this.panelMin.TabIndex = 6;
            // 
            // panelMax
            // 
            this.panelMax.Controls.Add(this.m_lblRangeMaxRealTime);
            this.panelMax.Controls.Add(this.m_lblRangeMaxHourCounter);
            this.panelMax.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelMax.Location = new System.Drawing.Point(355, 0);
            this.panelMax.Margin = new System.Windows.Forms.Padding(0);
            this.panelMax.Name = "panelMax";
            this.panelMax.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelMax.Size = new System.Drawing.Size(120, 37);
            this.panelMax.TabIndex = 7;
            // 
            // m_lblRangeMaxRealTime
            // 
            this.m_lblRangeMaxRealTime.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_lblRangeMaxRealTime.ForeColor = System.Drawing.Color.White;
            this.m_lblRangeMaxRealTime.Location = new System.Drawing.Point(0, 22);
            this.m_lblRangeMaxRealTime.Name = "m_lblRangeMaxRealTime";
            this.m_lblRangeMaxRealTime.Size = new System.Drawing.Size(120, 13);
            this.m_lblRangeMaxRealTime.TabIndex = 6;
            this.m_lblRangeMaxRealTime.Text = "----------";
            // 
            // m_lblRangeMaxHourCounter
            // 
            this.m_lblRangeMaxHourCounter.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblRangeMaxHourCounter.ForeColor = System.Drawing.Color.White;
            this.m_lblRangeMaxHourCounter.Location = new System.Drawing.Point(0, 0);
            this.m_lblRangeMaxHourCounter.Name = "m_lblRangeMaxHourCounter";
            this.m_lblRangeMaxHourCounter.Size = new System.Drawing.Size(120, 13);
            this.m_lblRangeMaxHourCounter.TabIndex = 5;
            this.m_lblRangeMaxHourCounter.Text = "----------";
            // 
            // m_rangeBar
            // 
            this.m_rangeBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_rangeBar.DivisionNum = 10;
            this.m_rangeBar.HeightOfBar = 9;
            this.m_rangeBar.HeightOfMark = 24;
            this.m_rangeBar.HeightOfTick = 6;
            this.m_rangeBar.InnerColor = System.Drawing.Color.LightGreen;
            this.m_rangeBar.Location = new System.Drawing.Point(128, 0);
            this.m_rangeBar.Name = "m_rangeBar";
            this.m_rangeBar.Orientation = Telnelin.UIControlLibrary.RangeBar.RangeBarOrientation.horizontal;
            this.m_rangeBar.RangeMaximum = ((uint)(5u));
            this.m_rangeBar.RangeMinimum = ((uint)(3u));
            this.m_rangeBar.ScaleOrientation = Telnelin.UIControlLibrary.RangeBar.TopBottomOrientation.both;
            this.m_rangeBar.Size = new System.Drawing.Size(219, 39);
            this.m_rangeBar.TabIndex = 5;
            this.m_rangeBar.TotalMaximum = ((uint)(10u));
            this.m_rangeBar.TotalMinimum = ((uint)(0u));
            this.m_rangeBar.Load += new System.EventHandler(this.rangeBar_Load);
            // 
            // LeTimeSlider
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelMax);
            this.Controls.Add(this.panelMin);
            this.Controls.Add(this.m_rangeBar);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LeTimeSlider";
            this.Size = new System.Drawing.Size(475, 37);
            this.panelMin.ResumeLayout(false);
            this.panelMax.ResumeLayout(false);
            this.ResumeLayout(false);

        }




    }
}
