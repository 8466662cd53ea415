/*
 * Edits one sensor input's settings: an invert flag, a debounce time, a delay-off time and a bit
 * parameter chosen from the split button's context menu. The three parameter controls are bound to
 * their ids through ParameterControlService, and each of their value changes repaints both drawing
 * panels. The split button is handled by hand: a menu click writes the bit's TempValue, and the
 * button's image, tooltip and status picture are then rebuilt from that parameter. The static
 * canvas draws a wiring schematic laid out around the live control positions. The graph canvas
 * draws a timing diagram whose segments scale with the current edit values, passing a shared x
 * offset by ref from one segment to the next.
 */
using Ixmerix.UIControlLibrary;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.SplitButton;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pen = System.Drawing.Pen;
using Size = System.Drawing.Size;
using Point = System.Drawing.Point;
using Brushes = System.Drawing.Brushes;
using Alrotra.PT.Parameter.DataModel;

namespace Alrotra.BCL148UI.Configuration
{
    public partial class IOSensorCtrl : ConfigBaseCtrl
    {
        #region Fields
        /// <summary>
        /// Pixel height between the two signal levels of the timing diagram, and the diagram
        /// origin; both are set once in the constructor from graphCanvas.Height.
        /// </summary>
        private int pulseAmplitude;
        private Point graphBasePoint;
        #endregion
    

        #region Constructors

        public IOSensorCtrl(Lookup lookup)
            : base(lookup)
        {
            // Must run before anything else here, because InitializeContent and the graph geometry
            // read the designer controls.
            InitializeComponent();

            // The split button is not registered through InitParameterControl, so this callback
            // lets the service's control updates refresh it as well.
            ParameterControlService.UpdateControlsCallback = UpdateInputModeButton;
            InitializeContent();

            var border = 25;

            // With the designer height of 98 and a border of 25, the origin is (5, 73) and the
            // amplitude is 48, so the two levels sit at y 24 and y 72.
            graphBasePoint = new Point(5, graphCanvas.Height - border);
            pulseAmplitude = graphCanvas.Height - 2 * border;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Subscribes when the control gets a parent and unsubscribes when it loses one, so the
        /// handlers stay balanced across re-parenting. Each attach also clears modified markers and
        /// reloads the control values.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                EventClient.OnAfterSave += OnAfterSave;
                EventClient.OnParameterValueChanged += OnParameterValueChanged;

                ParameterControlService.ResetAllModifiedStates();
                ParameterControlService.UpdateControls();
            }
            else
            {
                EventClient.OnAfterSave -= OnAfterSave;
                EventClient.OnParameterValueChanged -= OnParameterValueChanged;
            }

            base.OnParentChanged(e);
        }

        /// <summary>
        /// Each parameter control's name text, filled in by InitParameterControl, is moved to its
        /// own designer label and then cleared on the control. This lets the label sit at a fixed
        /// place on the canvas.
        /// </summary>
        private void InitializeContent()
        {
            switchingInputGroupBox.Text = DataService.GetString("io_sensor.switching_input");

            ParameterControlService.InitParameterControl(inputInvertCtrl, "io_sensor.sensor0.inversion");
            inputInvertLabel.Text = inputInvertCtrl.CheckBox.Text;
            inputInvertCtrl.CheckBox.Text = string.Empty;
            inputInvertCtrl.CheckBox.CheckedChanged += UpdateGraphics;

            inputModeMenuStrip.ImageList = inputModeImageList;
            inputModeMenuStrip.ItemClicked += OnInputButtonMenu_ItemClicked;
            // Translates the designer texts, used as string keys, and sets image indices 0 and 1
            // to match the order of inputModeImageList.
            UpdateMenuItems(inputModeMenuStrip, true);

            ParameterControlService.InitParameterControl(debounceTimeCtrl, "io_sensor.sensor0.debounce_time", "ms");
            debounceTimeLabel.Text = debounceTimeCtrl.ParamNameCtrl.Text;
            debounceTimeCtrl.ParamNameCtrl.Text = string.Empty;
            debounceTimeCtrl.EditCtrl.ValueChanged += UpdateGraphics;

            ParameterControlService.InitParameterControl(delayOffTimeCtrl, "io_sensor.sensor0.delay_off", "ms");
            delayOffTimeLabel.Text = delayOffTimeCtrl.ParamNameCtrl.Text;
            delayOffTimeCtrl.ParamNameCtrl.Text = string.Empty;
            delayOffTimeCtrl.EditCtrl.ValueChanged += UpdateGraphics;

            inputModeButton.ContextMenuStrip = inputModeMenuStrip;
            inputModeButton.ImageList = inputModeImageList;
            inputModeButton.ImageIndex = 0;
            inputModeButton.ID = "io_sensor.sensor0.enable";
            // Tag must always hold an eParamState, because UpdateButtonState casts it directly.
            inputModeButton.Tag = eParamState.Normal;

            decodeCtrlLabel.Text = DataService.GetString("control");

            toolTip.SetToolTip(decodeCtrlPanelGroupBox, decodeCtrlLabel.Text);
            toolTip.SetToolTip(decodeCtrlPanelGroupBoxHeader, decodeCtrlLabel.Text);
            toolTip.SetToolTip(decodeCtrlLabel, decodeCtrlLabel.Text);


            // The label text is the localized string keyed by the parameter id,
            // "io_sensor.sensor0.enable".
            inputModeLabel.Text = DataService.GetString(inputModeButton.ID);
        }

