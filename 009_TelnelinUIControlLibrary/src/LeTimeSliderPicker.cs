/*
 * Builds a time-range picker: a RangeBar between two slots, each holding two panels stacked at the
 * same position. A placeholder panel showing dashes is visible at first. The real panel carries an
 * hour-counter label and a DateTimePicker added at runtime, and it stays hidden until
 * MinRealTimeText or MaxRealTimeText accepts an in-range time; then the two panels swap. Callers
 * pass times as strings in the current culture's "g" pattern and can narrow each picker's allowed
 * window through the Left/Right Min/MaxDate properties. Every picker value change, whether from
 * the user or from code, is forwarded through ValueChanged with a tag naming the side.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Telnelin.I18N;
using Telnelin.Services;

namespace Telnelin.UIControlLibrary
{
    /// <summary>
    /// Class representing LeTimeSliderPicker control
    /// </summary>
    public partial class LeTimeSliderPicker : UserControl
    {
        #region Constants

        /// <summary>
        /// Tag passed as changedPart when the start picker changes; RightReal is the tag used for
        /// the end picker.
        /// </summary>
        public const string LeftReal = "LEFT_REAL";

        public const string RightReal = "RIGHT_REAL";

        public const string LeftOperating = "LEFT_OPERATING";

        public const string RightOperating = "RIGHT_OPERATING";

        /// <summary>
        /// Fixed month/day/year, 24-hour layout used by both pickers in every culture, so their
        /// Text can differ from the "g" pattern that the setters parse.
        /// </summary>
        public const string TimeSliderPickerCustomFormat = "MM/dd/yyyy HH:mm";
        #endregion

        #region Member attributes

        /// <summary>
        /// PickerRangeMinRealTime (Set Start Date and Time)
        /// </summary>
        private DateTimePicker m_pickerRangeMinRealTime;

        /// <summary>
        /// PickerRangeMaxRealTime (Set End Date and Time)
        /// </summary>
        private DateTimePicker m_pickerRangeMaxRealTime;

        /// <summary>
        /// CultureSwitcher object
        /// </summary>
        private CultureSwitcher m_cultureSwitcher;


        /// <summary>
        /// Contaner for components
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Range hour counter minimum 
        /// </summary>
        private System.Windows.Forms.Label m_lblRangeMinHourCounterInit;


        private RangeBar m_rangeBar;

        /// <summary>
        /// Placeholder panels with dash labels, shown until a first valid time is set; each one
        /// shares its location with panelMin or panelMax.
        /// </summary>
        private System.Windows.Forms.Panel panelMinInit;

        private System.Windows.Forms.Panel panelMaxInit;
        /// <summary>
        /// Range hour counter maximum
        /// </summary>
        private System.Windows.Forms.Label m_lblRangeMaxHourCounterInit;
      
        /// <summary>
        /// Range real time maximum ticker label
        /// </summary>
        private System.Windows.Forms.Label m_lblRangeMaxRealTimeInit;

        private System.Windows.Forms.ToolTip m_toolTipRangeMinHourCounter;

        private System.Windows.Forms.ToolTip m_toolTipRangeMaxHourCounter;

        private System.Windows.Forms.ToolTip m_toolTipRangeMinRealTime;

        private System.Windows.Forms.ToolTip m_toolTipRangeMaxRealTime;

        /// <summary>
        /// Range real time minimum ticker label
        /// </summary>
        private System.Windows.Forms.Label m_lblRangeMinRealTimeInit;

    
        /// <summary>
        /// Real panels, hidden at first; InitDateTimePickers adds a picker to each, docked below
        /// the hour-counter label.
        /// </summary>
        private System.Windows.Forms.Panel panelMax;
        private System.Windows.Forms.Panel panelMin;
        /// <summary>
        /// Range time maximum ticker label
        /// </summary>
        private System.Windows.Forms.Label m_lblRangeMaxHourCounter;
        /// <summary>
        /// Range time minimum ticker label
        /// </summary>
        private System.Windows.Forms.Label m_lblRangeMinHourCounter;
        #endregion

        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lookup"></param>
        public LeTimeSliderPicker(Lookup lookup)
        {
            // note: lookup can be null
            if (null != lookup)
            {
                // The culture switcher is fetched only here; with a null lookup the field keeps
                // its default null.
                m_cultureSwitcher = lookup.LookFor<CultureSwitcher>();
            }

            // Order matters: InitDateTimePickers adds the pickers to panelMin and panelMax, which
            // exist only after InitializeComponent, and InitLabelFontSize reads the pickers'
            // fonts, so it has to run last.
            InitializeComponent();

            // initialize range bar
            InitializeSpecValues();

            // initialize datetime pickers
            InitDateTimePickers();

            // initialize fonts
            InitLabelFontSize();
        }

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
        /// Method to reinit the period selector to its default states
        /// </summary>
        public void ReInitRangeBarToDefaultValues()
        {
            // The bar's own reset runs first, and InitializeSpecValues then rewrites totals and
            // selection to 0..uint.MaxValue, so those values replace whatever the reset left.
            m_rangeBar.ReInitDefaultValues();
            InitializeSpecValues();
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


                // ParseExact with "g" expects the current culture's short date plus short time;
                // any other text, such as one with seconds, throws FormatException, and null
                // throws ArgumentNullException.
                DateTime value_converted = DateTime.ParseExact(value, "g", CultureInfo.CurrentCulture);


                // A time outside the picker's inclusive [MinDate, MaxDate] window is dropped
                // without error: the picker keeps its value and the real panel stays hidden if it
                // was hidden.
                if ((DateTime.Compare(value_converted, m_pickerRangeMinRealTime.MinDate) >= 0)
                     && (DateTime.Compare(value_converted, m_pickerRangeMinRealTime.MaxDate) <= 0))
                {

                    // Assigning Value raises the picker's ValueChanged when the time differs, so
                    // subscribers also get a LeftReal notification for changes made from code.
                    m_pickerRangeMinRealTime.Value = value_converted;

                    // The first accepted time swaps the slot: the real panel appears and the
                    // placeholder hides; later calls leave visibility unchanged.
                    if (panelMin.Visible == false)
                    {
                        panelMin.Visible = true;
                        panelMinInit.Visible = false;

                    }

                }
            }
            get
            {

                // Returns the picker's text in the custom MM/dd/yyyy HH:mm layout, not in the "g"
                // pattern the setter parses.
                return m_pickerRangeMinRealTime.Text;
            }
        }

        /// <summary>
        /// Text Property for upper Time value
        /// </summary>
        public string MaxRealTimeText
        {
            set
            {

                DateTime value_converted = DateTime.ParseExact(value, "g", CultureInfo.CurrentCulture);

                // Same inclusive window check as the start side, made against the end picker's own
                // limits.
                if ((DateTime.Compare(value_converted, m_pickerRangeMaxRealTime.MinDate) >= 0)
                     && (DateTime.Compare(value_converted, m_pickerRangeMaxRealTime.MaxDate) <= 0))
                {
                    // Raises RightReal through the end picker's handler when the time differs.
                    m_pickerRangeMaxRealTime.Value = value_converted;

                    if (panelMax.Visible == false)
                    {
                        panelMax.Visible = true;
                        panelMaxInit.Visible = false;

                    }
                }

        
            }
            get
            {
              
                return m_pickerRangeMaxRealTime.Text;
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
        /// Tool tip for start timestamp pickers
        /// </summary>
        public string ToolTipRangeMinRealTime
        {
            set
            {
                // Attached to the start picker itself rather than to a label.
                m_toolTipRangeMinRealTime.SetToolTip(m_pickerRangeMinRealTime, value);
            }
        }

        /// <summary>
        /// Tool tip for end timestamp pickers
        /// </summary>
        public string ToolTipRangeMaxRealTime
        {
            set
            {
                m_toolTipRangeMaxRealTime.SetToolTip(m_pickerRangeMaxRealTime, value);
            }
        }

        /// <summary>
        /// Helpers property for the setting the starttimestamp picker MinDate property. When the new mininum date
        /// is higher than the maximum date (MaxDate) both are set to the maximum date.
        /// </summary>
        public string LeftMinDateValue
        {
            set
            {
                // Parsed with the same culture "g" pattern as the time setters, so malformed text
                // throws before any limit changes.
                DateTime new_min_date = DateTime.ParseExact(value, "g", CultureInfo.CurrentCulture);

                // DateTimePicker rejects a MinDate above its MaxDate, so this check keeps the pair
                // ordered. For example, with MaxDate at 18:00 and a requested minimum of 20:00 on
                // the same day, MinDate becomes 18:00 and the picker allows only that single
                // instant.
                if (new_min_date <= m_pickerRangeMinRealTime.MaxDate)
                {
                    m_pickerRangeMinRealTime.MinDate = new_min_date;
                }
                else
                {
                    // set minimum date to maximum date
                    m_pickerRangeMinRealTime.MinDate = m_pickerRangeMinRealTime.MaxDate;
                }
            }
        }

        /// <summary>
        /// Helpers property for the setting the starttimestamp picker MaxDate property. When the new maximum date
        /// is lower than the minimum date (MinDate) both are set to the minimum date.
        /// </summary>
        public string LeftMaxDateValue
        {
            set
            {
                DateTime new_max_date = DateTime.ParseExact(value, "g", CultureInfo.CurrentCulture);

                // Mirror of the minimum case: a requested maximum earlier than MinDate collapses
                // MaxDate onto MinDate instead of being applied.
                if (new_max_date >= m_pickerRangeMinRealTime.MinDate)
                {
                    m_pickerRangeMinRealTime.MaxDate = new_max_date;
                }
                else
                {
                    // set maximum date to minimum date
                    m_pickerRangeMinRealTime.MaxDate = m_pickerRangeMinRealTime.MinDate;
                }
            }
        }

        /// <summary>
        /// Helpers property for the setting the endtimestamp picker MinDate property. When the new mininum date
        /// is higher than the maximum date (MaxDate) both are set to the maximum date.
        /// </summary>
        public string RightMinDateValue
        {
            set
            {
                DateTime new_min_date = DateTime.ParseExact(value, "g", CultureInfo.CurrentCulture);

                // Same clamping as LeftMinDateValue, applied to the end picker; the two pickers'
                // windows are set independently, so nothing here keeps the end after the start.
                if (new_min_date <= m_pickerRangeMaxRealTime.MaxDate)
                {
                    m_pickerRangeMaxRealTime.MinDate = new_min_date;
                }
                else
                {
                    // set minimum date to maximum date
                    m_pickerRangeMaxRealTime.MinDate = m_pickerRangeMaxRealTime.MaxDate;
                }
            }
        }

        /// <summary>
        /// Helpers property for the setting the endtimestamp picker MaxDate property. When the new maximum date
        /// is lower than the minimum date (MinDate) both are set to the minimum date.
        /// </summary>
        public string RightMaxDateValue
        {
            set
            {
                DateTime new_max_date = DateTime.ParseExact(value, "g", CultureInfo.CurrentCulture);

                // Same clamping as LeftMaxDateValue, applied to the end picker.
                if (new_max_date >= m_pickerRangeMaxRealTime.MinDate)
                {
                    m_pickerRangeMaxRealTime.MaxDate = new_max_date;
                }
                else
                {
                    // set maximum date to minimum date
                    m_pickerRangeMaxRealTime.MaxDate = m_pickerRangeMaxRealTime.MinDate;
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Initialize LeRangeBar
        /// </summary>
        private void InitializeSpecValues()
        {
            // Designer initializes all around zero. To see the tool strip, 
            // the total maximum must at least set to uint max.
            m_rangeBar.TotalMinimum = 0;
            // Totals are written first, then the selection, so RangeMaximum is set when the total
            // already reaches uint.MaxValue (4294967295).
            m_rangeBar.TotalMaximum = uint.MaxValue;

            m_rangeBar.RangeMinimum = 0;
            m_rangeBar.RangeMaximum = uint.MaxValue;
        }

        /// <summary>
        /// Load handler of the range bar (does nothing)
        /// </summary>
        private void rangeBar_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// DateTimePickers for Min Real Time and Max Real Timerer
        /// </summary>
        private void InitDateTimePickers()
        {
            // initialize time fields object
            m_pickerRangeMinRealTime = new DateTimePicker();
            // The pickers are built here rather than in InitializeComponent, so they exist only
            // after the constructor's second step.
            m_pickerRangeMaxRealTime = new DateTimePicker();


            // left DateTimePicker
            m_pickerRangeMinRealTime.Dock = DockStyle.Bottom;
            // Custom format makes CustomFormat take effect; without it the picker would show the
            // culture's long date.
            m_pickerRangeMinRealTime.Format = DateTimePickerFormat.Custom;
            m_pickerRangeMinRealTime.CustomFormat = TimeSliderPickerCustomFormat;
            m_pickerRangeMinRealTime.Size = new Size(145, 20);

            // right DateTimePicker
            m_pickerRangeMaxRealTime.Dock = DockStyle.Bottom;
            m_pickerRangeMaxRealTime.Format = DateTimePickerFormat.Custom;
            m_pickerRangeMaxRealTime.CustomFormat = TimeSliderPickerCustomFormat;
            m_pickerRangeMaxRealTime.Size = new Size(145, 20);

            // add event handlers (e.g. for refreshing plotter)
            m_pickerRangeMinRealTime.ValueChanged += new EventHandler(m_pickerRangeMinRealTime_ValueChanged);
            // Each picker gets its own handler, so the raised tag tells subscribers which side
            // changed.
            m_pickerRangeMaxRealTime.ValueChanged += new EventHandler(m_pickerRangeMaxRealTime_ValueChanged);

            // Docked to the bottom of the real panels, below the hour-counter label that is docked
            // to the top.
            panelMin.Controls.Add(m_pickerRangeMinRealTime);
            panelMax.Controls.Add(m_pickerRangeMaxRealTime);
        }

        /// <summary>
        /// Sets the fonts of the labels according to current screen resolution
        /// </summary>
        private void InitLabelFontSize()
        {
            using (Graphics g = this.CreateGraphics())
            {
                // At 96 DPI the factor is 1, and at 144 DPI it is about 0.667, so a 9-point font
                // becomes 6 points; placeholder labels, real labels and pickers are all scaled the
                // same way.
                float factor = 96f / g.DpiX;

         
                m_lblRangeMinHourCounterInit.Font = new Font(m_lblRangeMinHourCounterInit.Font.FontFamily,
                factor * m_lblRangeMinHourCounterInit.Font.Size);


                m_lblRangeMinHourCounter.Font = new Font(m_lblRangeMinHourCounter.Font.FontFamily,
                factor * m_lblRangeMinHourCounter.Font.Size);

                m_pickerRangeMinRealTime.Font = new Font(m_pickerRangeMinRealTime.Font.FontFamily,
                factor * m_pickerRangeMinRealTime.Font.Size, FontStyle.Regular);

                m_lblRangeMinRealTimeInit.Font = new Font(m_lblRangeMinRealTimeInit.Font.FontFamily,
                factor * m_lblRangeMinRealTimeInit.Font.Size, FontStyle.Regular);

                m_lblRangeMaxHourCounterInit.Font = new Font(m_lblRangeMaxHourCounterInit.Font.FontFamily,
                factor * m_lblRangeMaxHourCounterInit.Font.Size, FontStyle.Regular);


                m_lblRangeMaxHourCounter.Font = new Font(m_lblRangeMaxHourCounter.Font.FontFamily,
                factor * m_lblRangeMaxHourCounter.Font.Size, FontStyle.Regular);

                m_pickerRangeMaxRealTime.Font = new Font(m_pickerRangeMaxRealTime.Font.FontFamily,
               factor * m_pickerRangeMaxRealTime.Font.Size, FontStyle.Regular);

                m_lblRangeMaxRealTimeInit.Font = new Font(m_lblRangeMaxRealTimeInit.Font.FontFamily,
                factor * m_lblRangeMaxRealTimeInit.Font.Size, FontStyle.Regular);
            }
        }

        #endregion


        #region EventHandler

        /// <summary>
        /// Handler signature that carries a string tag, LeftReal or RightReal from the shown
        /// handlers, instead of EventArgs.
        /// </summary>
        public delegate void ValueChangedEventHandler(object sender, string changedPart);

        public event ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Public and virtual, so outside code can raise the event and subclasses can extend it;
        /// the sender passed through is the DateTimePicker, not this control.
        /// </summary>
        public virtual void OnValueChanged(object sender, string changedPart)
        {
            // With no subscribers the call does nothing.
            if (ValueChanged != null)
            {
                ValueChanged(sender, changedPart);
            }
        }

        private void m_pickerRangeMinRealTime_ValueChanged(object sender, EventArgs e)
        {
            OnValueChanged(sender, LeftReal);
            // After subscribers have run, the start picker's background is set to blue; the end
            // picker's handler changes no color.
            m_pickerRangeMinRealTime.BackColor = System.Drawing.Color.Blue;
        }

        private void m_pickerRangeMaxRealTime_ValueChanged(object sender, EventArgs e)
        {
            OnValueChanged(sender, RightReal);
        }

        #endregion

        /// <summary>
        /// components owns the four ToolTips; the pickers are children of the panels and are
        /// disposed with the control tree by base.Dispose.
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
        /// Lays out a 562x37 control with undocked panels at fixed spots: both left panels sit at
        /// x=22 and both right panels at x=417, each 130 wide, so each real panel exactly covers
        /// its placeholder; the bar at x=162 stretches horizontally. The real panels are added
        /// first, which puts them in front of the placeholders in z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_lblRangeMinHourCounterInit = new System.Windows.Forms.Label();
            this.panelMinInit = new System.Windows.Forms.Panel();
            this.m_lblRangeMinRealTimeInit = new System.Windows.Forms.Label();
            this.panelMaxInit = new System.Windows.Forms.Panel();
            this.m_lblRangeMaxRealTimeInit = new System.Windows.Forms.Label();
            this.m_lblRangeMaxHourCounterInit = new System.Windows.Forms.Label();
            this.m_toolTipRangeMinHourCounter = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipRangeMaxHourCounter = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipRangeMinRealTime = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipRangeMaxRealTime = new System.Windows.Forms.ToolTip(this.components);
            this.panelMax = new System.Windows.Forms.Panel();
            this.m_lblRangeMaxHourCounter = new System.Windows.Forms.Label();
            this.panelMin = new System.Windows.Forms.Panel();
            this.m_lblRangeMinHourCounter = new System.Windows.Forms.Label();
            this.m_rangeBar = new Telnelin.UIControlLibrary.RangeBar();
            this.panelMinInit.SuspendLayout();
            this.panelMaxInit.SuspendLayout();
            this.panelMax.SuspendLayout();
            this.panelMin.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblRangeMinHourCounterInit
            // 
            this.m_lblRangeMinHourCounterInit.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblRangeMinHourCounterInit.ForeColor = System.Drawing.Color.White;
            this.m_lblRangeMinHourCounterInit.Location = new System.Drawing.Point(0, 0);
            this.m_lblRangeMinHourCounterInit.Name = "m_lblRangeMinHourCounterInit";
            this.m_lblRangeMinHourCounterInit.Size = new System.Drawing.Size(130, 13);
            this.m_lblRangeMinHourCounterInit.TabIndex = 4;
            this.m_lblRangeMinHourCounterInit.Text = "----------";
            this.m_lblRangeMinHourCounterInit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelMinInit
            // 
            this.panelMinInit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMinInit.Controls.Add(this.m_lblRangeMinHourCounterInit);
            this.panelMinInit.Controls.Add(this.m_lblRangeMinRealTimeInit);
            this.panelMinInit.Location = new System.Drawing.Point(22, 0);
            this.panelMinInit.Margin = new System.Windows.Forms.Padding(0);
            this.panelMinInit.Name = "panelMinInit";
            this.panelMinInit.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelMinInit.Size = new System.Drawing.Size(130, 37);
            this.panelMinInit.TabIndex = 6;
            // 
            // m_lblRangeMinRealTimeInit
            // 
            this.m_lblRangeMinRealTimeInit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_lblRangeMinRealTimeInit.ForeColor = System.Drawing.Color.White;
            this.m_lblRangeMinRealTimeInit.Location = new System.Drawing.Point(0, 22);
            this.m_lblRangeMinRealTimeInit.Name = "m_lblRangeMinRealTimeInit";
            this.m_lblRangeMinRealTimeInit.Size = new System.Drawing.Size(130, 13);
            this.m_lblRangeMinRealTimeInit.TabIndex = 3;
            this.m_lblRangeMinRealTimeInit.Text = "----------";
            this.m_lblRangeMinRealTimeInit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelMaxInit
            // 
            this.panelMaxInit.Controls.Add(this.m_lblRangeMaxRealTimeInit);
            this.panelMaxInit.Controls.Add(this.m_lblRangeMaxHourCounterInit);
            this.panelMaxInit.Location = new System.Drawing.Point(417, 0);
            this.panelMaxInit.Margin = new System.Windows.Forms.Padding(0);
            this.panelMaxInit.Name = "panelMaxInit";
            this.panelMaxInit.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelMaxInit.Size = new System.Drawing.Size(130, 37);
            this.panelMaxInit.TabIndex = 7;
            // 
            // m_lblRangeMaxRealTimeInit
            // 
            this.m_lblRangeMaxRealTimeInit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_lblRangeMaxRealTimeInit.ForeColor = System.Drawing.Color.White;
            this.m_lblRangeMaxRealTimeInit.Location = new System.Drawing.Point(0, 22);
            this.m_lblRangeMaxRealTimeInit.Name = "m_lblRangeMaxRealTimeInit";
            this.m_lblRangeMaxRealTimeInit.Size = new System.Drawing.Size(130, 13);
            this.m_lblRangeMaxRealTimeInit.TabIndex = 6;
            this.m_lblRangeMaxRealTimeInit.Text = "----------";
            // 
            // m_lblRangeMaxHourCounterInit
            // 
            this.m_lblRangeMaxHourCounterInit.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblRangeMaxHourCounterInit.ForeColor = System.Drawing.Color.White;
            this.m_lblRangeMaxHourCounterInit.Location = new System.Drawing.Point(0, 0);
            this.m_lblRangeMaxHourCounterInit.Name = "m_lblRangeMaxHourCounterInit";
            this.m_lblRangeMaxHourCounterInit.Size = new System.Drawing.Size(130, 13);
            this.m_lblRangeMaxHourCounterInit.TabIndex = 5;
            this.m_lblRangeMaxHourCounterInit.Text = "----------";
            // 
            // panelMax
            // 
            this.panelMax.Controls.Add(this.m_lblRangeMaxHourCounter);
            this.panelMax.Location = new System.Drawing.Point(417, 0);
            this.panelMax.Margin = new System.Windows.Forms.Padding(0);
            this.panelMax.Name = "panelMax";
            this.panelMax.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelMax.Size = new System.Drawing.Size(130, 37);
            this.panelMax.TabIndex = 8;
            this.panelMax.Visible = false;
            // 
            // m_lblRangeMaxHourCounter
            // 
            this.m_lblRangeMaxHourCounter.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblRangeMaxHourCounter.ForeColor = System.Drawing.Color.White;
            this.m_lblRangeMaxHourCounter.Location = new System.Drawing.Point(0, 0);
            this.m_lblRangeMaxHourCounter.Name = "m_lblRangeMaxHourCounter";
            this.m_lblRangeMaxHourCounter.Size = new System.Drawing.Size(130, 13);
            this.m_lblRangeMaxHourCounter.TabIndex = 6;
            this.m_lblRangeMaxHourCounter.Text = "----------";
            // 
            // panelMin
            // 
            this.panelMin.Controls.Add(this.m_lblRangeMinHourCounter);
            this.panelMin.Location = new System.Drawing.Point(22, 0);
            this.panelMin.Margin = new System.Windows.Forms.Padding(0);
            this.panelMin.Name = "panelMin";
            this.panelMin.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelMin.Size = new System.Drawing.Size(130, 37);
            this.panelMin.TabIndex = 8;
            this.panelMin.Visible = false;
            // 
            // m_lblRangeMinHourCounter
            // 
            this.m_lblRangeMinHourCounter.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblRangeMinHourCounter.ForeColor = System.Drawing.Color.White;
            this.m_lblRangeMinHourCounter.Location = new System.Drawing.Point(0, 0);
            this.m_lblRangeMinHourCounter.Name = "m_lblRangeMinHourCounter";
            this.m_lblRangeMinHourCounter.Size = new System.Drawing.Size(130, 13);
            this.m_lblRangeMinHourCounter.TabIndex = 5;
            this.m_lblRangeMinHourCounter.Text = "----------";
            this.m_lblRangeMinHourCounter.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
            this.m_rangeBar.Location = new System.Drawing.Point(162, 0);
            this.m_rangeBar.Name = "m_rangeBar";
            this.m_rangeBar.Orientation = Telnelin.UIControlLibrary.RangeBar.RangeBarOrientation.horizontal;
            this.m_rangeBar.RangeMaximum = ((uint)(5u));
            this.m_rangeBar.RangeMinimum = ((uint)(3u));
            this.m_rangeBar.ScaleOrientation = Telnelin.UIControlLibrary.RangeBar.TopBottomOrientation.both;
            this.m_rangeBar.Size = new System.Drawing.Size(245, 39);
            this.m_rangeBar.TabIndex = 5;
            this.m_rangeBar.TotalMaximum = ((uint)(10u));
            this.m_rangeBar.TotalMinimum = ((uint)(0u));
            // 
            // LeTimeSliderPicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelMax);
            this.Controls.Add(this.panelMin);
            this.Controls.Add(this.panelMaxInit);
            this.Controls.Add(this.panelMinInit);
            this.Controls.Add(this.m_rangeBar);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LeTimeSliderPicker";
            this.Size = new System.Drawing.Size(562, 37);
            this.panelMinInit.ResumeLayout(false);
            this.panelMaxInit.ResumeLayout(false);
            this.panelMax.ResumeLayout(false);
            this.panelMin.ResumeLayout(false);
            this.ResumeLayout(false);

        }


    }
}
