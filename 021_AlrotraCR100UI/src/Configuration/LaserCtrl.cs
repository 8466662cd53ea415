/*
 * Builds the laser configuration page: a mode selector, stop, start and reflector position fields
 * in percent, a debounce scan count, and a graph that links each position to its field. Each
 * parameter control gets an Id, is bound through the parameter data service and is stored in a
 * dictionary by Id, so one loop can refresh all of them or clear their modified flags. While the
 * page has a parent it listens for save and value-change events from the event client and re-reads
 * every control; it stops listening when it is removed. Edits to the position fields keep start at
 * least 4 below stop and repaint the graph, which puts 100 percent at the left edge and 0 percent
 * at the right.
 */
using Telnelin.Common.Data;
using Telnelin.FDT.DTMCommon;
using Telnelin.Help;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services.LoadableModel;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Telnelin.UIControlLibrary.Util;
using Alrotra.CR100.Parameter.Util;
using Alrotra.CR100.Parameter;
using Alrotra.CR100UI.Util;
using Le.SerialPort.ProtocolCtrl;
using Ixmerix.UIControlLibrary;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alrotra.CR100UI.Configuration
{
    public class LaserCtrl : DtmAppContent
    {
        #region Fields
        /// <summary>
        /// Service locator passed in; when it is null, none of the services below are resolved.
        /// </summary>
        private Lookup lookup = null;
        private LeToolStrip toolStripService;
        private ToolStripItemList toolStripItems;
        private CultureSwitcher cultureSwitcher;
        private ILog logger;
        private EventClient eventClient;
        private DataStorage dataStorage;
        private LeTreeView treeView;
        private IParameterDataService dataService;
        /// <summary>
        /// Parameter controls keyed by their parameter Id, filled once in InitializeContent;
        /// Dictionary.Add throws if the same Id is added twice.
        /// </summary>
        private Dictionary<string, Control> parameterControls;
        /// <summary>
        /// Baseline of the graph in graphCanvas coordinates. X is graphOffset and Y leaves 25 px
        /// below for the bottom links, e.g. (3, 62) for the designer height of 87.
        /// </summary>
        private Point graphBasePoint;
        private IContainer components;
        private LeGroupBox laserGroupBox;
        private ToolTip toolTip;
        private Panel staticCanvas;
        private Label startPositionLabel;
        private Label stopPositionLabel;
        private NumericParamCtrl stopPositionCtrl;
        private NumericParamCtrl startPositionCtrl;
        private Panel graphCanvas;
        private Label laserLabel;
        private SelectParamCtrl modeSelectParamCtrl;
        private LeGroupBox autoReflGroupBox;
        private NumericParamCtrl debounceScansNumericParamCtrl;
        private Label reflectorPositionLabel;
        private NumericParamCtrl reflectorPositionCtrl;
        /// <summary>
        /// Horizontal margin in pixels on each side of the graph; it is also added to the stop and
        /// start x positions unless they are zero.
        /// </summary>
        private int graphOffset = 3;
        /// <summary>
        /// True while UpdateParameterControls writes values from the data service, so that
        /// UpdateGraphics does not correct start/stop values written by the refresh.
        /// </summary>
        private bool updatingControls;
        #endregion

        #region Constructors
        public LaserCtrl(Lookup lookup)
        {
            this.lookup = lookup;
            parameterControls = new Dictionary<string, Control>();

            // The designer controls must exist before InitializeContent and the graphBasePoint
            // calculation below use them.
            InitializeComponent();

            if (this.lookup != null)
            {
                toolStripService = this.lookup.LookFor<LeToolStrip>();
                cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
                logger = lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                eventClient = this.lookup.LookFor<EventClient>();
                dataStorage = this.lookup.LookFor<DataStorage>();
                treeView = this.lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
                dataService = this.lookup.LookFor<IParameterDataService>();
            }

            // Toolbar items are built here but are only added to the shared tool strip once the
            // control gets a parent.
            InitializeToolBar();
            InitializeContent();

            // Space kept below the baseline for the links to the stop and start fields.
            int labelSize = 25;
            graphBasePoint = new Point(graphOffset, graphCanvas.Height - labelSize);
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.ParentChanged"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnParentChanged(EventArgs e)
        {
            // On attach: show this page's tool buttons, subscribe to the save and value-change
            // events, then clear the modified markers and reload every value so the page shows the
            // current data.
            if (Parent != null)
            {
                if (toolStripItems != null)
                {
                    toolStripService.Items.AddRange(toolStripItems.ToArray());
                }

                eventClient.OnAfterSave += OnAfterSave;
                eventClient.OnParameterValueChanged += OnParmeterValueChanged;

                ResetAllVaildModifiedStates();
                UpdateParameterControls();
            }
            else
            {
                // On detach only the two event subscriptions are removed.
                eventClient.OnAfterSave -= OnAfterSave;
                eventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }
            base.OnParentChanged(e);
        }

        private void InitializeToolBar()
        {
            LeToolStripButton button = null;
            // The capacity is only a hint; one button is added.
            toolStripItems = new ToolStripItemList(10);

            // ResetToFactoryDefaultButtonClick
            {
                button = new LeToolStripButton();
                button.ToolTipText = dataService.GetString("reset_to_factory_defaults");
                button.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
                button.Click += OnResetToFactoryDefaultButtonClick;
                toolStripItems.Add(button);
            }
        }

        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            // Resets the values in the data service, then re-reads every bound control so the
            // fields show the defaults.
            dataService.ResetToFactoryDefault();
            UpdateParameterControls();
        }

        /// <summary>
        /// Gives each parameter control its Id, localized caption and binding, then registers it in
        /// parameterControls. The Id is set first so that BindParamCtrl and GetString see it.
        /// </summary>
        private void InitializeContent()
        {
            // groupbox
            laserGroupBox.Text = dataService.GetString("laser");
            autoReflGroupBox.Text = dataService.GetString("laser.reflector");

            // mode
            modeSelectParamCtrl.Id = "laser.mode";
            dataService.BindParamCtrl(modeSelectParamCtrl);
            modeSelectParamCtrl.ParamNameCtrl.Text = dataService.GetString(modeSelectParamCtrl.Id);
            parameterControls.Add(modeSelectParamCtrl.Id, modeSelectParamCtrl);

            // debouncing
            debounceScansNumericParamCtrl.Id = "laser.reflector.debouncing";
            debounceScansNumericParamCtrl.ParamNameCtrl.Text = dataService.GetString(debounceScansNumericParamCtrl.Id);
            debounceScansNumericParamCtrl.Unit.Text = "Scans";
            // Turns off immediate text-change firing before binding; the designer sets it to true.
            debounceScansNumericParamCtrl.EditCtrl.FireTextChangedEventImmediately = false;
            dataService.BindParamCtrl(debounceScansNumericParamCtrl);
            parameterControls.Add(debounceScansNumericParamCtrl.Id, debounceScansNumericParamCtrl);

            // reflectorposition
            reflectorPositionCtrl.Id = "laser.reflector.on_position";
            reflectorPositionLabel.Text = dataService.GetString(reflectorPositionCtrl.Id);
            // All three position fields go through UpdateGraphics on every value change, which
            // either corrects the value or repaints.
            reflectorPositionCtrl.EditCtrl.ValueChanged += UpdateGraphics;
            reflectorPositionCtrl.Unit.Text = "%";
            reflectorPositionCtrl.EditCtrl.FireTextChangedEventImmediately = false;
            dataService.BindParamCtrl(reflectorPositionCtrl);
            parameterControls.Add(reflectorPositionCtrl.Id, reflectorPositionCtrl);

            // stop position
            stopPositionCtrl.Id = "laser.normal.off_position";
            stopPositionLabel.Text = dataService.GetString(stopPositionCtrl.Id);
            stopPositionCtrl.EditCtrl.ValueChanged += UpdateGraphics;
            stopPositionCtrl.Unit.Text = "%";
            stopPositionCtrl.EditCtrl.FireTextChangedEventImmediately = false;
            dataService.BindParamCtrl(stopPositionCtrl);
            parameterControls.Add(stopPositionCtrl.Id, stopPositionCtrl);

            // start position
            startPositionCtrl.Id = "laser.normal.on_position";
            startPositionLabel.Text = dataService.GetString(startPositionCtrl.Id);
            startPositionCtrl.EditCtrl.ValueChanged += UpdateGraphics;
            startPositionCtrl.Unit.Text = "%";
            startPositionCtrl.EditCtrl.FireTextChangedEventImmediately = false;
            dataService.BindParamCtrl(startPositionCtrl);
            parameterControls.Add(startPositionCtrl.Id, startPositionCtrl);
        }

        private void OnAfterSave()
        {
            ResetAllVaildModifiedStates();
            UpdateParameterControls();
        }

        /// <summary>
        /// Clears the Modified flag on every registered control. ParamStatus is reached through
        /// each concrete type, hence the casts; controls of any other type are skipped.
        /// </summary>
        private void ResetAllVaildModifiedStates()
        {
            foreach (Control control in parameterControls.Values)
            {
                SelectParamCtrl selectParamCtrl = control as SelectParamCtrl;
                if (selectParamCtrl != null)
                    selectParamCtrl.ParamStatus.Modified = false;
                else
                {
                    NumericParamCtrl numericParamCtrl = control as NumericParamCtrl;
                    if (numericParamCtrl != null)
                        numericParamCtrl.ParamStatus.Modified = false;
                    else
                    {
                        CheckParamCtrl checkParamCtrl = control as CheckParamCtrl;
                        if (checkParamCtrl != null)
                            checkParamCtrl.ParamStatus.Modified = false;
                    }
                }
            }
        }

        private void OnParmeterValueChanged()
        {
            UpdateParameterControls();
        }

        /// <summary>
        /// Asks the data service to write the current values into every registered control; the
        /// casts pick the matching UpdateParamCtrl overload. The flag around the loop makes
        /// UpdateGraphics skip its start/stop correction.
        /// </summary>
        private void UpdateParameterControls()
        {
            updatingControls = true;
            foreach (Control control in parameterControls.Values)
            {
                SelectParamCtrl selectParamCtrl = control as SelectParamCtrl;
                if (selectParamCtrl != null)
                    dataService.UpdateParamCtrl(selectParamCtrl);
                else
                {
                    NumericParamCtrl numericParamCtrl = control as NumericParamCtrl;
                    if (numericParamCtrl != null)
                        dataService.UpdateParamCtrl(numericParamCtrl);
                    else
                    {
                        CheckParamCtrl checkParamCtrl = control as CheckParamCtrl;
                        if (checkParamCtrl != null)
                            dataService.UpdateParamCtrl(checkParamCtrl);
                    }
                }
            }
            updatingControls = false;
        }
        #endregion

        #region Graph Functions

        /// <summary>
        /// Paint order: the green stop and start segments, the reflector marker only when its field
        /// is visible (any mode other than index 0), then the red span between stop and start on
        /// top.
        /// </summary>
        private void OnGraphCanvasPaint(object sender, PaintEventArgs e)
        {
            float offsetX = graphBasePoint.X;

            DrawStopPosition(e.Graphics, offsetX);
            DrawStartPosition(e.Graphics, offsetX);
            if (reflectorPositionCtrl.Visible)
                DrawReflectorPosition(e.Graphics, offsetX);
            DrawGraphAxis(e.Graphics, offsetX);
        }

        private void DrawReflectorPosition(Graphics g, float offsetX)
        {
            // Maps a percent to x as (100 - value) times the usable width divided by 100. With a
            // width of 560 and an offset of 3 the usable width is 554 px, or 5.54 px per percent,
            // so 50% gives 277.
            float posX = (100 - (float)reflectorPositionCtrl.EditCtrl.Value) * ((graphCanvas.Width - offsetX * 2) / 100);
            // Length of the dotted marker is 5% of the usable width, 27.7 px at a width of 560.
            float graphLineMarginRight = (graphCanvas.Width - offsetX * 2) / 100 * 5;

            Pen stopPen = new Pen(new SolidBrush(Color.Black), 3);
            // Link from the reflector field above the graph; DrawPulseParameterLink narrows this
            // pen to 1 px.
            DrawPulseParameterLink(g, stopPen, reflectorPositionCtrl, (int)(offsetX + posX), true, true);

            SolidBrush triBrush = new SolidBrush(Color.White);
            stopPen = new Pen(triBrush, 3);
            stopPen.DashStyle = DashStyle.Dot;
            g.DrawLine(stopPen, offsetX + posX, graphBasePoint.Y, offsetX + posX + graphLineMarginRight, graphBasePoint.Y);
            triBrush.Dispose();
            stopPen.Dispose();
        }

        private void DrawStopPosition(Graphics g, float offsetX)
        {
            float posX = (100 - (float)stopPositionCtrl.EditCtrl.Value) * ((graphCanvas.Width - offsetX * 2) / 100);

            SolidBrush greenBrush = new SolidBrush(Color.Green);
            Pen stopPen = new Pen(greenBrush, 3);

            // A value of 100 gives x 0 and stays on the left margin; any other value is shifted
            // right by graphOffset, e.g. 80% gives 110.8 + 3 = 113.8.
            posX += posX != 0 ? graphOffset : 0;
            g.DrawLine(stopPen, offsetX, graphBasePoint.Y, offsetX + posX, graphBasePoint.Y);
            // This runs after the segment is drawn because DrawPulseParameterLink narrows the
            // shared pen to 1 px.
            DrawPulseParameterLink(g, stopPen, stopPositionCtrl, (int)(offsetX + posX), false, true);
            greenBrush.Dispose();
            stopPen.Dispose();
        }

        private void DrawStartPosition(Graphics g, float offsetX)
        {
            float posX = (100 - (float)startPositionCtrl.EditCtrl.Value) * ((graphCanvas.Width - offsetX * 2) / 100);
            SolidBrush greenBrush = new SolidBrush(Color.Green);
            Pen stopPen = new Pen(greenBrush, 3);

            posX += posX != 0 ? graphOffset : 0;
            // The start segment runs from the right margin leftwards to the start point; unlike
            // stop, offsetX is not added to posX here.
            g.DrawLine(stopPen, graphCanvas.Width - graphOffset, graphBasePoint.Y, posX, graphBasePoint.Y);
            DrawPulseParameterLink(g, stopPen, startPositionCtrl, (int)posX, false, false);
            greenBrush.Dispose();
            stopPen.Dispose();
        }

        /// <summary>
        /// Red span between the stop and start points. Example at a width of 560 with stop 80 and
        /// start 20: the left end is 3 + 110.8 + 3 = 116.8 and the right end is 443.2 + 3 = 446.2,
        /// so the span sits between the two green segments.
        /// </summary>
        private void DrawGraphAxis(Graphics g, float offsetX)
        {
            float stopX = (100 - (float)stopPositionCtrl.EditCtrl.Value) * ((graphCanvas.Width - offsetX * 2) / 100);
            float startX = (100 - (float)startPositionCtrl.EditCtrl.Value) * ((graphCanvas.Width - offsetX * 2) / 100);
            stopX += stopX != 0 ? graphOffset : 0;

            SolidBrush redBrush = new SolidBrush(Color.Red);
            Pen stopPen = new Pen(redBrush, 3);

            Point graphTextPosition = graphBasePoint;
            int offset = 3;
            g.DrawLine(stopPen, offsetX + stopX, graphTextPosition.Y, startX + offset, graphTextPosition.Y);
            stopPen.Dispose();
            redBrush.Dispose();
        }

        /// <summary>
        /// Draws an elbow from the parameter field's centre at the canvas edge to graph point posX,
        /// ending in an arrowhead. top selects the upper edge with the tip above the baseline; left
        /// puts the horizontal leg 15 px from the baseline instead of 10 px, so the left-side legs
        /// run at a different height from the start leg.
        /// </summary>
        private void DrawPulseParameterLink(Graphics g, Pen pen, NumericParamCtrl paramCtrl, int posX, bool top, bool left)
        {
            // This changes the caller's pen, so anything the caller draws with it after this call
            // is 1 px wide.
            pen.Width = 1;
            int upDown = top ? -10 : 10;
            if (left)
            {
                upDown = (int)(upDown * 1.5);
            }
            int upDownTri = top ? -5 : 5;
            int triOffset = 3;

            Point triStartPoint = new Point(posX, top ? graphBasePoint.Y - 2 : graphBasePoint.Y + 2);
            // Field centre in canvas coordinates. Both controls sit in staticCanvas, so
            // subtracting graphCanvas.Left converts between them; e.g. the stop field at 92 with
            // width 112 gives 92 - 81 + 56 = 67.
            Point endPoint = new Point(paramCtrl.Left - graphCanvas.Left + paramCtrl.Width / 2, top ? 0 : graphCanvas.Height);

            // Three legs: vertical from the canvas edge, horizontal at the baseline ± upDown, then
            // vertical to the tip, which lies 2 px off the baseline.
            g.DrawLine(pen, endPoint.X, endPoint.Y, endPoint.X, triStartPoint.Y + upDown);
            g.DrawLine(pen, endPoint.X, triStartPoint.Y + upDown, triStartPoint.X, triStartPoint.Y + upDown);
            g.DrawLine(pen, triStartPoint.X, triStartPoint.Y + upDown, triStartPoint.X, triStartPoint.Y);

            // Arrowhead: two strokes reaching 3 px to either side and 5 px back from the tip.
            g.DrawLine(pen, triStartPoint.X, triStartPoint.Y, triStartPoint.X - triOffset, triStartPoint.Y + upDownTri);
            g.DrawLine(pen, triStartPoint.X, triStartPoint.Y, triStartPoint.X + triOffset, triStartPoint.Y + upDownTri);
        }

        /// <summary>
        /// Keeps start at least 4 below stop. If a change breaks that, the sender's value is moved
        /// instead of repainting: a sender equal to start becomes stop - 4, anything else becomes
        /// start + 4. Setting Value raises ValueChanged again, so the repaint happens on that
        /// re-entry. Example: with stop 50 and start set to 48 the gap is 2, so start becomes 46
        /// and the re-entry refreshes.
        /// </summary>
        private void UpdateGraphics(object sender, EventArgs e)
        {
            NumericUpDown tmpControl = sender as NumericUpDown;
            if (!updatingControls && (Math.Abs(startPositionCtrl.EditCtrl.Value - stopPositionCtrl.EditCtrl.Value) < 4 ||
                        startPositionCtrl.EditCtrl.Value >= stopPositionCtrl.EditCtrl.Value))
            {
                if (tmpControl.Value == startPositionCtrl.EditCtrl.Value)
                    tmpControl.Value = stopPositionCtrl.EditCtrl.Value - 4;
                else
                    tmpControl.Value = startPositionCtrl.EditCtrl.Value + 4;
            }
            else
            {
                staticCanvas.Refresh();
                graphCanvas.Refresh();
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Index 0 hides the reflector group, label and field; any other mode shows them.
        /// Invalidate repaints the graph, whose reflector marker depends on the field's visibility.
        /// </summary>
        private void modeSelectParamCtrl_EditCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (modeSelectParamCtrl.EditCtrl.SelectedIndex == 0)
            {
                autoReflGroupBox.Visible = false;
                reflectorPositionLabel.Visible = false;
                reflectorPositionCtrl.Visible = false;
                graphCanvas.Invalidate();
            }
            else
            {
                autoReflGroupBox.Visible = true;
                reflectorPositionLabel.Visible = true;
                reflectorPositionCtrl.Visible = true;
                graphCanvas.Invalidate();
            }
        }

        /// <summary>
        /// Clicks on the page, group boxes, static panel or graph move focus to the mode selector,
        /// away from any numeric field being edited.
        /// </summary>
        private void OnMouseClick(object sender, MouseEventArgs e)
        {
            modeSelectParamCtrl.Focus();
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the event subscriptions are removed in
            // OnParentChanged.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The position ranges come from here: reflector 3 to 97 starting at 50,
        /// stop with a minimum of 5 starting at 100, and start with a maximum of 95. The reflector
        /// group, label and field start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.laserGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.staticCanvas = new System.Windows.Forms.Panel();
            this.reflectorPositionCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.reflectorPositionLabel = new System.Windows.Forms.Label();
            this.modeSelectParamCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.laserLabel = new System.Windows.Forms.Label();
            this.graphCanvas = new System.Windows.Forms.Panel();
            this.startPositionLabel = new System.Windows.Forms.Label();
            this.stopPositionLabel = new System.Windows.Forms.Label();
            this.stopPositionCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.startPositionCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.autoReflGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.debounceScansNumericParamCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.laserGroupBox.SuspendLayout();
            this.staticCanvas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reflectorPositionCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopPositionCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPositionCtrl.EditCtrl)).BeginInit();
            this.autoReflGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debounceScansNumericParamCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // laserGroupBox
            // 
            this.laserGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.laserGroupBox.Controls.Add(this.staticCanvas);
            this.laserGroupBox.Location = new System.Drawing.Point(10, 10);
            this.laserGroupBox.Name = "laserGroupBox";
            this.laserGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.laserGroupBox.Size = new System.Drawing.Size(680, 260);
            this.laserGroupBox.TabIndex = 0;
            this.laserGroupBox.Text = "laserGroupBox";
            this.laserGroupBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            // 
            // staticCanvas
            // 
            this.staticCanvas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.staticCanvas.BackColor = System.Drawing.Color.Transparent;
            this.staticCanvas.Controls.Add(this.reflectorPositionCtrl);
            this.staticCanvas.Controls.Add(this.reflectorPositionLabel);
            this.staticCanvas.Controls.Add(this.modeSelectParamCtrl);
            this.staticCanvas.Controls.Add(this.laserLabel);
            this.staticCanvas.Controls.Add(this.graphCanvas);
            this.staticCanvas.Controls.Add(this.startPositionLabel);
            this.staticCanvas.Controls.Add(this.stopPositionLabel);
            this.staticCanvas.Controls.Add(this.stopPositionCtrl);
            this.staticCanvas.Controls.Add(this.startPositionCtrl);
            this.staticCanvas.Location = new System.Drawing.Point(2, 18);
            this.staticCanvas.Name = "staticCanvas";
            this.staticCanvas.Size = new System.Drawing.Size(676, 240);
            this.staticCanvas.TabIndex = 8;
            this.staticCanvas.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            // 
            // reflectorPositionCtrl
            // 
            this.reflectorPositionCtrl.AutoSize = true;
            this.reflectorPositionCtrl.BackColor = System.Drawing.Color.Transparent;
            this.reflectorPositionCtrl.BindHelpToControl = true;
            this.reflectorPositionCtrl.EditCtrl.AutoSelect = true;
            this.reflectorPositionCtrl.EditCtrl.AutoSize = true;
            this.reflectorPositionCtrl.EditCtrl.FireTextChangedEventImmediately = true;
            this.reflectorPositionCtrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
            this.reflectorPositionCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.reflectorPositionCtrl.EditCtrl.Maximum = new decimal(new int[] {
            97,
            0,
            0,
            0});
            this.reflectorPositionCtrl.EditCtrl.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.reflectorPositionCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.reflectorPositionCtrl.EditCtrl.Size = new System.Drawing.Size(53, 20);
            this.reflectorPositionCtrl.EditCtrl.TabIndex = 4;
            this.reflectorPositionCtrl.EditCtrl.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.reflectorPositionCtrl.Location = new System.Drawing.Point(113, 54);
            this.reflectorPositionCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.reflectorPositionCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.reflectorPositionCtrl.Name = "reflectorPositionCtrl";
            this.reflectorPositionCtrl.ParamCtrlEnabled = true;
            this.reflectorPositionCtrl.ParamStatusLeft = 0;
            this.reflectorPositionCtrl.Size = new System.Drawing.Size(112, 24);
            this.reflectorPositionCtrl.TabIndex = 26;
            this.reflectorPositionCtrl.Visible = false;
            // 
            // reflectorPositionLabel
            // 
            this.reflectorPositionLabel.AutoSize = true;
            this.reflectorPositionLabel.Location = new System.Drawing.Point(21, 59);
            this.reflectorPositionLabel.Name = "reflectorPositionLabel";
            this.reflectorPositionLabel.Size = new System.Drawing.Size(89, 13);
            this.reflectorPositionLabel.TabIndex = 25;
            this.reflectorPositionLabel.Text = "Reflector position";
            this.reflectorPositionLabel.Visible = false;
            // 
            // modeSelectParamCtrl
            // 
            this.modeSelectParamCtrl.AutoSize = true;
            this.modeSelectParamCtrl.BackColor = System.Drawing.Color.Transparent;
            this.modeSelectParamCtrl.BindHelpToControl = true;
            this.modeSelectParamCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modeSelectParamCtrl.EditCtrl.FormattingEnabled = true;
            this.modeSelectParamCtrl.EditCtrl.Location = new System.Drawing.Point(102, 0);
            this.modeSelectParamCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.modeSelectParamCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.modeSelectParamCtrl.EditCtrl.Size = new System.Drawing.Size(517, 21);
            this.modeSelectParamCtrl.EditCtrl.TabIndex = 4;
            this.modeSelectParamCtrl.EditCtrl.SelectedIndexChanged += new System.EventHandler(this.modeSelectParamCtrl_EditCtrl_SelectedIndexChanged);
            this.modeSelectParamCtrl.Location = new System.Drawing.Point(21, 17);
            this.modeSelectParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.modeSelectParamCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.modeSelectParamCtrl.Name = "modeSelectParamCtrl";
            this.modeSelectParamCtrl.ParamCtrlEnabled = true;
            this.modeSelectParamCtrl.ParamStatusLeft = 71;
            this.modeSelectParamCtrl.Size = new System.Drawing.Size(647, 24);
            this.modeSelectParamCtrl.TabIndex = 24;
            // 
            // laserLabel
            // 
            this.laserLabel.AutoSize = true;
            this.laserLabel.Location = new System.Drawing.Point(21, 144);
            this.laserLabel.Name = "laserLabel";
            this.laserLabel.Size = new System.Drawing.Size(33, 13);
            this.laserLabel.TabIndex = 23;
            this.laserLabel.Text = "Laser";
            // 
            // graphCanvas
            // 
            this.graphCanvas.Location = new System.Drawing.Point(81, 86);
            this.graphCanvas.Name = "graphCanvas";
            this.graphCanvas.Size = new System.Drawing.Size(560, 87);
            this.graphCanvas.TabIndex = 22;
            this.graphCanvas.Paint += new System.Windows.Forms.PaintEventHandler(this.OnGraphCanvasPaint);
            this.graphCanvas.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            // 
            // startPositionLabel
            // 
            this.startPositionLabel.AutoSize = true;
            this.startPositionLabel.Location = new System.Drawing.Point(484, 191);
            this.startPositionLabel.Name = "startPositionLabel";
            this.startPositionLabel.Size = new System.Drawing.Size(68, 13);
            this.startPositionLabel.TabIndex = 11;
            this.startPositionLabel.Text = "Start position";
            // 
            // stopPositionLabel
            // 
            this.stopPositionLabel.AutoSize = true;
            this.stopPositionLabel.Location = new System.Drawing.Point(21, 191);
            this.stopPositionLabel.Name = "stopPositionLabel";
            this.stopPositionLabel.Size = new System.Drawing.Size(68, 13);
            this.stopPositionLabel.TabIndex = 9;
            this.stopPositionLabel.Text = "Stop position";
            // 
            // stopPositionCtrl
            // 
            this.stopPositionCtrl.AutoSize = true;
            this.stopPositionCtrl.BackColor = System.Drawing.Color.Transparent;
            this.stopPositionCtrl.BindHelpToControl = true;
            this.stopPositionCtrl.EditCtrl.AutoSelect = true;
            this.stopPositionCtrl.EditCtrl.AutoSize = true;
            this.stopPositionCtrl.EditCtrl.FireTextChangedEventImmediately = true;
            this.stopPositionCtrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
            this.stopPositionCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.stopPositionCtrl.EditCtrl.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.stopPositionCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.stopPositionCtrl.EditCtrl.Size = new System.Drawing.Size(53, 20);
            this.stopPositionCtrl.EditCtrl.TabIndex = 4;
            this.stopPositionCtrl.EditCtrl.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.stopPositionCtrl.Location = new System.Drawing.Point(92, 186);
            this.stopPositionCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.stopPositionCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.stopPositionCtrl.Name = "stopPositionCtrl";
            this.stopPositionCtrl.ParamCtrlEnabled = true;
            this.stopPositionCtrl.ParamStatusLeft = 0;
            this.stopPositionCtrl.Size = new System.Drawing.Size(112, 24);
            this.stopPositionCtrl.TabIndex = 16;
            // 
            // startPositionCtrl
            // 
            this.startPositionCtrl.AutoScroll = true;
            this.startPositionCtrl.AutoSize = true;
            this.startPositionCtrl.BackColor = System.Drawing.Color.Transparent;
            this.startPositionCtrl.BindHelpToControl = true;
            this.startPositionCtrl.EditCtrl.AutoSelect = true;
            this.startPositionCtrl.EditCtrl.AutoSize = true;
            this.startPositionCtrl.EditCtrl.FireTextChangedEventImmediately = true;
            this.startPositionCtrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
            this.startPositionCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.startPositionCtrl.EditCtrl.Maximum = new decimal(new int[] {
            95,
            0,
            0,
            0});
            this.startPositionCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.startPositionCtrl.EditCtrl.Size = new System.Drawing.Size(53, 20);
            this.startPositionCtrl.EditCtrl.TabIndex = 4;
            this.startPositionCtrl.Location = new System.Drawing.Point(555, 186);
            this.startPositionCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.startPositionCtrl.MinimumSize = new System.Drawing.Size(2, 24);
            this.startPositionCtrl.Name = "startPositionCtrl";
            this.startPositionCtrl.ParamCtrlEnabled = true;
            this.startPositionCtrl.ParamStatusLeft = 0;
            this.startPositionCtrl.Size = new System.Drawing.Size(114, 24);
            this.startPositionCtrl.TabIndex = 14;
            // 
            // autoReflGroupBox
            // 
            this.autoReflGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.autoReflGroupBox.Controls.Add(this.debounceScansNumericParamCtrl);
            this.autoReflGroupBox.Location = new System.Drawing.Point(10, 276);
            this.autoReflGroupBox.Name = "autoReflGroupBox";
            this.autoReflGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.autoReflGroupBox.Size = new System.Drawing.Size(680, 52);
            this.autoReflGroupBox.TabIndex = 2;
            this.autoReflGroupBox.Text = "AutoReflGroupBox";
            this.autoReflGroupBox.Visible = false;
            this.autoReflGroupBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            // 
            // debounceScansNumericParamCtrl
            // 
            this.debounceScansNumericParamCtrl.AutoSize = true;
            this.debounceScansNumericParamCtrl.BackColor = System.Drawing.Color.Transparent;
            this.debounceScansNumericParamCtrl.BindHelpToControl = true;
            this.debounceScansNumericParamCtrl.EditCtrl.AutoSelect = true;
            this.debounceScansNumericParamCtrl.EditCtrl.AutoSize = true;
            this.debounceScansNumericParamCtrl.EditCtrl.FireTextChangedEventImmediately = true;
            this.debounceScansNumericParamCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.debounceScansNumericParamCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.debounceScansNumericParamCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.debounceScansNumericParamCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.debounceScansNumericParamCtrl.EditCtrl.TabIndex = 4;
            this.debounceScansNumericParamCtrl.Location = new System.Drawing.Point(12, 23);
            this.debounceScansNumericParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.debounceScansNumericParamCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.debounceScansNumericParamCtrl.Name = "debounceScansNumericParamCtrl";
            this.debounceScansNumericParamCtrl.ParamCtrlEnabled = true;
            this.debounceScansNumericParamCtrl.ParamStatusLeft = 242;
            this.debounceScansNumericParamCtrl.Size = new System.Drawing.Size(331, 24);
            this.debounceScansNumericParamCtrl.TabIndex = 1;
            // 
            // LaserCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(520, 475);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.autoReflGroupBox);
            this.Controls.Add(this.laserGroupBox);
            this.Name = "LaserCtrl";
            this.Size = new System.Drawing.Size(700, 475);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            this.laserGroupBox.ResumeLayout(false);
            this.staticCanvas.ResumeLayout(false);
            this.staticCanvas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reflectorPositionCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopPositionCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPositionCtrl.EditCtrl)).EndInit();
            this.autoReflGroupBox.ResumeLayout(false);
            this.autoReflGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debounceScansNumericParamCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