        /// <summary>
        /// Gives every item an image index equal to its position. OnInputButtonMenu_ItemClicked
        /// uses that index as the chosen value, and UpdateParameterButton uses it to find the
        /// item's text. Passing false for updateText only renumbers the items.
        /// </summary>
        private void UpdateMenuItems(ContextMenuStrip menu, bool updateText)
        {
            int index = 0;
            foreach (ToolStripItem item in menu.Items)
            {
                if (updateText) item.Text = DataService.GetString(item.Text);
                item.ImageIndex = index;
                index++;
            }
        }

        #region UI Control Handling

        /// <summary>
        /// Maps the clicked item to the bit value: index 1 sets TempValue to true and any other
        /// index sets it to false. It returns without change if the id does not resolve to a
        /// BitParameter or the item has no image index (-1).
        /// </summary>
        private void OnInputButtonMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            SplitButton button = inputModeButton;
            ToolStripItem menuItem = null;
            BitParameter param = null;
            int index = -1;

            param = DataService.GetParameterById(button.ID) as BitParameter;
            if (param == null) return;

            menuItem = e.ClickedItem;
            if (menuItem == null) return;
            index = menuItem.ImageIndex;
            if (index == -1) return;

            param.TempValue = (index == 1);

            UpdateParameterButton(button, param);
        }

        private void UpdateInputModeButton()
        {
            UpdateParameterButton(inputModeButton);
        }

        private void UpdateParameterButton(SplitButton button)
        {
            var param = DataService.GetParameterById(button.ID) as BitParameter;
            if (param != null) UpdateParameterButton(button, param);
        }

        /// <summary>
        /// TempValue true selects image 1 and false selects image 0. The tooltip is then read from
        /// the menu item at that same index. A modified state takes precedence over a non-default
        /// one; for example, a value that is both modified and non-default is shown as New.
        /// </summary>
        private void UpdateParameterButton(SplitButton button, BitParameter parameter)
        {
            button.ImageIndex = parameter.TempValue ? 1 : 0;
            string text = button.ContextMenuStrip.Items[button.ImageIndex].Text;
            toolTip.SetToolTip(button, text);

            button.Tag = eParamState.Normal;
            if (parameter.IsModified)
                button.Tag = eParamState.New;
            else if (!parameter.IsDefault)
                button.Tag = eParamState.DefaultEntry;

            UpdateButtonState(button);
        }

        private void UpdateButtonState(SplitButton button)
        {
            // Always writes the single inputModeStatusPicture, whichever button is passed in.
            ParamStatusPicture conrol = inputModeStatusPicture;
            conrol.Modified = eParamState.New == (eParamState)button.Tag;
            conrol.DifferntFromDefault = eParamState.DefaultEntry == (eParamState)button.Tag;
        }

        /// <summary>
        /// Wired to the panel, its header and its label so the whole box works as one link. It
        /// searches all tree levels for the node keyed "Config-Control" and does nothing if that
        /// node is missing.
        /// </summary>
        private void OnDecodeCtrlGroupBoxClick(object sender, EventArgs e)
        {
            var decodeCtrlTreeViewItem = TreeView.Nodes.Find("Config-Control", true).FirstOrDefault();
            if (decodeCtrlTreeViewItem != null)
            {
                TreeView.SelectedNode = decodeCtrlTreeViewItem;
            }
        }

        #endregion

        #region Graphic
        /// <summary>
        /// At the designer positions, the column runs from y 39 (44 - 5) and is 170 high (204 - 44
        /// + 10), with its center at y 124. The first block spans x 70 to 164 around the status
        /// picture and the mode button. The second block surrounds the graph with 25 px margins,
        /// from x 239 and 304 wide.
        /// </summary>
        private void OnStaticCanvasPaint(object sender, PaintEventArgs e)
        {
            // frame color
            var frameColor = new SolidBrush(Color.FromArgb(255, 51, 51, 51));
            var basePen = new Pen(frameColor, 1);
            var pen = new Pen(frameColor, 2);
            var resistorSize = new Size(25, 5);

            // switch features align between the debounce and the offdelay controls:

            // vertical
            int yColFeatures = debounceTimeCtrl.Top - resistorSize.Height;
            int heightColFeatures = delayOffTimeCtrl.Bottom - debounceTimeCtrl.Top + 2 * resistorSize.Height;
            int yColFeaturesCenter = yColFeatures + heightColFeatures / 2;

            // horizontal
            var level = new List<Rectangle>()
			{
				new Rectangle(new Point(inputModeStatusPicture.Left - resistorSize.Width / 4, yColFeatures + heightColFeatures / 4),
					new Size(inputModeButton.Right - inputModeStatusPicture.Left + resistorSize.Width / 2, heightColFeatures / 2)),
				new Rectangle(new Point(graphCanvas.Left - resistorSize.Width, yColFeatures),
					new Size(graphCanvas.Width + 2 * resistorSize.Width, heightColFeatures))
			};

            // supply
            Rectangle supply = new Rectangle(20, yColFeaturesCenter - 10, 20, 20);
            // invert switch
            Rectangle invertSwitch = new Rectangle(level[0].Right, yColFeaturesCenter - 5, 10, 10);

            // draw
            e.Graphics.DrawRectangle(basePen, supply);
            // Four short diagonal strokes cut the corners of the supply square.
            e.Graphics.DrawLine(basePen, supply.Left, supply.Top + supply.Height / 4, supply.Left + supply.Width / 4, supply.Top);
            e.Graphics.DrawLine(basePen, supply.Right, supply.Top + supply.Height / 4, supply.Right - supply.Width / 4, supply.Top);
            e.Graphics.DrawLine(basePen, supply.Left, supply.Bottom - supply.Height / 4, supply.Left + supply.Width / 4, supply.Bottom);
            e.Graphics.DrawLine(basePen, supply.Right, supply.Bottom - supply.Height / 4, supply.Right - supply.Width / 4, supply.Bottom);
            foreach (Rectangle l in level)
            {
                e.Graphics.DrawRectangle(pen, l);
            }
            e.Graphics.DrawLine(basePen, supply.Right, yColFeaturesCenter, level[0].Left, yColFeaturesCenter);
            // With two blocks this loop runs once. When invert is checked, a 10 px circle is drawn
            // at the first block's right edge, and the wire to the graph block starts from the
            // circle's right side instead of the block edge.
            for (int i = 0; i < level.Count - 1; i++)
            {
                if (i == 0 && inputInvertCtrl.CheckBox.Checked)
                {
                    e.Graphics.DrawEllipse(basePen, invertSwitch);
                    e.Graphics.DrawLine(basePen, invertSwitch.Right, yColFeaturesCenter, level[i + 1].Left, yColFeaturesCenter);
                }
                else
                {
                    e.Graphics.DrawLine(basePen, level[i].Right, yColFeaturesCenter, level[i + 1].Left, yColFeaturesCenter);
                }
            }

            // Last wire, from the graph block to the left edge of the clickable decode panel at x
            // 587.
            e.Graphics.DrawLine(basePen, level[1].Right, yColFeaturesCenter, this.decodeCtrlPanelGroupBox.Left, yColFeaturesCenter);

            // dispose
            basePen.Dispose();
            pen.Dispose();
            frameColor.Dispose();
        }

        private void OnGraphCanvasPaint(object sender, PaintEventArgs e)
        {
            // The drawing starts 1 px right of the vertical axis. The debounce segment advances
            // offsetX, so the off-delay segment begins where debounce ended. The axes are drawn
            // last, so they lie on top.
            float offsetX = graphBasePoint.X + 1;

            DrawDebounce(e.Graphics, ref offsetX);
            DrawOffDelay(e.Graphics, ref offsetX);

            DrawGraphAxis(e.Graphics);
        }

        /// <summary>
        /// Level for
        /// inputInvertCtrl.Checked = false -> HighLevel 
        /// inputInvertCtrl.Checked = true -> LowLevel
        /// </summary>
        private int HighLevel()
        {
            // Smaller y is higher on screen; with origin y 73 and amplitude 48, this returns 24
            // normally and 72 when inverted.
            return inputInvertCtrl.CheckBox.Checked ?
                graphBasePoint.Y - 1 :
                graphBasePoint.Y - 1 - pulseAmplitude;
        }

        /// <summary>
        /// Level for
        /// inputInvertCtrl.Checked = false -> LowLevel 
        /// inputInvertCtrl.Checked = true -> HighLevel
        /// </summary>
        private int LowLevel()
        {
            return inputInvertCtrl.CheckBox.Checked ?
                graphBasePoint.Y - 1 - pulseAmplitude :
                graphBasePoint.Y - 1;
        }

        private void DrawDebounce(Graphics g, ref float offsetX)
        {
            // The scale is 25 px per 250 ms, so 100 ms gives 10 px. A zero value returns before
            // any drawing and leaves offsetX unchanged.
            var debounceTime = (float)(25 * debounceTimeCtrl.EditCtrl.Value) / 250f;

            if (debounceTime == 0f) return;

            var debounceBrush = new SolidBrush(Color.Red);
            var debouncePen = new Pen(debounceBrush, 1);

            var lowLevel = LowLevel();
            var highLevel = HighLevel();

            debounceTime += 2; // initial & final marker free bandwidth
            // Each loop pass draws one low-then-high pulse 4 px wide. For 100 ms: 10 + 2 = 12,
            // giving 3 pulses, so offsetX moves 12 px before the link and 2 px more after it.
            int pulses = (int)debounceTime / 4;

            g.DrawLine(debouncePen, offsetX, lowLevel, offsetX, highLevel);
            g.DrawLine(debouncePen, offsetX, highLevel, offsetX + 2, highLevel);

            while (pulses > 0)
            {
                offsetX += 2;
                g.DrawLine(debouncePen, offsetX, highLevel, offsetX, lowLevel);
                g.DrawLine(debouncePen, offsetX, lowLevel, offsetX + 2, lowLevel);

                offsetX += 2;
                g.DrawLine(debouncePen, offsetX, lowLevel, offsetX, highLevel);
                g.DrawLine(debouncePen, offsetX, highLevel, offsetX + 2, highLevel);

                pulses--;
            }

            // The link enters from above, using the larger left swing, and points at the last
            // rising edge.
            DrawPulseParameterLink(g, debouncePen, debounceTimeCtrl, (int)offsetX, true, true);

            offsetX += 2;

            debounceBrush.Dispose();
            debouncePen.Dispose();
        }
    
        private void DrawOffDelay(Graphics g, ref float offsetX)
        {
            // The scale is 150 px for 2500 ms, so 1000 ms gives 60 px, widened to 65 by the marker
            // margin below.
            var delayOffTime = (float)(150 * delayOffTimeCtrl.EditCtrl.Value) / 2500f;

            Brush blue = new SolidBrush(Color.Blue);
            Pen bluePen = new Pen(blue, 1);

            Brush green = new SolidBrush(Color.Green);
            Pen greenPen = new Pen(green, 2);

            var lowLevel = LowLevel();
            var highLevel = HighLevel();

            // At zero, the blue marker and the link are skipped. The green trace still draws its
            // high segment with zero length, so the output falls at once.
            if (delayOffTime > 0)
            {
                delayOffTime += 5; // initial & final marker free bandwidth

                g.DrawLine(bluePen, offsetX, lowLevel, offsetX, highLevel);
                g.DrawLine(bluePen, offsetX, lowLevel, offsetX + delayOffTime, lowLevel);

                DrawPulseParameterLink(g, bluePen, delayOffTimeCtrl, (int)(offsetX + delayOffTime), false, false);
            }

            // The output stays high for the delay width, drops, and then stays low up to 10 px
            // short of the canvas's right edge.
            g.DrawLine(greenPen, offsetX, highLevel, offsetX + delayOffTime, highLevel);
            g.DrawLine(greenPen, offsetX + delayOffTime, highLevel, offsetX + delayOffTime, lowLevel);
            g.DrawLine(greenPen, offsetX + delayOffTime, lowLevel, graphCanvas.Width - 10, lowLevel);

            blue.Dispose();
            bluePen.Dispose();

            green.Dispose();
            greenPen.Dispose();
        }

        /// <summary>
        /// The vertical axis runs from the top down to y 78 (73 + 5) at x 5. The horizontal axis
        /// crosses the full width at y 73. Each axis ends in a small arrowhead.
        /// </summary>
        private void DrawGraphAxis(Graphics g)
        {
            // colors
            var borderColor = new SolidBrush(Color.FromArgb(255, 51, 51, 51));
            var borderPen = new Pen(borderColor, 1);

            var origin = graphBasePoint;


            // time_axis:
            g.DrawLine(borderPen, origin.X, 0, origin.X, origin.Y + origin.X);

            // triangle
            g.DrawLine(borderPen, origin.X, 0, origin.X - 3, 5);
            g.DrawLine(borderPen, origin.X, 0, origin.X + 3, 5);


            // pulse_axis:
            g.DrawLine(borderPen, 0, origin.Y, graphCanvas.Width - 1, origin.Y);

            // triangle
            g.DrawLine(borderPen, graphCanvas.Width - 1, origin.Y, graphCanvas.Width - 6, origin.Y - 3);
            g.DrawLine(borderPen, graphCanvas.Width - 1, origin.Y, graphCanvas.Width - 6, origin.Y + 3);


            // dispose
            borderPen.Dispose();
            borderColor.Dispose();
        }

        /// <summary>
        /// Both the parameter control and graphCanvas sit on staticCanvas, so subtracting
        /// graphCanvas.Left gives the control's center in graph coordinates; for debounce that is x
        /// 106 (314 - 264 + 56). This method also sets the caller's pen width to 1.
        /// </summary>
        private void DrawPulseParameterLink(Graphics g, Pen pen, NumericParamCtrl paramCtrl, int posX, bool top, bool left)
        {
            pen.Width = 1;
            int portSwing = top ? -10 : 10;
            if (left) portSwing = (int)(portSwing * 1.5);
            int switchSwing = top ? -5 : 5;
            int switchSize = 3;

            // area vertical position on graph
            Point portPoint = new Point(posX, top ? graphBasePoint.Y - pulseAmplitude - 2 : graphBasePoint.Y + 2);

            // label to area vertical position link
            Point linkPoint = new Point(
                    paramCtrl.Left - graphCanvas.Left + paramCtrl.Width / 2,
                    top ? 0 : graphCanvas.Height); //link y end

            g.DrawLine(pen, linkPoint.X, linkPoint.Y, linkPoint.X, portPoint.Y + portSwing);
            g.DrawLine(pen, linkPoint.X, portPoint.Y + portSwing, portPoint.X, portPoint.Y + portSwing);

            g.DrawLine(pen, portPoint.X, portPoint.Y + portSwing, portPoint.X, portPoint.Y);

            // Two 3 px strokes form an arrowhead at the target point, opening back toward the
            // leader line.
            g.DrawLine(pen, portPoint.X, portPoint.Y, portPoint.X - switchSize, portPoint.Y + switchSwing);
            g.DrawLine(pen, portPoint.X, portPoint.Y, portPoint.X + switchSize, portPoint.Y + switchSwing);
        }

        /// <summary>
        /// Repaints both panels, since the invert flag changes the schematic as well as the graph
        /// levels.
        /// </summary>
        private void UpdateGraphics(object sender, EventArgs e)
        {
            staticCanvas.Refresh();
            graphCanvas.Refresh();
        }
        #endregion
        #endregion
    }
}
