/*
 * Edits the switching-input parameters of one input (inversion, debounce time, pulse duration,
 * delay on and off, input function) and draws them as a block diagram and a timing graph. The
 * input is named by the Tag of the navigation tree's node that is selected when the control is
 * built. Each edit control is bound through the parameter data service and kept in a dictionary by
 * parameter id, so save, reset and value-change events can clear and reload all of them together.
 * Event subscriptions and toolbar items are attached in OnParentChanged while the control has a
 * parent. Every edit repaints both canvases; the graph paint passes an X offset by ref through its
 * draw methods, so each signal segment starts where the one before it ended.
 */
using log4net;
using Telnelin.Common.Data;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using BelmeVio.Parameter;
using BelmeVio.Parameter.DataModel;
using Telnelin.I18N;
using Ixmerix.UIControlLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelmeVioUI.Configuration
{
    public partial class IOSensorCtrl : DtmAppContent
    {
        // We will keep a copy of the toolStripService and
        // the toolStripItems, so we can take care of
        // adding the toolstrip items when this
        // control is added to the client area.
        private Lookup lookup = null;
        /// <summary>
        /// Toolbar items are built once in InitializeToolBar and added to this shared strip each
        /// time the control gets a parent.
        /// </summary>
        private LeToolStrip toolStripService = null;
        private ToolStripItemList toolStripItems = null;

        private CultureSwitcher cultureSwitcher = null;

        private ILog logger = null;

        /// <summary>
        /// Raises OnAfterSave and OnParameterValueChanged; this control subscribes only while it
        /// has a parent and unsubscribes when it loses it.
        /// </summary>
        private EventClient eventClient = null;

        /// <summary>
        /// The dat storage object, which contains all information about the devices in
        /// the modell.
        /// </summary>
        private DataStorage dataStorage = null;

        /// <summary>
        /// The navigation tree view.
        /// </summary>
        private LeTreeView treeView = null;

        private IParameterDataService dataService = null;
        /// <summary>
        /// Keyed by parameter id such as "io_sensor.&lt;input&gt;.debounce_time"; Dictionary.Add
        /// throws on a duplicate key, so each id may be added only once.
        /// </summary>
        private Dictionary<string, Control> parameterControls = null;

        private int pulseAmplitude = 0;
        /// <summary>
        /// The graph's origin and pulse height are set in the constructor from the graph canvas
        /// height and are not recomputed after that.
        /// </summary>
        private Point graphBasePoint = new Point();

        /// <summary>
        /// The services must be looked up before InitializeToolBar and InitializeContent run,
        /// because both use dataService and InitializeContent also uses treeView.
        /// </summary>
        public IOSensorCtrl(Lookup lookup)
        {
            this.lookup = lookup;
            parameterControls = new Dictionary<string, Control>();
            // Designer controls must exist before the content code below touches them.
            InitializeComponent();

            if (this.lookup != null)
            {
                this.toolStripService = this.lookup.LookFor<LeToolStrip>();
                this.cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
                this.logger = lookup.LookFor<ILogService>().GetLogger(this.GetType().Name);
                this.eventClient = this.lookup.LookFor<EventClient>();
                this.dataStorage = this.lookup.LookFor<DataStorage>();
                // Only the tree's SelectedNode at construction time is read; a later change of
                // selection does not affect this instance.
                this.treeView = this.lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
                this.dataService = this.lookup.LookFor<IParameterDataService>();
            }

            //
            // Initialize the toolbar and all event handlers
            //
            InitializeToolBar();

            //
            // Initialize the content
            //
            InitializeContent();

            // Setup graphics
            int offset = 25;
            // The base sits 5 px from the left and 25 px above the bottom, and the amplitude
            // leaves 25 px free at the top; with a canvas height of 150 this gives a base of
            // (5,125) and an amplitude of 100.
            graphBasePoint = new Point(5, graphCanvas.Height - offset);
            pulseAmplitude = graphCanvas.Height - (offset * 2);
        }

        /// <summary>
        /// On attach, the Modified flags are cleared and the values reloaded, so values saved or
        /// changed while the control was detached show correctly.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                // Add the toolstrip items
                if (this.toolStripItems != null)
                {
                    this.toolStripService.Items.AddRange(this.toolStripItems.ToArray());
                }

                this.eventClient.OnAfterSave += OnAfterSave;
                this.eventClient.OnParameterValueChanged += OnParmeterValueChanged;

                // Clears each control's Modified flag first, then UpdateParameterControls reloads
                // the values from the data service.
                ResetAllVaildModifiedStates();
                UpdateParameterControls();
            }
            else
            {
                this.eventClient.OnAfterSave -= OnAfterSave;
                this.eventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }

            base.OnParentChanged(e);
        }

        /// <summary>
        /// Creates the toolbar buttons for this control.
        /// </summary>
        private void InitializeToolBar()
        {
            LeToolStripButton toolStripButton = null;
            this.toolStripItems = new ToolStripItemList(10);

            // Reset to factory defaults Button
            toolStripButton = new LeToolStripButton();
            // The tooltip is the localized string for this key from the data service.
            toolStripButton.ToolTipText = dataService.GetString("reset_to_factory_defaults");
            toolStripButton.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            toolStripButton.Click += OnResetToFactoryDefaultButtonClick;
            this.toolStripItems.Add(toolStripButton);
        }

        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            // After the reset the controls are reloaded so they show the default values.
            dataService.ResetToFactoryDefault();
            UpdateParameterControls();
        }

        private void InitializeContent()
        {
            switchingInputGroupBox.Text = dataService.GetString("io_sensor.switching_input");
            // A node must be selected. Its Tag is the input name that builds every parameter id
            // below; a null Tag formats as an empty name.
            string inputName = (string)treeView.SelectedNode.Tag;

            // Input Invert
            this.inputInvertCtrl.Id = String.Format("io_sensor.{0}.inversion", inputName);
            // Each label shows the localized text whose key is the parameter id itself.
            this.inputInvertLabel.Text = dataService.GetString(this.inputInvertCtrl.Id);
            // The inversion swaps the high and low levels in the graph and toggles the inversion
            // circle in the diagram, so both canvases are repainted.
            this.inputInvertCtrl.CheckBox.CheckedChanged += UpdateGraphics;
            this.dataService.BindParamCtrl(this.inputInvertCtrl);
            this.parameterControls.Add(this.inputInvertCtrl.Id, this.inputInvertCtrl);

            // Input Mode
            this.inputModeMenuStrip.ImageList = inputModeImageList;
            // The mode menu shares the click handler, but that handler always writes the input
            // function parameter behind inputFunctionButton.
            this.inputModeMenuStrip.ItemClicked += OnInputButtonMenu_ItemClicked;
            // Translates each item's text key and gives it an image index equal to its position.
            UpdateMenuItems(inputModeMenuStrip, true);

            // Debounce Time
            this.debounceTimeCtrl.Id = String.Format("io_sensor.{0}.debounce_time", inputName);
            this.debounceTimeLabel.Text = dataService.GetString(this.debounceTimeCtrl.Id);
            this.debounceTimeCtrl.Unit.Text = "ms";
            this.debounceTimeCtrl.EditCtrl.ValueChanged += UpdateGraphics;
            this.dataService.BindParamCtrl(this.debounceTimeCtrl);
            this.parameterControls.Add(this.debounceTimeCtrl.Id, this.debounceTimeCtrl);

            // Pulse Duration
            this.pulseDurationCtrl.Id = String.Format("io_sensor.{0}.activation_time", inputName);
            this.pulseDurationLabel.Text = dataService.GetString(this.pulseDurationCtrl.Id);
            this.pulseDurationCtrl.Unit.Text = "ms";
            this.pulseDurationCtrl.EditCtrl.ValueChanged += UpdateGraphics;
            this.dataService.BindParamCtrl(this.pulseDurationCtrl);
            this.parameterControls.Add(this.pulseDurationCtrl.Id, this.pulseDurationCtrl);

            // Delay On Time
            this.delayOnTimeCtrl.Id = String.Format("io_sensor.{0}.delay_on_time", inputName);
            this.delayOnTimeLabel.Text = dataService.GetString(this.delayOnTimeCtrl.Id);
            this.delayOnTimeCtrl.Unit.Text = "ms";
            this.delayOnTimeCtrl.EditCtrl.ValueChanged += UpdateGraphics;
            this.dataService.BindParamCtrl(this.delayOnTimeCtrl);
            this.parameterControls.Add(this.delayOnTimeCtrl.Id, this.delayOnTimeCtrl);

            // Delay Off Time
            this.delayOffTimeCtrl.Id = String.Format("io_sensor.{0}.delay_off", inputName);
            this.delayOffTimeLabel.Text = dataService.GetString(this.delayOffTimeCtrl.Id);
            this.delayOffTimeCtrl.Unit.Text = "ms";
            this.delayOffTimeCtrl.EditCtrl.ValueChanged += UpdateGraphics;
            this.dataService.BindParamCtrl(this.delayOffTimeCtrl);
            this.parameterControls.Add(this.delayOffTimeCtrl.Id, this.delayOffTimeCtrl);

            if (lookup != null)
            {
                string deviceName = lookup.LookFor<dtmMANAGERWrapper.CdmDTMBase>().GetDeviceType().GetVerInfo_Name();

                // Matches "BCL8" or "BCL 8" anywhere in the device name; for example, "BCL 8 SM
                // 100" matches, and the device then gets the extra function entry.
                if (System.Text.RegularExpressions.Regex.IsMatch(deviceName, "BCL8") || System.Text.RegularExpressions.Regex.IsMatch(deviceName, "BCL 8"))
                {
                    // Added before UpdateMenuItems so the entry is translated and gets the next
                    // image index; that index also selects the parameter's selection item, so menu
                    // order must follow the selection item order.
                    this.inputFunctionMenuStrip.Items.Add("justage_reflector");
                }
            }


            // Input Function
            this.inputFunctionMenuStrip.ImageList = inputFunctionImageList;
            this.inputFunctionMenuStrip.ItemClicked += OnInputButtonMenu_ItemClicked;
            UpdateMenuItems(this.inputFunctionMenuStrip, true);
            this.inputFunctionButton.ContextMenuStrip = this.inputFunctionMenuStrip;
            this.inputFunctionButton.ImageList = this.inputFunctionImageList;
            this.inputFunctionButton.ImageIndex = 0;
            this.inputFunctionButton.ID = String.Format("io_sensor.{0}.function", inputName);
            this.inputFunctionLabel.Text = dataService.GetString(this.inputFunctionButton.ID);
            // The Tag holds the button's eParamState, which UpdateButtonState reads; it starts as
            // NormalDefault.
            this.inputFunctionButton.Tag = eParamState.NormalDefault;
        }

        /// <summary>
        /// With updateText true, each item's current Text is treated as a resource key; refresh
        /// calls pass false so already translated texts are not looked up again as keys.
        /// </summary>
        private void UpdateMenuItems(ContextMenuStrip menu, bool updateText)
        {
            int index = 0;

            foreach (ToolStripItem item in menu.Items)
            {
                if (updateText)
                {
                    item.Text = dataService.GetString(item.Text);
                }

                // The image index doubles as the index into the parameter's SelectionItems in
                // OnInputButtonMenu_ItemClicked.
                item.ImageIndex = index;
                index++;
            }
        }

        private void OnAfterSave()
        {
            ResetAllVaildModifiedStates();
            UpdateParameterControls();
        }

        /// <summary>
        /// Only SelectParamCtrl, NumericParamCtrl and CheckParamCtrl entries are reset; a control
        /// of any other type is skipped.
        /// </summary>
        private void ResetAllVaildModifiedStates()
        {
            foreach (Control control in parameterControls.Values)
            {
                SelectParamCtrl selCtrl = control as SelectParamCtrl;
                if (selCtrl != null)
                {
                    // This will reset the IsModified flag
                    selCtrl.ParamStatus.Modified = false;
                }
                else
                {
                    NumericParamCtrl numCtrl = control as NumericParamCtrl;
                    if (numCtrl != null)
                    {
                        // This will reset the IsModified flag
                        numCtrl.ParamStatus.Modified = false;
                    }
                    else
                    {
                        CheckParamCtrl chkCtrl = control as CheckParamCtrl;
                        if (chkCtrl != null)
                        {
                            // This will reset the IsModified flag
                            chkCtrl.ParamStatus.Modified = false;
                        }
                    }
                }
            }
        }

        private void OnParmeterValueChanged()
        {
            UpdateParameterControls();
        }

        /// <summary>
        /// Each control is cast to its concrete type so UpdateParamCtrl is called with that static
        /// type; controls of other types are skipped.
        /// </summary>
        private void UpdateParameterControls()
        {
            foreach (Control control in parameterControls.Values)
            {
                SelectParamCtrl selCtrl = control as SelectParamCtrl;
                if (selCtrl != null)
                {
                    dataService.UpdateParamCtrl(selCtrl);
                }
                else
                {
                    NumericParamCtrl numCtrl = control as NumericParamCtrl;
                    if (numCtrl != null)
                    {
                        dataService.UpdateParamCtrl(numCtrl);
                    }
                    else
                    {
                        CheckParamCtrl chkCtrl = control as CheckParamCtrl;
                        if (chkCtrl != null)
                        {
                            dataService.UpdateParamCtrl(chkCtrl);
                        }
                    }
                }
            }

            // Passes false, so only the image indexes are reassigned and the texts stay as
            // translated.
            UpdateMenuItems(this.inputFunctionMenuStrip, false);
            UpdateParameterButton(this.inputFunctionButton);
        }

        /// <summary>
        /// Maps the clicked item's image index to the selection item at the same index and stores
        /// its value in TempValue. For example, the third item has index 2 and writes
        /// SelectionItems[2].Value. The button is then redrawn from the parameter.
        /// </summary>
        private void OnInputButtonMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            SplitButton button = this.inputFunctionButton;
            ToolStripItem item;

            ByteSelection parameter = null;
            int imageIdx = -1;

            parameter = dataService.GetParameterById(button.ID) as ByteSelection;
            // Nothing happens if the button's id is not a ByteSelection parameter.
            if (parameter == null) return;

            item = e.ClickedItem;
            if (item == null) return;

            imageIdx = item.ImageIndex;
            // -1 is ImageIndex's value when no image index has been set.
            if (imageIdx == -1) return;
            parameter.TempValue = (byte)parameter.SelectionItems[imageIdx].Value;

            UpdateParameterButton(button, parameter);
        }

        private void UpdateParameterButton(SplitButton button)
        {
            ByteSelection parameter = dataService.GetParameterById(button.ID) as ByteSelection;
            UpdateParameterButton(button, parameter);
        }

        /// <summary>
        /// Modified takes priority over different-from-default; otherwise the button stays
        /// NormalDefault. The button image uses the index of the TempValue item in the same image
        /// list the menu uses.
        /// </summary>
        private void UpdateParameterButton(SplitButton button, ByteSelection parameter)
        {
            button.ImageIndex = parameter.TempValueItemIndex();
            toolTip.SetToolTip(button, parameter.TempValueItem().ToString());
            button.Tag = eParamState.NormalDefault;
            if (parameter.IsModified)
            {
                button.Tag = eParamState.ModifiedNormal;
            }
            else if (parameter.IsDefault == false)
            {
                button.Tag = eParamState.NormalDifferentFromDefault;
            }
            UpdateButtonState(button);
        }

        private void UpdateButtonState(SplitButton button)
        {
            ParamStatusPicture picture = this.inputFunctionStatusPicture;

            // The Tag must hold an eParamState; it is set in InitializeContent and
            // UpdateParameterButton.
            picture.Modified = (eParamState.ModifiedNormal == (eParamState)button.Tag);
            picture.DifferntFromDefault = (eParamState.NormalDifferentFromDefault == (eParamState)button.Tag);
        }

        /// <summary>
        /// The box band spans from 5 px above the debounce control to 5 px below the delay-on
        /// control. rects[0] frames the invert label at half that height, rects[1] the debounce
        /// through pulse-duration controls, and rects[2] the function status picture through the
        /// button, each widened by 25 px on both sides.
        /// </summary>
        private void OnStaticCanvasPaint(object sender, PaintEventArgs e)
        {
            Brush brush = new SolidBrush(Color.FromArgb(255, 0x33, 0x33, 0x33));
            Pen pen = new Pen(brush, 1.0f);

            Pen thickPen = new Pen(brush, 2.0f);

            Size remedy = new Size(25, 5);
            int top = this.debounceTimeCtrl.Top - remedy.Height;
            int height = (this.delayOnTimeCtrl.Bottom - this.debounceTimeCtrl.Top) + (2 * remedy.Height);
            int centerY = top + (height / 2);

            List<Rectangle> rects = new List<Rectangle>()
            {
                /* -> Level */
                new Rectangle(new Point(this.inputInvertLabel.Left, top + (height / 4)), new Size(this.inputInvertLabel.Right - this.inputInvertLabel.Left, height / 2)),

                /* +-- Debounce Time --+ Pulse Duration --------------+ Delay On Time ---+ ... */
                new Rectangle(new Point(this.debounceTimeCtrl.Left - remedy.Width, top), new Size(this.pulseDurationCtrl.Right - this.debounceTimeCtrl.Left + (2 * remedy.Width), height)),

                /* Input Function Status Picture --+ Input Function --> ... */
                new Rectangle(new Point(this.inputFunctionStatusPicture.Left - remedy.Width, top), new Size(this.inputFunctionButton.Right - this.inputFunctionStatusPicture.Left + (2 * remedy.Width), height)),
            };

            // A 20x20 px box at x=20, vertically centred, with its four corners cut by short
            // diagonal lines.
            Rectangle buttonOutput = new Rectangle(0x14, centerY - 0xa, 0x14, 20);
            // A 10 px circle just right of rects[0], drawn only when the input is inverted.
            Rectangle buttonOutputLevel = new Rectangle(rects[0].Right, centerY - 5, 10, 10);

            e.Graphics.DrawRectangle(pen, buttonOutput);
            e.Graphics.DrawLine(pen, buttonOutput.Left, buttonOutput.Top + (buttonOutput.Height / 4), buttonOutput.Left + (buttonOutput.Width / 4), buttonOutput.Top);
            e.Graphics.DrawLine(pen, buttonOutput.Right, buttonOutput.Top + (buttonOutput.Height / 4), buttonOutput.Right - (buttonOutput.Width / 4), buttonOutput.Top);
            e.Graphics.DrawLine(pen, buttonOutput.Left, buttonOutput.Bottom - (buttonOutput.Height / 4), buttonOutput.Left + (buttonOutput.Width / 4), buttonOutput.Bottom);
            e.Graphics.DrawLine(pen, buttonOutput.Right, buttonOutput.Bottom - (buttonOutput.Height / 4), buttonOutput.Right - (buttonOutput.Width / 4), buttonOutput.Bottom);

            foreach (Rectangle rect in rects)
            {
                e.Graphics.DrawRectangle(thickPen, rect);
            }

            e.Graphics.DrawLine(pen, new Point(buttonOutput.Right, centerY), new Point(rects[0].Left, centerY));
            // Joins neighbouring boxes along centerY; for the first gap with inversion on, the
            // circle and a line starting at its right edge replace the plain line.
            for (int i = 0; i < (rects.Count - 1); i++)
            {
                if ((i == 0) && inputInvertCtrl.CheckBox.Checked)
                {
                    e.Graphics.DrawEllipse(pen, buttonOutputLevel);
                    e.Graphics.DrawLine(pen, new Point(buttonOutputLevel.Right, centerY), new Point(rects[1].Left, centerY));
                }
                else
                {
                    e.Graphics.DrawLine(pen, new Point(rects[i].Right, centerY), new Point(rects[i + 1].Left, centerY));
                }
            }

            // Draw numbers
            Font numFont = new Font("Arial", 12.0f);
            // The digit is centred in rects[0] using its measured size.
            SizeF numSize = e.Graphics.MeasureString("1", numFont);
            e.Graphics.DrawString("1", numFont, brush,
                rects[0].Left + ((rects[0].Width - numSize.Width) / 2),
                rects[0].Top + ((rects[0].Height - numSize.Height) / 2)
            );

            pen.Dispose();
            thickPen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Segments are drawn left to right, each moving offsetX past its own width; the start is
        /// one pixel right of the vertical axis.
        /// </summary>
        private void OnGraphCanvasPaint(object sender, PaintEventArgs e)
        {
            float offsetX = this.graphBasePoint.X + 1;
            DrawDebounce(e.Graphics, ref offsetX);
            DrawOnDelay(e.Graphics, ref offsetX);
            DrawPulseDuration(e.Graphics, ref offsetX);
            DrawOffDelay(e.Graphics, ref offsetX);

            // Later, after pulse graphics to overlap
            DrawGraphAxis(e.Graphics);
        }

        /// <summary>
        /// Screen Y of the active level; inversion swaps the two levels. With base Y 125 and
        /// amplitude 100, high is 24 and low is 124 when not inverted.
        /// </summary>
        private int HighLevel()
        {
            if (inputInvertCtrl.CheckBox.Checked)
            {
                return graphBasePoint.Y - 1;
            }

            return graphBasePoint.Y - 1 - pulseAmplitude;
        }

        private int LowLevel()
        {
            if (inputInvertCtrl.CheckBox.Checked)
            {
                return graphBasePoint.Y - 1 - pulseAmplitude;
            }

            return graphBasePoint.Y - 1;
        }

        /// <summary>
        /// Draws debounce signal to graph.
        /// </summary>
        /// <param name="g">The graphics to use.</param>
        /// <param name="offsetX">
        /// The X offset to start drawing at. This value will be increased with the graph's X coordinate, to
        /// start the next graph behind the current one.
        /// </param>
        private void DrawDebounce(Graphics g, ref float offsetX)
        {
            // Scales 250 ms to 25 px, so a value of 100 gives 10 px; zero draws nothing and leaves
            // offsetX unchanged.
            float width = ((float)(25 * this.debounceTimeCtrl.EditCtrl.Value) / 250.0f);

            if (width == 0.0f) return;

            Brush brush = new SolidBrush(Color.Red);
            Pen pen = new Pen(brush, 1.0f);

            int lowLevel = LowLevel();
            int highLevel = HighLevel();

            width += 2.0f;
            // Each loop pass draws one 4 px down-and-up toggle: 10 px becomes 12, giving 3 passes.
            // The link arrow points at the end of the toggles, and offsetX then moves 2 px on.
            int repeat = ((int)width / 4);

            g.DrawLine(pen, offsetX, lowLevel, offsetX, highLevel);
            g.DrawLine(pen, offsetX, highLevel, offsetX + 2.0f, highLevel);

            for (; repeat > 0; repeat--)
            {
                offsetX += 2.0f;
                g.DrawLine(pen, offsetX, highLevel, offsetX, lowLevel);
                g.DrawLine(pen, offsetX, lowLevel, offsetX + 2.0f, lowLevel);

                offsetX += 2.0f;
                g.DrawLine(pen, offsetX, lowLevel, offsetX, highLevel);
                g.DrawLine(pen, offsetX, highLevel, offsetX + 2.0f, highLevel);
            }

            DrawPulseParameterLink(g, pen, this.debounceTimeCtrl, ((int)offsetX), true, true);

            offsetX += 2.0f;

            brush.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// Draws delay on signal to graph.
        /// </summary>
        /// <param name="g">The graphics to use.</param>
        /// <param name="offsetX">
        /// The X offset to start drawing at. This value will be increased with the graph's X coordinate, to
        /// start the next graph behind the current one.
        /// </param>
        private void DrawOnDelay(Graphics g, ref float offsetX)
        {
            // Scales 65000 ms to 50 px, so 13000 gives 10 px, plus a 5 px minimum for 15 px; zero
            // draws nothing. offsetX then moves by the width plus 1.
            float width = ((float)(50 * this.delayOnTimeCtrl.EditCtrl.Value) / 65000.0f);

            if (width == 0.0f) return;

            Brush brush = new SolidBrush(Color.DeepSkyBlue);
            Pen pen = new Pen(brush, 1.0f);

            int lowLevel = LowLevel();
            int highLevel = HighLevel();

            width += 5.0f;
            g.DrawLine(pen, offsetX, lowLevel, offsetX, highLevel);
            g.DrawLine(pen, offsetX, highLevel, offsetX + width, highLevel);
            DrawPulseParameterLink(g, pen, this.delayOnTimeCtrl, ((int)(offsetX + width)), false, true);

            offsetX += width + 1.0f;

            brush.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// Draws pulse duration signal to graph.
        /// </summary>
        /// <param name="g">The graphics to use.</param>
        /// <param name="offsetX">
        /// The X offset to start drawing at. This value will be increased with the graph's X coordinate, to
        /// start the next graph behind the current one.
        /// </param>
        private void DrawPulseDuration(Graphics g, ref float offsetX)
        {
            // Uses the same scale as the delays, and the segment is always drawn even when the
            // value is zero.
            float width = ((float)(50 * this.pulseDurationCtrl.EditCtrl.Value) / 65000.0f);

            Brush brush = new SolidBrush(Color.Green);
            Pen pen = new Pen(brush, 2.0f);

            int lowLevel = LowLevel();
            int highLevel = HighLevel();

            // Draws the idle low level in green from the axis up to the pulse, then the rising
            // edge.
            g.DrawLine(pen, graphBasePoint.X, lowLevel, offsetX, lowLevel);
            g.DrawLine(pen, offsetX, lowLevel, offsetX, highLevel);

            if (width == 0.0f)
            {
                // With a zero duration, a fixed 30 px high line is drawn, broken by two slashes
                // between 12 and 18 px, and no link arrow is drawn.
                width = 30;

                g.DrawLine(pen, offsetX, highLevel, offsetX + 10, highLevel);
                g.DrawLine(pen, offsetX + 12, highLevel + 5, offsetX + 14, highLevel - 5);
                g.DrawLine(pen, offsetX + 16, highLevel + 5, offsetX + 18, highLevel - 5);
                g.DrawLine(pen, offsetX + 20, highLevel, offsetX + width, highLevel);
            }
            else
            {
                width += 5.0f;

                g.DrawLine(pen, offsetX, highLevel, offsetX + width, highLevel);
                DrawPulseParameterLink(g, pen, this.pulseDurationCtrl, ((int)(offsetX + width)), true, false);
            }

            offsetX += width;

            brush.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// Draws delay off signal to graph.
        /// </summary>
        /// <param name="g">The graphics to use.</param>
        /// <param name="offsetX">
        /// The X offset to start drawing at. This value will be increased with the graph's X coordinate, to
        /// start the next graph behind the current one.
        /// </param>
        private void DrawOffDelay(Graphics g, ref float offsetX)
        {
            // The green high line runs on through the off-delay width, then falls and runs on at
            // low level to 10 px before the canvas's right edge.
            float width = ((float)(50 * this.delayOffTimeCtrl.EditCtrl.Value) / 65000.0f);

            Brush brushBlue = new SolidBrush(Color.Blue);
            Pen penBlue = new Pen(brushBlue, 1.0f);

            Brush brushGreen = new SolidBrush(Color.Green);
            Pen penGreen = new Pen(brushGreen, 2.0f);

            int lowLevel = LowLevel();
            int highLevel = HighLevel();

            // The blue low segment and its link are drawn only for a non-zero delay; with zero,
            // the green falling edge sits right at offsetX.
            if (width > 0)
            {
                width += 5.0f;
                g.DrawLine(penBlue, offsetX, lowLevel, offsetX, highLevel);
                g.DrawLine(penBlue, offsetX, lowLevel, offsetX + width, lowLevel);
                DrawPulseParameterLink(g, penBlue, this.delayOffTimeCtrl, ((int)(offsetX + width)), false, false);
            }

            g.DrawLine(penGreen, offsetX, highLevel, offsetX + width, highLevel);
            g.DrawLine(penGreen, offsetX + width, highLevel, offsetX + width, lowLevel);
            g.DrawLine(penGreen, offsetX + width, lowLevel, graphCanvas.Width - 10, lowLevel);

            brushGreen.Dispose();
            penGreen.Dispose();
            brushBlue.Dispose();
            penBlue.Dispose();
        }

        /// <summary>
        /// Draws axis of the graph.
        /// </summary>
        /// <param name="g"></param>
        private void DrawGraphAxis(Graphics g)
        {
            // The axes are painted after the signals so they lie over them; the vertical axis
            // reaches 5 px below the base line.
            Brush brush = new SolidBrush(Color.FromArgb(255, 0x33, 0x33, 0x33));
            Pen pen = new Pen(brush, 1.0f);
            Point point = graphBasePoint;

            /* | (vertical axis) */
            g.DrawLine(pen, point.X, 0, point.X, point.Y + point.X);
            g.DrawLine(pen, point.X, 0, point.X - 3, 5);
            g.DrawLine(pen, point.X, 0, point.X + 3, 5);

            /* - (horizontal axis) */
            g.DrawLine(pen, 0, point.Y, graphCanvas.Width - 1, point.Y);
            g.DrawLine(pen, graphCanvas.Width - 1, point.Y, graphCanvas.Width - 6, point.Y - 3);
            g.DrawLine(pen, graphCanvas.Width - 1, point.Y, graphCanvas.Width - 6, point.Y + 3);

            pen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Draws a connector from the centre of the parameter control, taken at the canvas top or
        /// bottom edge, to the signal at posX, ending in an arrowhead. top picks above the high
        /// level or below the base. Left links bend at ±15 px instead of ±10 px. Setting pen.Width
        /// changes the caller's pen.
        /// </summary>
        private void DrawPulseParameterLink(Graphics g, Pen pen, NumericParamCtrl paramCtrl, int posX, bool top, bool left)
        {
            pen.Width = 1;
            int offsetY = (top == true) ? (-10) : (10);

            if (left == true)
            {
                offsetY = Convert.ToInt32(offsetY * 1.5f);
            }

            int offsetArrowY = (top == true) ? (-5) : (5);
            int offsetArrow = 3;

            Point point = new Point(posX, (top == true) ? (graphBasePoint.Y - pulseAmplitude - 2) : (graphBasePoint.Y + 2));
            // Converts the control's X position to canvas coordinates by subtracting the canvas's
            // Left.
            Point paramPos = new Point(paramCtrl.Left - graphCanvas.Left + (paramCtrl.Width / 2), (top == true) ? (0) : (graphCanvas.Height));

            g.DrawLine(pen, paramPos.X, paramPos.Y, paramPos.X, point.Y + offsetY);
            g.DrawLine(pen, paramPos.X, point.Y + offsetY, point.X, point.Y + offsetY);
            g.DrawLine(pen, point.X, point.Y + offsetY, point.X, point.Y);
            g.DrawLine(pen, point.X, point.Y, point.X - offsetArrow, point.Y + offsetArrowY);
            g.DrawLine(pen, point.X, point.Y, point.X + offsetArrow, point.Y + offsetArrowY);
        }

        /// <summary>
        /// Refresh repaints both canvases at once; this is the handler for every edit control's
        /// change event.
        /// </summary>
        private void UpdateGraphics(object sender, EventArgs e)
        {
            this.staticCanvas.Refresh();
            this.graphCanvas.Refresh();
        }
    }
}
