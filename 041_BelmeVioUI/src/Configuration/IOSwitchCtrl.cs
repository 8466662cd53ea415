/*
 * Shows and edits one switching-output channel. The channel name is read from the Tag of the node
 * selected in the navigation tree. The constructor resolves services from the lookup and maps
 * palette functions to activation and deactivation bit parameters. It then binds the invert,
 * delay, pulse-duration and, for qualifying device versions, message controls, and builds the
 * toolbar. Dragging tiles into or out of the activation and deactivation lists sets or clears the
 * matching bit's temporary value. UpdateParameterControls is the common refresh path: it pulls
 * values into the controls, rebuilds both lists from the bits, recomputes their status icons and
 * repaints the logic diagram and the pulse diagram.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.Common.Data;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Ixmerix.UIControlLibrary;
using BelmeVio.Parameter;
using BelmeVio.Parameter.DataModel;
using log4net;
using dtmMANAGERWrapper;
using Alrotra.FDT.CR1xxDTM.VersionSelection;
using System.Linq;

namespace BelmeVioUI.Configuration
{
    /// <summary>
    /// Subscribes to host save and value-change events while it has a parent, and reads and writes
    /// parameters through the data service resolved from the lookup.
    /// </summary>
    public class IOSwitchCtrl : DtmAppContent
    {
        private Lookup lookup;
        private LeToolStrip toolStripService;
        private ToolStripItemList toolStripItems;
        private CultureSwitcher cultureSwitcher;
        private ILog logger;
        private EventClient eventClient;
        private DataStorage dataStorage;
        private LeTreeView treeView;
        private IParameterDataService dataService;
        /// <summary>
        /// Bound parameter controls keyed by parameter id; the reset and update loops walk only
        /// this map, so a control not added here is not refreshed after a save or value change.
        /// </summary>
        private Dictionary<string, Control> parameterControls;
        /// <summary>
        /// Activation bit per palette function key (the palette item's Tag string), filled once in
        /// InitializeFunctionParameters and read by key whenever the lists are rebuilt.
        /// </summary>
        private Dictionary<string, BitParameter> activationParameters;
        /// <summary>
        /// Deactivation bit per palette function key, filled and read alongside
        /// activationParameters with the same keys.
        /// </summary>
        private Dictionary<string, BitParameter> deactivationParameters;
        /// <summary>
        /// Vertical pixel distance between the low and high levels of the pulse trace, derived in
        /// the constructor from the graph canvas height.
        /// </summary>
        private int pulseAmplitude;
        /// <summary>
        /// Origin of the pulse diagram in graph canvas coordinates: X is the vertical axis, Y the
        /// baseline.
        /// </summary>
        private System.Drawing.Point graphBasePoint;

        private IContainer components;
        private LeGroupBox switchingOutputGroupBox;
        private ListView functionsListView;
        private ListView activationListView;
        private ListView deactivationListView;
        private ImageList functionImages;
        private Panel staticCanvas;
        private LeGroupBox functionsGroupBox;
        private CheckParamCtrl outputInvertCtrl;
        private Label outputInvertLabel;
        private NumericParamCtrl delayTimeCtrl;
        private Label delayTimeLabel;
        private Label pulseDurationLabel;
        private NumericParamCtrl pulseDurationCtrl;
        private Panel graphCanvas;
        private Panel activationListPanel;
        private ParamStatusPicture activationStatusPicture;
        private LeGroupBox activationGroupBox;
        private Panel deactivationListPanel;
        private LeGroupBox deactivationGroupBox;
        private ParamStatusPicture deactivationStatusPicture;
        private TextParamCtrl deactivationMessage;
        private TextParamCtrl activationMessage;
        private LeGroupBox switchingOutputMessagesGroupBox;

        #region Constructor, destructor, Load/Save, Update data and controls
        public IOSwitchCtrl(Lookup lookup)
        {
            this.lookup = lookup;

            this.parameterControls = new Dictionary<string, Control>();

            this.activationParameters = new Dictionary<string, BitParameter>();
            this.deactivationParameters = new Dictionary<string, BitParameter>();

            // Creates the list views and controls that every Initialize step below reads, so it
            // must come first.
            InitializeComponent();

            if (this.lookup != null)
            {
                this.toolStripService = this.lookup.LookFor<LeToolStrip>();
                this.cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
                this.logger = this.lookup.LookFor<ILogService>().GetLogger(this.GetType().Name);
                this.eventClient = this.lookup.LookFor<EventClient>();
                this.dataStorage = this.lookup.LookFor<DataStorage>();
                // The channel used in every parameter id comes from this tree's selected node Tag,
                // read in InitializeFunctionParameters and InitializeContent.
                this.treeView = this.lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
                this.dataService = this.lookup.LookFor<IParameterDataService>();
            }

            // Fills the two bit maps and prunes the palette; UpdateFunctionItems later looks up
            // every remaining palette key in these maps.
            this.InitializeFunctionParameters();

            this.InitializeToolBar();
            this.InitializeContent();

            // With the designer canvas height of 85 the base point becomes (10, 60) and the
            // amplitude 85 - 2 * 25 = 35, so the high level sits at y = 24 and 25 px stay free
            // below the baseline for the parameter link lines.
            Size baseGap = new Size(10, 25);
            this.graphBasePoint = new Point(baseGap.Width, this.graphCanvas.Height - baseGap.Height);
            this.pulseAmplitude = this.graphCanvas.Height - 2 * baseGap.Height;
        }

        /// <summary>
        /// Attaching adds the toolbar button to the shared tool strip, subscribes to save and
        /// value-change events, clears modified flags and pulls current values; detaching
        /// unsubscribes so no refresh runs without a parent.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (this.Parent != null)
            {
                if (this.toolStripItems != null)
                {
                    this.toolStripService.Items.AddRange(this.toolStripItems.ToArray());
                }

                this.eventClient.OnAfterSave += this.OnAfterSave;
                this.eventClient.OnParameterValueChanged += this.OnParmeterValueChanged;

                this.ResetAllVaildModifiedStates();

                this.UpdateParameterControls();
            }
            else
            {
                this.eventClient.OnAfterSave -= this.OnAfterSave;
                this.eventClient.OnParameterValueChanged -= this.OnParmeterValueChanged;
            }

            base.OnParentChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a single reset button; the item list is pushed into the shared tool strip in
        /// OnParentChanged rather than here.
        /// </summary>
        private void InitializeToolBar()
        {
            LeToolStripButton button = null;

            this.toolStripItems = new ToolStripItemList(10);

            button = new LeToolStripButton();
            button.ToolTipText = this.dataService.GetString("reset_to_factory_defaults");
            button.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            button.Click += new EventHandler(this.OnResetToFactoryDefaultButtonClick);
            this.toolStripItems.Add(button);
        }

        /// <summary>
        /// After the service resets the values, controls, lists, status icons and diagrams are all
        /// refreshed through UpdateParameterControls.
        /// </summary>
        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            this.dataService.ResetToFactoryDefault();
            this.UpdateParameterControls();
        }

        /// <summary>
        /// Looks up "io_switch.&lt;channel&gt;.activation.&lt;key&gt;" and the matching
        /// deactivation id for each palette item with a string Tag. Both casts run before either
        /// map is written. Any exception, such as no selected node, an unknown id or a parameter
        /// that is not a BitParameter, removes the item from the palette.
        /// </summary>
        private void InitializeFunctionParameters()
        {
            foreach (ListViewItem item in this.functionsListView.Items)
            {
                String functionKey = item.Tag as String;
                if (functionKey != null)
                {
                    String channel = null;
                    try
                    {
                        channel = (String)this.treeView.SelectedNode.Tag;
                        BitParameter activationCondition = (BitParameter)this.dataService.GetParameterById("io_switch." + channel + ".activation." + functionKey);
                        BitParameter deactivationCondition = (BitParameter)this.dataService.GetParameterById("io_switch." + channel + ".deactivation." + functionKey);
                        this.activationParameters.Add(functionKey, activationCondition);
                        this.deactivationParameters.Add(functionKey, deactivationCondition);
                    }
                    catch (Exception)
                    {
                        item.Remove();
                        continue;
                    }
                }
            }
        }
        /// <summary>
        /// Builds each parameter id as "io_switch.&lt;channel&gt;.&lt;name&gt;", uses that same id
        /// as the string key for the label, binds the control to the data service and registers it
        /// in parameterControls.
        /// </summary>
        private void InitializeContent()
        {
            String channel = (String)this.treeView.SelectedNode.Tag;

            this.switchingOutputGroupBox.Text = this.dataService.GetString("io_switch.switching_output");
            this.switchingOutputMessagesGroupBox.Text = this.dataService.GetString("io_switch.switching_output_messages");

            this.functionsGroupBox.Text = this.dataService.GetString("io_switch." + channel + ".functions");
            this.activationGroupBox.Text = this.dataService.GetString("io_switch." + channel + ".activation");
            this.deactivationGroupBox.Text = this.dataService.GetString("io_switch." + channel + ".deactivation");


            this.outputInvertCtrl.Id = "io_switch." + channel + ".inversion";
            this.outputInvertLabel.Text = this.dataService.GetString(this.outputInvertCtrl.Id);

            // Redraws both canvases when the checkbox toggles, because the Q bar, the inverter
            // circle and the pulse levels all depend on it.
            this.outputInvertCtrl.CheckBox.CheckedChanged += new EventHandler(this.UpdateGraphics);

            this.dataService.BindParamCtrl(this.outputInvertCtrl);

            this.parameterControls.Add(this.outputInvertCtrl.Id, this.outputInvertCtrl);

            this.delayTimeCtrl.Id = "io_switch." + channel + ".delay";
            this.delayTimeLabel.Text = this.dataService.GetString(this.delayTimeCtrl.Id);
            this.delayTimeCtrl.Unit.Text = "ms";
            // Redraws live while the value is edited; the pulse diagram scales the delay segment's
            // width from this value.
            this.delayTimeCtrl.EditCtrl.ValueChanged += new EventHandler(this.UpdateGraphics);

            this.dataService.BindParamCtrl(this.delayTimeCtrl);

            this.parameterControls.Add(this.delayTimeCtrl.Id, this.delayTimeCtrl);

            this.pulseDurationCtrl.Id = "io_switch." + channel + ".pulse_duration";
            this.pulseDurationLabel.Text = this.dataService.GetString(this.pulseDurationCtrl.Id);
            this.pulseDurationCtrl.Unit.Text = "ms";
            this.pulseDurationCtrl.EditCtrl.ValueChanged += new EventHandler(this.UpdateGraphics);

            this.dataService.BindParamCtrl(this.pulseDurationCtrl);

            this.parameterControls.Add(this.pulseDurationCtrl.Id, this.pulseDurationCtrl);


            CdmDTMBase dtmBase = lookup.LookFor<CdmDTMBase>();
            string strName = dtmBase.GetDeviceType().GetVerInfo_Name();
            // The version string is split on '.' and needs at least four numeric parts. Part 3
            // goes into Build and part 2 into Revision, but only Major and Minor take part in the
            // check below.
            string[] arrVersions = (dtmBase.GetDeviceType().GetVerInfo_Version()).Split('.');
            Version SensorVersion = new Version(Convert.ToInt16(arrVersions[0]), Convert.ToInt16(arrVersions[1]), Convert.ToInt16(arrVersions[3]), Convert.ToInt16(arrVersions[2]));

            SelectedVersionStorage version = lookup.LookFor<SelectedVersionStorage>();

            // Messages are offered only for BCL95 from major.minor 1.5, or BCL92 from major.minor
            // 1.1. The sensor version must pass, and so must the selected
            // version unless none is selected.
            if ((strName.Contains("BCL95") && ((SensorVersion.Major > 1 || (SensorVersion.Major == 1 && SensorVersion.Minor >= 5)) &&
                (version.SelectedVersion == null || (version.SelectedVersion.Major > 1 || (version.SelectedVersion.Major == 1 && version.SelectedVersion.Minor >= 5)))))
                ||
                (strName.Contains("BCL92") && ((SensorVersion.Major > 1 || (SensorVersion.Major == 1 && SensorVersion.Minor >= 1)) &&
                (version.SelectedVersion == null || (version.SelectedVersion.Major > 1 || (version.SelectedVersion.Major == 1 && version.SelectedVersion.Minor >= 1))))))
            {
                // Registering the message controls only in this branch keeps them out of the reset
                // and update loops when their group box is hidden.
                this.activationMessage.Id = "io_switch." + channel + ".activation_message";             
                this.activationMessage.ParamNameCtrl.Text = this.dataService.GetString(this.activationMessage.Id);

                this.dataService.BindParamCtrl(this.activationMessage);

                this.parameterControls.Add(this.activationMessage.Id, this.activationMessage);

                this.deactivationMessage.Id = "io_switch." + channel + ".deactivation_message";
                this.deactivationMessage.ParamNameCtrl.Text = this.dataService.GetString(this.deactivationMessage.Id);

                this.dataService.BindParamCtrl(this.deactivationMessage);

                this.parameterControls.Add(this.deactivationMessage.Id, this.deactivationMessage);
            }
            else
            {
                this.switchingOutputMessagesGroupBox.Visible = false;
            }

        }

        /// <summary>
        /// Runs when the host reports a save: modified flags are cleared first, then values, lists
        /// and diagrams are refreshed.
        /// </summary>
        private void OnAfterSave()
        {
            this.ResetAllVaildModifiedStates();
            this.UpdateParameterControls();
        }

        /// <summary>
        /// Tries each known parameter control type in turn and clears its Modified flag; a control
        /// of any other type in the map is left untouched.
        /// </summary>
        private void ResetAllVaildModifiedStates()
        {
            foreach (Control control in this.parameterControls.Values)
            {
                SelectParamCtrl selectCtrl = control as SelectParamCtrl;
                if (selectCtrl != null)
                {
                    selectCtrl.ParamStatus.Modified = false;
                }
                else
                {
                    NumericParamCtrl numCtrl = control as NumericParamCtrl;
                    if (numCtrl != null)
                    {
                        numCtrl.ParamStatus.Modified = false;
                    }
                    else
                    {
                        CheckParamCtrl checkCtrl = control as CheckParamCtrl;
                        if (checkCtrl != null)
                        {
                            checkCtrl.ParamStatus.Modified = false;
                        }
                        else
                        {
                            TextParamCtrl txtCtrl = control as TextParamCtrl;
                            if (txtCtrl != null)
                            {
                                txtCtrl.ParamStatus.Modified = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any parameter change reported by the host triggers a full refresh, including the
        /// function lists and both canvases.
        /// </summary>
        private void OnParmeterValueChanged()
        {
            this.UpdateParameterControls();
        }

        /// <summary>
        /// The casts give each UpdateParamCtrl call the control's concrete type, and a control of
        /// another type is skipped. Afterwards the function lists, status icons and canvases are
        /// rebuilt from the current parameter values.
        /// </summary>
        private void UpdateParameterControls()
        {
            foreach (Control control in this.parameterControls.Values)
            {
                SelectParamCtrl selectCtrl = control as SelectParamCtrl;
                if (selectCtrl != null)
                {
                    this.dataService.UpdateParamCtrl(selectCtrl);
                }
                else
                {
                    NumericParamCtrl numCtrl = control as NumericParamCtrl;
                    if (numCtrl != null)
                    {
                        this.dataService.UpdateParamCtrl(numCtrl);
                    }
                    else
                    {
                        CheckParamCtrl checkCtrl = control as CheckParamCtrl;
                        if (checkCtrl != null)
                        {
                            this.dataService.UpdateParamCtrl(checkCtrl);
                        }
                        else
                        {
                            TextParamCtrl txtCtrl = control as TextParamCtrl;
                            if (txtCtrl != null)
                            {
                                this.dataService.UpdateParamCtrl(txtCtrl);
                            }
                        }
                    }
                }
            }

            this.UpdateFunctionItems();
            this.UpdateFunctionStatus();
            this.UpdateGraphics(null, null);
        }

        /// <summary>
        /// Rebuilds both condition lists from scratch, in palette order; a function appears in a
        /// list when its bit's TempValue is true. setParameter is false because the bits already
        /// hold these values and nothing should be marked dirty.
        /// </summary>
        private void UpdateFunctionItems()
        {
            this.activationListView.Clear();
            this.deactivationListView.Clear();

            foreach (ListViewItem item in this.functionsListView.Items)
            {
                String functionKey = item.Tag as String;

                if (functionKey != null)
                {
                    BitParameter activationCondition = this.activationParameters[functionKey];
                    BitParameter deactivationCondition = this.deactivationParameters[functionKey];

                    if (activationCondition.TempValue)
                    {
                        this.AddItemToListView(this.activationListView, item, false);
                    }

                    if (deactivationCondition.TempValue)
                    {
                        this.AddItemToListView(this.deactivationListView, item, false);
                    }
                }
            }
        }

        /// <summary>
        /// Each status icon ORs the flags of all its function bits: one modified bit marks the
        /// whole list as modified, and one bit away from its default marks it as different from
        /// default. The flags start at false because the loop only ever sets them.
        /// </summary>
        private void UpdateFunctionStatus()
        {
            this.activationStatusPicture.Modified = false;
            this.activationStatusPicture.DifferntFromDefault = false;

            this.deactivationStatusPicture.Modified = false;
            this.deactivationStatusPicture.DifferntFromDefault = false;

            foreach (ListViewItem item in this.functionsListView.Items)
            {
                String functionKey = item.Tag as String;

                if (functionKey != null)
                {
                    BitParameter activationCondition = this.activationParameters[functionKey];
                    BitParameter deactivationCondition = this.deactivationParameters[functionKey];

                    this.activationStatusPicture.Modified |= activationCondition.IsModified;
                    this.activationStatusPicture.DifferntFromDefault |= !activationCondition.IsDefault;

                    this.deactivationStatusPicture.Modified |= deactivationCondition.IsModified;
                    this.deactivationStatusPicture.DifferntFromDefault |= !deactivationCondition.IsDefault;
                }
            }
        }
        #endregion Constructor, destructor, Load/Save, Update data and controls

        #region Listview: add/delete item, set/reset parameter
        private void ResetFunctionParameter(ListViewItem item)
        {
            this.SetFunctionParameter(item, false);
        }

        private void SetFunctionParameter(ListViewItem item)
        {
            this.SetFunctionParameter(item, true);
        }

        /// <summary>
        /// Chooses the map by the list that currently owns the item. Items in the palette or in no
        /// list are ignored, as are keys without a bit. Writing a value marks the data service
        /// dirty.
        /// </summary>
        private void SetFunctionParameter(ListViewItem item, bool value)
        {
            Dictionary<String, BitParameter> functionParameters = null;

            String functionKey = item.Tag as String;
            if (functionKey == null)
            {
                return;
            }

            if (item.ListView == this.activationListView)
            {
                functionParameters = this.activationParameters;
            }
            else if (item.ListView == this.deactivationListView)
            {
                functionParameters = this.deactivationParameters;
            }

            if (functionParameters != null && functionParameters.ContainsKey(functionKey))
            {
                functionParameters[functionKey].TempValue = value;
                this.dataService.IsDirty = true;
            }
        }

        /// <summary>
        /// Only an item that still belongs to a list clears its bit; a cloned palette item has no
        /// ListView, so it is simply discarded. Status icons and diagrams are redrawn afterwards.
        /// </summary>
        private void RemoveListViewItem(ListViewItem item)
        {
            if (item.ListView != null)
            {
                this.ResetFunctionParameter(item);
            }

            item.Remove();

            this.UpdateFunctionStatus();
            this.UpdateGraphics(null, null);
        }

        /// <summary>
        /// Adds a clone rather than the dragged item, so the caller can still remove the original
        /// from its source list.
        /// </summary>
        private void AddItemToListView(ListView targetListView, ListViewItem item, bool setParameter)
        {
            ListViewItem newItem = (ListViewItem)item.Clone();

            // Tiles in the condition lists show only the icon; the function name moves into the
            // tooltip unless a tooltip is already set.
            if (newItem.ToolTipText == String.Empty && newItem.Text != String.Empty)
            {
                newItem.ToolTipText = newItem.Text;
                newItem.Text = String.Empty;
            }

            targetListView.Items.Add(newItem);

            // False while rebuilding from parameters. True for user drops, where the bit is set
            // and the status icons and diagrams follow.
            if (setParameter)
            {
                this.SetFunctionParameter(newItem);
                this.UpdateFunctionStatus();
                this.UpdateGraphics(null, null);
            }
        }
        #endregion Listview: add/delete item

        #region Drag and Drop functions for ListViewItems
        /// <summary>
        /// Accepts only data placed by OnItemDrag under the "ListViewItemData" format, and only as
        /// a move.
        /// </summary>
        private void OnDragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("ListViewItemData"))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// Palette items are cloned so the palette keeps them. Items from a condition list are
        /// passed as they are, so the drop handlers can clear their bit and remove them.
        /// </summary>
        private void OnItemDrag(object sender, ItemDragEventArgs e)
        {
            ListView listView = (ListView)sender;

            if (listView != null)
            {
                bool isFromFunctions = listView == this.functionsListView;
                int count = listView.SelectedItems.Count;

                ListViewItem[] items = new ListViewItem[count];

                for (int i = 0; i < count; i++)
                {
                    if (isFromFunctions)
                    {
                        items[i] = (ListViewItem)listView.SelectedItems[i].Clone();
                    }
                    else
                    {
                        items[i] = listView.SelectedItems[i];
                    }
                }

                listView.DoDragDrop(new DataObject("ListViewItemData", items), DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Handles a drop on the activation or deactivation group box; the target list is the first
        /// ListView inside the box's first Panel.
        /// </summary>
        private void OnItemDragDropToTarget(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("ListViewItemData"))
            {
                ListView targetListView = null;

                LeGroupBox targetGroup = (LeGroupBox)sender;
                if (targetGroup != null)
                {
                    Panel innerPanel = targetGroup.Controls.OfType<Panel>().FirstOrDefault();
                    if (innerPanel != null)
                    {
                        targetListView = innerPanel.Controls.OfType<ListView>().FirstOrDefault();
                    }
                }
                else
                {
                    targetListView = (ListView)sender;
                }

                if (targetListView == null)
                {
                    return;
                }

                ListViewItem[] items = e.Data.GetData("ListViewItemData") as ListViewItem[];

                if (items != null)
                {
                    // All dragged items come from one list, so the first item's ListView stands
                    // for all of them. Dropping onto the same list does nothing. Palette clones
                    // have no ListView, so they never match.
                    if (targetListView == items[0].ListView)
                    {
                        return;
                    }

                    for (int i = 0; i < items.Length; i++)
                    {
                        bool alreadyExist = false;
                        ListViewItem item = items[i];

                        foreach (ListViewItem oldItem in targetListView.Items)
                        {
                            // Tag is typed object, so == compares references: a duplicate is found
                            // only when both items hold the same Tag instance.
                            if (oldItem.Tag == item.Tag)
                            {
                                alreadyExist = true;
                                break;
                            }
                        }

                        if (!alreadyExist)
                        {
                            this.AddItemToListView(targetListView, item, true);
                        }

                        // The source item is removed even when the target already held the
                        // function. Moving "good_read" from activation onto a deactivation list
                        // that has it clears the activation bit and leaves the function only in
                        // deactivation.
                        this.RemoveListViewItem(item);
                    }
                }
            }
        }

        /// <summary>
        /// Handles a drop on the control outside the two group boxes. Dragged items are removed,
        /// which clears their bits when they came from a condition list; palette clones are just
        /// dropped.
        /// </summary>
        private void OnItemDragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("ListViewItemData"))
            {
                ListViewItem[] items = e.Data.GetData("ListViewItemData") as ListViewItem[];

                if (items != null)
                {
                    for (int i = 0; i < items.Length; i++)
                    {
                        this.RemoveListViewItem(items[i]);
                    }
                }
            }
        }
        #endregion Drag and Drop functions

        #region Drawing
        /// <summary>
        /// Refresh repaints immediately, so both paint handlers run with the current control
        /// values.
        /// </summary>
        private void UpdateGraphics(object sender, EventArgs e)
        {
            this.staticCanvas.Refresh();
            this.graphCanvas.Refresh();
        }

        private void OnStaticCanvasPaint(object sender, PaintEventArgs e)
        {
            Brush reflexBrush = new SolidBrush(Color.FromArgb(255, 51, 51, 51));
            Pen reflexPen = new Pen(reflexBrush, 1);
            Pen reflexPenThick = new Pen(reflexBrush, 2);

            Graphics g = e.Graphics;

            // Linking halfway between the activation and deactivation lists - must be in canvas coordinates
            int signalY = (this.activationGroupBox.Top + this.activationListPanel.Bottom +
                            this.deactivationGroupBox.Top + this.deactivationListPanel.Top) / 2 - this.staticCanvas.Top;

            // With the designer layout, the activation list ends at 26 + 170 = 196 and the
            // deactivation list starts at 212 + 18 = 230, so signalY is 213 - 18 = 195. The
            // rectangles are, in order, the activation OR, the deactivation OR, the flip-flop and
            // the pulse frame.
            List<Rectangle> rectangles = this.InitStaticFrames(g, reflexPenThick, signalY);

            // Draw text or gate
            this.DrawTextOr(g, reflexBrush, rectangles[0]);
            this.DrawTextOr(g, reflexBrush, rectangles[1]);

            // Draw text flip flop gate
            this.DrawTextFlipFlop(g, reflexBrush, reflexPen, rectangles[2]);

            // Start positions for linking lines
            int width = rectangles[2].Left - rectangles[0].Right;

            // Link gate OR (1st) with flow control gate
            g.DrawLine(reflexPen, rectangles[0].Right, rectangles[0].Top + rectangles[0].Height / 2,
                                  rectangles[0].Right + width / 2, rectangles[0].Top + rectangles[0].Height / 2);
            // With designer values both OR frames end at x = 70 and the flip-flop starts at x =
            // 100, so width is 30 and the vertical jog sits at x = 85.
            g.DrawLine(reflexPen, rectangles[0].Right + width / 2, rectangles[0].Top + rectangles[0].Height / 2,
                                  rectangles[0].Right + width / 2, rectangles[2].Top + rectangles[2].Height / 4);
            // Enters the flip-flop at a quarter of its height, beside the S label drawn by
            // DrawTextFlipFlop.
            g.DrawLine(reflexPen, rectangles[0].Right + width / 2, rectangles[2].Top + rectangles[2].Height / 4,
                                  rectangles[2].Left, rectangles[2].Top + rectangles[2].Height / 4);

            // Link gate OR (2nd) with flow control gate           
            width = rectangles[2].Left - rectangles[1].Right;

            // width is recomputed for the second OR. It stays set afterwards and becomes the gap
            // before the output port.
            g.DrawLine(reflexPen, rectangles[1].Right, rectangles[1].Top + rectangles[1].Height / 2,
                                  rectangles[1].Right + width / 2, rectangles[1].Top + rectangles[1].Height / 2);
            g.DrawLine(reflexPen, rectangles[1].Right + width / 2, rectangles[1].Top + rectangles[1].Height / 2,
                                  rectangles[1].Right + width / 2, rectangles[2].Bottom - rectangles[2].Height / 4);

            // Enters at three quarters of the flip-flop height, beside the R label.
            g.DrawLine(reflexPen, rectangles[1].Right + width / 2, rectangles[2].Bottom - rectangles[2].Height / 4,
                                  rectangles[2].Left, rectangles[2].Bottom - rectangles[2].Height / 4);

            // Draw invert gate
            this.DrawInvert(g, reflexPen, rectangles[2], rectangles[3]);

            // Draw output port
            this.DrawOutputPort(g, reflexPen, rectangles[3], width);

            // Link gate OR and flip/flop with activate and deactivate condition
            this.LinkActivationSignals(g, reflexPen, rectangles[0]);
            // Runs after the OR frames are known, so the input lines end exactly at each gate's
            // left edge.
            this.LinkDeactivationSignals(g, reflexPen, rectangles[1]);

            reflexPenThick.Dispose();
            reflexPen.Dispose();
            reflexBrush.Dispose();
        }

        /// <summary>
        /// Draws and returns the four frames, and also repositions the pulse controls as a side
        /// effect of painting.
        /// </summary>
        private List<Rectangle> InitStaticFrames(Graphics g, Pen pen, int baseLine)
        {
            const int gapX = 30;
            const int gapY = 40;
            const int pulseGapX = 6;
            const int pulseGapY = 5;

            // heightLow is the top and heightHigh the height of the flip-flop and pulse frames,
            // centred on baseLine because the bottom is 2 * baseLine - heightLow. With baseLine
            // 195 and pulseDurationCtrl.Bottom 256, the top is 390 - 256 - 5 = 129, the height is
            // 132, and the frames span 129 to 261.
            int heightLow = 2 * baseLine - this.pulseDurationCtrl.Bottom - pulseGapY;
            int heightHigh = 2 * (baseLine - heightLow);

            // The OR frames line up with their list panels in canvas coordinates and are 40 px
            // wide. The flip-flop is at x = 2 * 30 + 40 = 100. The pulse frame is at x = 3 * 30 +
            // 2 * 40 = 170 and is 12 px wider than the graph canvas.
            List<Rectangle> rectangles = new List<Rectangle>() {
				new Rectangle(new Point(gapX, this.activationGroupBox.Top + this.activationListPanel.Top - this.staticCanvas.Top), new Size(gapY, this.activationListPanel.Height)),
				new Rectangle(new Point(gapX, this.deactivationGroupBox.Top + this.deactivationListPanel.Top - this.staticCanvas.Top), new Size(gapY, this.deactivationListPanel.Height)),
				new Rectangle(new Point(2 * gapX + gapY, heightLow), new Size(gapY, heightHigh)),
				new Rectangle(new Point(3 * gapX + 2 * gapY, heightLow), new Size(this.graphCanvas.Width + 2 * pulseGapX, heightHigh))
			};

            // Every static paint moves the graph canvas and the numeric controls inside the pulse
            // frame, overriding their designer positions. With designer values the canvas goes to
            // x = 176, the delay control to 182 and its label to 182 + 31 = 213.
            this.graphCanvas.Left = rectangles.Last().Left + pulseGapX;

            this.delayTimeCtrl.Left = this.graphCanvas.Left + pulseGapX;
            this.delayTimeLabel.Left = this.delayTimeCtrl.Left + this.delayTimeCtrl.EditCtrl.Left;

            this.pulseDurationCtrl.Left = this.graphCanvas.Right - this.pulseDurationCtrl.Width - pulseGapX;
            this.pulseDurationLabel.Left = this.pulseDurationCtrl.Left + this.pulseDurationCtrl.EditCtrl.Left;

            foreach (Rectangle rect in rectangles)
            {
                g.DrawRectangle(pen, rect);
            }

            return rectangles;
        }

        /// <summary>
        /// Centres the localised text horizontally and vertically in the gate frame.
        /// </summary>
        private void DrawTextOr(Graphics g, Brush brush, Rectangle rect)
        {
            String text = this.dataService.GetString("logical_or");
            Font font12 = new Font("Arial", 12);
            SizeF size = g.MeasureString(text, font12);

            g.DrawString(text, font12, brush, rect.Left + (rect.Width - size.Width) / 2, rect.Top + (rect.Height - size.Height) / 2);
        }

        /// <summary>
        /// S and R sit on the left edge at a quarter and three quarters of the height, matching the
        /// link lines; Q sits on the right edge at mid-height.
        /// </summary>
        private void DrawTextFlipFlop(Graphics g, Brush brush, Pen pen, Rectangle rect)
        {
            String text = "S";
            Font font12 = new Font("Arial", 12);
            SizeF size = g.MeasureString(text, font12);

            g.DrawString(text, font12, brush, rect.Left, rect.Top + rect.Height / 4 - size.Height / 2);

            text = "R";
            size = g.MeasureString(text, font12);

            g.DrawString(text, font12, brush, rect.Left, rect.Bottom - rect.Height / 4 - size.Height / 2);

            text = "Q";
            size = g.MeasureString(text, font12);
            g.DrawString(text, font12, brush, rect.Right - size.Width, rect.Top + rect.Height / 2 - size.Height / 2);

            // With inversion on, a bar is drawn across the top of the Q glyph.
            if (outputInvertCtrl.CheckBox.Checked)
            {
                g.DrawLine(pen, rect.Right - size.Width + 3, rect.Top + rect.Height / 2 - size.Height / 2,
                                rect.Right - 4, rect.Top + rect.Height / 2 - size.Height / 2);
            }
        }

        private void LinkActivationSignals(Graphics g, Pen pen, Rectangle gate)
        {
            // Draws one input line per item, capped at the rows that fit: 152 / 36 = 4. Row i's
            // line runs at the tile's vertical centre; for i = 0 that is 26 + 18 + 36 - 18 - 18 =
            // 44.
            for (int i = 0; i < Math.Min(this.activationListView.Height / this.activationListView.TileSize.Height, this.activationListView.Items.Count); i++)
            {
                int signalY = this.activationGroupBox.Top + this.activationListPanel.Top + (i + 1) * this.activationListView.TileSize.Height - this.activationListView.TileSize.Height / 2 - this.staticCanvas.Top;
                g.DrawLine(pen, 0, signalY, gate.Left, signalY);
            }
        }

        private void LinkDeactivationSignals(Graphics g, Pen pen, Rectangle gate)
        {
            // Same rule as the activation side; the 152 px list with 36 px tiles also caps at 4
            // lines.
            for (int i = 0; i < Math.Min(this.deactivationListView.Height / this.deactivationListView.TileSize.Height, this.deactivationListView.Items.Count); i++)
            {
                int signalY = this.deactivationGroupBox.Top + this.deactivationListPanel.Top + (i + 1) * this.deactivationListView.TileSize.Height - this.deactivationListView.TileSize.Height / 2 - this.staticCanvas.Top;
                g.DrawLine(pen, 0, signalY, gate.Left, signalY);
            }
        }

        /// <summary>
        /// With inversion on, a 10 px circle touches the flip-flop's right edge and the line to the
        /// pulse frame starts at its far side; otherwise the line starts at the flip-flop edge.
        /// </summary>
        private void DrawInvert(Graphics g, Pen pen, Rectangle flipFlop, Rectangle pulseDiagram)
        {
            Size invertSize = new Size(10, 10);

            int middle = flipFlop.Top + flipFlop.Height / 2;
            Rectangle invert = new Rectangle(flipFlop.Right, middle - invertSize.Height / 2, invertSize.Width, invertSize.Height);

            if (outputInvertCtrl.CheckBox.Checked)
            {
                g.DrawEllipse(pen, invert);
                g.DrawLine(pen, invert.Right, middle, pulseDiagram.Left, middle);
            }
            else
            {
                g.DrawLine(pen, invert.Left, middle, pulseDiagram.Left, middle);
            }
        }

        /// <summary>
        /// Draws a 20 px square placed defaultGap to the right of the pulse frame and centred on
        /// its mid-height (middle - 10 is half the square). Its four corners are cut by short
        /// diagonals, and a line joins it back to the frame.
        /// </summary>
        private void DrawOutputPort(Graphics g, Pen pen, Rectangle pulseDiagram, int defaultGap)
        {
            Size outportSize = new Size(20, 20);

            int middle = pulseDiagram.Top + pulseDiagram.Height / 2;

            Rectangle outport = new Rectangle(pulseDiagram.Right + defaultGap, middle - 10, outportSize.Width, outportSize.Height);

            g.DrawRectangle(pen, outport);
            g.DrawLine(pen, outport.Left, outport.Top + outport.Height / 4, outport.Left + outport.Width / 4, outport.Top);
            g.DrawLine(pen, outport.Right, outport.Top + outport.Height / 4, outport.Right - outport.Width / 4, outport.Top);
            g.DrawLine(pen, outport.Left, outport.Bottom - outport.Height / 4, outport.Left + outport.Width / 4, outport.Bottom);
            g.DrawLine(pen, outport.Right, outport.Bottom - outport.Height / 4, outport.Right - outport.Width / 4, outport.Bottom);
            g.DrawLine(pen, pulseDiagram.Right, middle, outport.Left, middle);
        }

        private void OnGraphCanvasPaint(object sender, PaintEventArgs e)
        {
            // Starts one pixel right of the vertical axis. The delay advances the position so the
            // pulse begins where the delay ends, and the axes are drawn last, over the traces.
            var currentX = (float)this.graphBasePoint.X + 1;

            this.DrawDelay(e.Graphics, ref currentX);
            this.DrawPulseDuration(e.Graphics, ref currentX);

            this.DrawGraphAxis(e.Graphics);
        }

        /// <summary>
        /// Returns a Y coordinate; inversion swaps the levels. With base Y 60 and amplitude 35,
        /// high is 24 when not inverted and 59 when inverted.
        /// </summary>
        private int HighLevel()
        {
            if (outputInvertCtrl.CheckBox.Checked)
            {
                return this.graphBasePoint.Y - 1;
            }
            else
            {
                return this.graphBasePoint.Y - 1 - this.pulseAmplitude;
            }
        }

        /// <summary>
        /// Mirror of HighLevel: 59 when not inverted and 24 when inverted, for the same base and
        /// amplitude.
        /// </summary>
        private int LowLevel()
        {
            if (outputInvertCtrl.CheckBox.Checked)
            {
                return this.graphBasePoint.Y - 1 - this.pulseAmplitude;
            }
            else
            {
                return this.graphBasePoint.Y - 1;
            }
        }

        private void DrawDelay(Graphics g, ref float offsetX)
        {
            // Scales the delay to at most 100 px: 100 * 13000 / 65000 = 20 px. A zero delay draws
            // nothing and leaves offsetX unchanged. Otherwise 5 px are added, so even a tiny delay
            // shows, and offsetX moves one pixel past the segment.
            float delay = (float)(100 * delayTimeCtrl.EditCtrl.Value) / 65000;
            if (delay == 0)
            {
                return;
            }

            Brush pulseBrush = new SolidBrush(Color.DeepSkyBlue);
            Pen pulsePen = new Pen(pulseBrush, 1);

            int lowLevel = this.LowLevel();
            int highLevel = this.HighLevel();

            delay += 5;

            g.DrawLine(pulsePen, offsetX, lowLevel, offsetX, highLevel);
            g.DrawLine(pulsePen, offsetX, highLevel, offsetX + delay, highLevel);

            // A gapOffset of 5 places this link's horizontal leg 5 px below the pulse-duration
            // link, so the two do not overlap.
            this.DrawPulseParameterLink(g, pulsePen, this.delayTimeCtrl, (int)(offsetX + delay), 5);

            offsetX += delay + 1;

            pulseBrush.Dispose();
            pulsePen.Dispose();
        }

        private void DrawPulseDuration(Graphics g, ref float offsetX)
        {
            // Uses the same 100 px scale as the delay. The green trace first runs along the low
            // level from the axis to offsetX and steps up there.
            float pulseDuration = (float)(100 * pulseDurationCtrl.EditCtrl.Value) / 65000; // pixel

            Brush pulseBrush = new SolidBrush(Color.Green);
            Pen pulsePen = new Pen(pulseBrush, 2);

            int lowLevel = this.LowLevel();
            int highLevel = this.HighLevel();

            g.DrawLine(pulsePen, this.graphBasePoint.X, lowLevel, offsetX, lowLevel);
            g.DrawLine(pulsePen, offsetX, lowLevel, offsetX, highLevel);

            // A zero duration is drawn as a level that stays high to the right edge, broken by two
            // tick marks, with no parameter link; offsetX then advances by a nominal 30 px.
            if (pulseDuration == 0)
            {
                pulseDuration = 30;
                g.DrawLine(pulsePen, offsetX, highLevel, offsetX + 60, highLevel);
                g.DrawLine(pulsePen, offsetX + 62, highLevel + 5, offsetX + 64, highLevel - 5);
                g.DrawLine(pulsePen, offsetX + 66, highLevel + 5, offsetX + 68, highLevel - 5);
                g.DrawLine(pulsePen, offsetX + 70, highLevel, this.graphCanvas.Width - 10, highLevel);
            }
            else
            {
                // A non-zero pulse gets 5 px added, falls back to the low level and continues to
                // 10 px before the canvas edge.
                pulseDuration += 5;
                g.DrawLine(pulsePen, offsetX, highLevel, offsetX + pulseDuration, highLevel);
                g.DrawLine(pulsePen, offsetX + pulseDuration, highLevel, offsetX + pulseDuration, lowLevel);
                g.DrawLine(pulsePen, offsetX + pulseDuration, lowLevel, this.graphCanvas.Width - 10, lowLevel);

                this.DrawPulseParameterLink(g, pulsePen, this.pulseDurationCtrl, (int)(offsetX + pulseDuration), 0);
            }

            offsetX += pulseDuration;

            pulseBrush.Dispose();
            pulsePen.Dispose();
        }

        /// <summary>
        /// Draws the vertical axis from the top to 5 px below the baseline, with an arrowhead at
        /// the top. Draws the horizontal axis from 5 px left of the vertical axis to 5 px before
        /// the right edge, with an arrowhead there.
        /// </summary>
        private void DrawGraphAxis(Graphics g)
        {
            Brush reflexBrush = new SolidBrush(Color.FromArgb(255, 51, 51, 51));
            Pen reflexPen = new Pen(reflexBrush, 1);

            g.DrawLine(reflexPen, this.graphBasePoint.X, 0, this.graphBasePoint.X, this.graphBasePoint.Y + 5);
            g.DrawLine(reflexPen, this.graphBasePoint.X, 0, this.graphBasePoint.X - 3, 5);
            g.DrawLine(reflexPen, this.graphBasePoint.X, 0, this.graphBasePoint.X + 3, 5);

            g.DrawLine(reflexPen, this.graphBasePoint.X - 5, this.graphBasePoint.Y, this.graphCanvas.Width - 5, this.graphBasePoint.Y);
            g.DrawLine(reflexPen, this.graphCanvas.Width - 5, this.graphBasePoint.Y, this.graphCanvas.Width - 10, this.graphBasePoint.Y - 3);
            g.DrawLine(reflexPen, this.graphCanvas.Width - 5, this.graphBasePoint.Y, this.graphCanvas.Width - 10, this.graphBasePoint.Y + 3);

            reflexPen.Dispose();
            reflexBrush.Dispose();
        }

        /// <summary>
        /// Draws an elbow from the numeric control's horizontal centre, up from the canvas bottom,
        /// across to posX and up to 2 px below the baseline, ending in an arrowhead. The pen width
        /// is set to 1 on the caller's pen.
        /// </summary>
        private void DrawPulseParameterLink(Graphics g, Pen pen, NumericParamCtrl paramCtrl, int posX, int gapOffset)
        {
            pen.Width = 1;

            int finalOffsetY = 10 + gapOffset;
            int triangleAmplitude = 5;
            int triangleHeight = 3;

            Point connector = new Point(posX, this.graphBasePoint.Y + 2);
            // paramCtrl and graphCanvas are both children of the static canvas, so the difference
            // of their Left values is the control's offset inside the graph canvas.
            Point arrow = new Point(paramCtrl.Left - this.graphCanvas.Left + paramCtrl.Width / 2, this.graphCanvas.Height);

            g.DrawLine(pen, arrow.X, arrow.Y, arrow.X, connector.Y + finalOffsetY);
            g.DrawLine(pen, arrow.X, connector.Y + finalOffsetY, connector.X, connector.Y + finalOffsetY);
            g.DrawLine(pen, connector.X, connector.Y + finalOffsetY, connector.X, connector.Y);

            g.DrawLine(pen, connector.X, connector.Y, connector.X - triangleHeight, connector.Y + triangleAmplitude);
            g.DrawLine(pen, connector.X, connector.Y, connector.X + triangleHeight, connector.Y + triangleAmplitude);
        }
        #endregion Drawing

        #region Component Designer generated code
        /// <summary>
        /// Sets up the designer layout. The twelve palette items carry their function keys in Tag
        /// and their image index as the second constructor argument. Both condition lists share the
        /// palette's image list. The numeric editors step by 1000 up to 65000, the same 65000 the
        /// pulse drawing scales against.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IOSwitchCtrl));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("On Stop Decoding", 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("On Start Decoding", 1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Positive Reference Code Compare", 2);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("Negative Reference Code Compare", 3);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("Good Read", 4);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("No Read", 5);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("Reflector On Recognition", 10);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("Reflector Off Recognition", 11);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("Good Label Quality", 6);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("Bad Label Quality", 7);
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("Barcode label detected", 8);
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem("No barcode label detected", 9);
            this.switchingOutputGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.deactivationGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.deactivationListPanel = new System.Windows.Forms.Panel();
            this.deactivationStatusPicture = new Ixmerix.UIControlLibrary.ParamStatusPicture();
            this.deactivationListView = new System.Windows.Forms.ListView();
            this.functionImages = new System.Windows.Forms.ImageList(this.components);
            this.activationGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.activationListPanel = new System.Windows.Forms.Panel();
            this.activationStatusPicture = new Ixmerix.UIControlLibrary.ParamStatusPicture();
            this.activationListView = new System.Windows.Forms.ListView();
            this.outputInvertLabel = new System.Windows.Forms.Label();
            this.outputInvertCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.functionsGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.functionsListView = new System.Windows.Forms.ListView();
            this.staticCanvas = new System.Windows.Forms.Panel();
            this.delayTimeLabel = new System.Windows.Forms.Label();
            this.delayTimeCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.graphCanvas = new System.Windows.Forms.Panel();
            this.pulseDurationLabel = new System.Windows.Forms.Label();
            this.pulseDurationCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.deactivationMessage = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.activationMessage = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.switchingOutputMessagesGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.switchingOutputGroupBox.SuspendLayout();
            this.deactivationGroupBox.SuspendLayout();
            this.deactivationListPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deactivationStatusPicture)).BeginInit();
            this.activationGroupBox.SuspendLayout();
            this.activationListPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.activationStatusPicture)).BeginInit();
            this.functionsGroupBox.SuspendLayout();
            this.staticCanvas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayTimeCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pulseDurationCtrl.EditCtrl)).BeginInit();
            this.switchingOutputMessagesGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // switchingOutputGroupBox
            // 
            this.switchingOutputGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.switchingOutputGroupBox.Controls.Add(this.deactivationGroupBox);
            this.switchingOutputGroupBox.Controls.Add(this.activationGroupBox);
            this.switchingOutputGroupBox.Controls.Add(this.outputInvertLabel);
            this.switchingOutputGroupBox.Controls.Add(this.outputInvertCtrl);
            this.switchingOutputGroupBox.Controls.Add(this.functionsGroupBox);
            this.switchingOutputGroupBox.Controls.Add(this.staticCanvas);
            this.switchingOutputGroupBox.Location = new System.Drawing.Point(10, 10);
            this.switchingOutputGroupBox.Name = "switchingOutputGroupBox";
            this.switchingOutputGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.switchingOutputGroupBox.Size = new System.Drawing.Size(883, 393);
            this.switchingOutputGroupBox.TabIndex = 0;
            this.switchingOutputGroupBox.Text = "switchingOutputGroupBox";
            // 
            // deactivationGroupBox
            // 
            this.deactivationGroupBox.AllowDrop = true;
            this.deactivationGroupBox.Controls.Add(this.deactivationListPanel);
            this.deactivationGroupBox.Location = new System.Drawing.Point(220, 212);
            this.deactivationGroupBox.Name = "deactivationGroupBox";
            this.deactivationGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.deactivationGroupBox.Size = new System.Drawing.Size(98, 172);
            this.deactivationGroupBox.TabIndex = 9;
            this.deactivationGroupBox.Text = "leGroupBox1";
            this.deactivationGroupBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnItemDragDropToTarget);
            this.deactivationGroupBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            // 
            // deactivationListPanel
            // 
            this.deactivationListPanel.BackColor = System.Drawing.Color.White;
            this.deactivationListPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.deactivationListPanel.Controls.Add(this.deactivationStatusPicture);
            this.deactivationListPanel.Controls.Add(this.deactivationListView);
            this.deactivationListPanel.Location = new System.Drawing.Point(2, 18);
            this.deactivationListPanel.Name = "deactivationListPanel";
            this.deactivationListPanel.Size = new System.Drawing.Size(94, 152);
            this.deactivationListPanel.TabIndex = 8;
            // 
            // deactivationStatusPicture
            // 
            this.deactivationStatusPicture.BackColor = System.Drawing.Color.Transparent;
            this.deactivationStatusPicture.DifferntFromDefault = false;
            this.deactivationStatusPicture.DynamicValue = false;
            this.deactivationStatusPicture.Image = null;
            this.deactivationStatusPicture.InsecureValue = false;
            this.deactivationStatusPicture.InvalidModified = false;
            this.deactivationStatusPicture.Location = new System.Drawing.Point(2, 64);
            this.deactivationStatusPicture.Modified = false;
            this.deactivationStatusPicture.Name = "deactivationStatusPicture";
            this.deactivationStatusPicture.Size = new System.Drawing.Size(24, 24);
            this.deactivationStatusPicture.State = default(Ixmerix.UIControlLibrary.eParamState);
            this.deactivationStatusPicture.TabIndex = 2;
            this.deactivationStatusPicture.TabStop = false;
            this.deactivationStatusPicture.Unconfirmed = false;
            // 
            // deactivationListView
            // 
            this.deactivationListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.deactivationListView.HideSelection = false;
            this.deactivationListView.LargeImageList = this.functionImages;
            this.deactivationListView.Location = new System.Drawing.Point(39, 0);
            this.deactivationListView.Name = "deactivationListView";
            this.deactivationListView.ShowItemToolTips = true;
            this.deactivationListView.Size = new System.Drawing.Size(55, 152);
            this.deactivationListView.TabIndex = 1;
            this.deactivationListView.Tag = "deactivation";
            this.deactivationListView.TileSize = new System.Drawing.Size(38, 36);
            this.deactivationListView.UseCompatibleStateImageBehavior = false;
            this.deactivationListView.View = System.Windows.Forms.View.Tile;
            this.deactivationListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnItemDrag);
            // 
            // functionImages
            // 
            this.functionImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("functionImages.ImageStream")));
            this.functionImages.TransparentColor = System.Drawing.Color.Transparent;
            this.functionImages.Images.SetKeyName(0, "OnStopDecoding.png");
            this.functionImages.Images.SetKeyName(1, "OnStartDecoding.png");
            this.functionImages.Images.SetKeyName(2, "PosRefCodeCompare.png");
            this.functionImages.Images.SetKeyName(3, "NegRefCodeCompare.png");
            this.functionImages.Images.SetKeyName(4, "GoodRead.png");
            this.functionImages.Images.SetKeyName(5, "NoRead.png");
            this.functionImages.Images.SetKeyName(6, "GoodQuality.png");
            this.functionImages.Images.SetKeyName(7, "BadQuality.png");
            this.functionImages.Images.SetKeyName(8, "LabelInBean.png");
            this.functionImages.Images.SetKeyName(9, "NoLabelInBean.png");
            this.functionImages.Images.SetKeyName(10, "autoreflact_on.png");
            this.functionImages.Images.SetKeyName(11, "autoreflact_off.png");
            // 
            // activationGroupBox
            // 
            this.activationGroupBox.AllowDrop = true;
            this.activationGroupBox.Controls.Add(this.activationListPanel);
            this.activationGroupBox.Location = new System.Drawing.Point(220, 26);
            this.activationGroupBox.Name = "activationGroupBox";
            this.activationGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.activationGroupBox.Size = new System.Drawing.Size(98, 172);
            this.activationGroupBox.TabIndex = 7;
            this.activationGroupBox.Text = "leGroupBox1";
            this.activationGroupBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnItemDragDropToTarget);
            this.activationGroupBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            // 
            // activationListPanel
            // 
            this.activationListPanel.BackColor = System.Drawing.Color.White;
            this.activationListPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.activationListPanel.Controls.Add(this.activationStatusPicture);
            this.activationListPanel.Controls.Add(this.activationListView);
            this.activationListPanel.Location = new System.Drawing.Point(2, 18);
            this.activationListPanel.Name = "activationListPanel";
            this.activationListPanel.Size = new System.Drawing.Size(94, 152);
            this.activationListPanel.TabIndex = 6;
            // 
            // activationStatusPicture
            // 
            this.activationStatusPicture.BackColor = System.Drawing.Color.Transparent;
            this.activationStatusPicture.DifferntFromDefault = false;
            this.activationStatusPicture.DynamicValue = false;
            this.activationStatusPicture.Image = null;
            this.activationStatusPicture.InsecureValue = false;
            this.activationStatusPicture.InvalidModified = false;
            this.activationStatusPicture.Location = new System.Drawing.Point(2, 64);
            this.activationStatusPicture.Modified = false;
            this.activationStatusPicture.Name = "activationStatusPicture";
            this.activationStatusPicture.Size = new System.Drawing.Size(24, 24);
            this.activationStatusPicture.State = default(Ixmerix.UIControlLibrary.eParamState);
            this.activationStatusPicture.TabIndex = 2;
            this.activationStatusPicture.TabStop = false;
            this.activationStatusPicture.Unconfirmed = false;
            // 
            // activationListView
            // 
            this.activationListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.activationListView.HideSelection = false;
            this.activationListView.LargeImageList = this.functionImages;
            this.activationListView.Location = new System.Drawing.Point(39, 0);
            this.activationListView.Name = "activationListView";
            this.activationListView.ShowItemToolTips = true;
            this.activationListView.Size = new System.Drawing.Size(55, 152);
            this.activationListView.TabIndex = 1;
            this.activationListView.Tag = "activation";
            this.activationListView.TileSize = new System.Drawing.Size(42, 36);
            this.activationListView.UseCompatibleStateImageBehavior = false;
            this.activationListView.View = System.Windows.Forms.View.Tile;
            this.activationListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnItemDrag);
            // 
            // outputInvertLabel
            // 
            this.outputInvertLabel.AutoSize = true;
            this.outputInvertLabel.Location = new System.Drawing.Point(463, 122);
            this.outputInvertLabel.Name = "outputInvertLabel";
            this.outputInvertLabel.Size = new System.Drawing.Size(40, 16);
            this.outputInvertLabel.TabIndex = 5;
            this.outputInvertLabel.Text = "Invert";
            // 
            // outputInvertCtrl
            // 
            this.outputInvertCtrl.AutoSize = true;
            this.outputInvertCtrl.BackColor = System.Drawing.Color.Transparent;
            this.outputInvertCtrl.Location = new System.Drawing.Point(412, 116);
            this.outputInvertCtrl.Name = "outputInvertCtrl";
            this.outputInvertCtrl.Size = new System.Drawing.Size(51, 24);
            this.outputInvertCtrl.TabIndex = 4;
            // 
            // functionsGroupBox
            // 
            this.functionsGroupBox.Controls.Add(this.functionsListView);
            this.functionsGroupBox.Location = new System.Drawing.Point(12, 41);
            this.functionsGroupBox.Name = "functionsGroupBox";
            this.functionsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.functionsGroupBox.Size = new System.Drawing.Size(188, 328);
            this.functionsGroupBox.TabIndex = 2;
            this.functionsGroupBox.Text = "functionsGroupBox";
            // 
            // functionsListView
            // 
            this.functionsListView.Cursor = System.Windows.Forms.Cursors.Default;
            this.functionsListView.HideSelection = false;
            listViewItem1.Tag = "stop_decoding";
            listViewItem2.Tag = "start_decoding";
            listViewItem3.Tag = "pos_ref_code_1";
            listViewItem4.Tag = "neg_ref_code_1";
            listViewItem5.Tag = "good_read";
            listViewItem6.Tag = "bad_read";
            listViewItem7.Tag = "reflector_on_recognition";
            listViewItem8.Tag = "reflector_off_recognition";
            listViewItem9.Tag = "good_auto_control";
            listViewItem10.Tag = "bad_auto_control";
            listViewItem11.Tag = "label_detected";
            listViewItem12.Tag = "no_label_detected";
            this.functionsListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12});
            this.functionsListView.LargeImageList = this.functionImages;
            this.functionsListView.Location = new System.Drawing.Point(2, 18);
            this.functionsListView.Name = "functionsListView";
            this.functionsListView.ShowItemToolTips = true;
            this.functionsListView.Size = new System.Drawing.Size(184, 308);
            this.functionsListView.TabIndex = 1;
            this.functionsListView.TileSize = new System.Drawing.Size(180, 30);
            this.functionsListView.UseCompatibleStateImageBehavior = false;
            this.functionsListView.View = System.Windows.Forms.View.Tile;
            this.functionsListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnItemDrag);
            // 
            // staticCanvas
            // 
            this.staticCanvas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.staticCanvas.Controls.Add(this.delayTimeLabel);
            this.staticCanvas.Controls.Add(this.delayTimeCtrl);
            this.staticCanvas.Controls.Add(this.graphCanvas);
            this.staticCanvas.Controls.Add(this.pulseDurationLabel);
            this.staticCanvas.Controls.Add(this.pulseDurationCtrl);
            this.staticCanvas.Location = new System.Drawing.Point(319, 18);
            this.staticCanvas.Name = "staticCanvas";
            this.staticCanvas.Size = new System.Drawing.Size(564, 366);
            this.staticCanvas.TabIndex = 1;
            this.staticCanvas.Paint += new System.Windows.Forms.PaintEventHandler(this.OnStaticCanvasPaint);
            // 
            // delayTimeLabel
            // 
            this.delayTimeLabel.AutoSize = true;
            this.delayTimeLabel.Location = new System.Drawing.Point(201, 266);
            this.delayTimeLabel.Name = "delayTimeLabel";
            this.delayTimeLabel.Size = new System.Drawing.Size(73, 16);
            this.delayTimeLabel.TabIndex = 18;
            this.delayTimeLabel.Text = "delayTime";
            // 
            // delayTimeCtrl
            // 
            this.delayTimeCtrl.AutoSize = true;
            this.delayTimeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.delayTimeCtrl.BindHelpToControl = true;
            this.delayTimeCtrl.EditCtrl.AutoSelect = true;
            this.delayTimeCtrl.EditCtrl.AutoSize = true;
            this.delayTimeCtrl.EditCtrl.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.delayTimeCtrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
            this.delayTimeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.delayTimeCtrl.EditCtrl.Maximum = new decimal(new int[] {
            65000,
            0,
            0,
            0});
            this.delayTimeCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.delayTimeCtrl.EditCtrl.Size = new System.Drawing.Size(59, 22);
            this.delayTimeCtrl.EditCtrl.TabIndex = 4;
            this.delayTimeCtrl.Location = new System.Drawing.Point(185, 232);
            this.delayTimeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.delayTimeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.delayTimeCtrl.Name = "delayTimeCtrl";
            this.delayTimeCtrl.ParamCtrlEnabled = true;
            this.delayTimeCtrl.ParamStatusLeft = 0;
            this.delayTimeCtrl.Size = new System.Drawing.Size(112, 24);
            this.delayTimeCtrl.TabIndex = 17;
            // 
            // graphCanvas
            // 
            this.graphCanvas.Location = new System.Drawing.Point(185, 144);
            this.graphCanvas.Name = "graphCanvas";
            this.graphCanvas.Size = new System.Drawing.Size(246, 85);
            this.graphCanvas.TabIndex = 23;
            this.graphCanvas.Paint += new System.Windows.Forms.PaintEventHandler(this.OnGraphCanvasPaint);
            // 
            // pulseDurationLabel
            // 
            this.pulseDurationLabel.AutoSize = true;
            this.pulseDurationLabel.Location = new System.Drawing.Point(325, 266);
            this.pulseDurationLabel.Name = "pulseDurationLabel";
            this.pulseDurationLabel.Size = new System.Drawing.Size(91, 16);
            this.pulseDurationLabel.TabIndex = 18;
            this.pulseDurationLabel.Text = "pulseDuration";
            // 
            // pulseDurationCtrl
            // 
            this.pulseDurationCtrl.AutoSize = true;
            this.pulseDurationCtrl.BackColor = System.Drawing.Color.Transparent;
            this.pulseDurationCtrl.BindHelpToControl = true;
            this.pulseDurationCtrl.EditCtrl.AutoSelect = true;
            this.pulseDurationCtrl.EditCtrl.AutoSize = true;
            this.pulseDurationCtrl.EditCtrl.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.pulseDurationCtrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
            this.pulseDurationCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.pulseDurationCtrl.EditCtrl.Maximum = new decimal(new int[] {
            65000,
            0,
            0,
            0});
            this.pulseDurationCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.pulseDurationCtrl.EditCtrl.Size = new System.Drawing.Size(59, 22);
            this.pulseDurationCtrl.EditCtrl.TabIndex = 4;
            this.pulseDurationCtrl.Location = new System.Drawing.Point(309, 232);
            this.pulseDurationCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.pulseDurationCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.pulseDurationCtrl.Name = "pulseDurationCtrl";
            this.pulseDurationCtrl.ParamCtrlEnabled = true;
            this.pulseDurationCtrl.ParamStatusLeft = 0;
            this.pulseDurationCtrl.Size = new System.Drawing.Size(112, 24);
            this.pulseDurationCtrl.TabIndex = 17;
            // 
            // deactivationMessage
            // 
            this.deactivationMessage.AutoSize = true;
            this.deactivationMessage.BackColor = System.Drawing.Color.Transparent;
            this.deactivationMessage.BindHelpToControl = true;
            this.deactivationMessage.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.deactivationMessage.EditCtrl.Name = "m_txtEditCtrl";
            this.deactivationMessage.EditCtrl.Size = new System.Drawing.Size(70, 22);
            this.deactivationMessage.EditCtrl.TabIndex = 4;
            this.deactivationMessage.Location = new System.Drawing.Point(14, 50);
            this.deactivationMessage.Margin = new System.Windows.Forms.Padding(0);
            this.deactivationMessage.MaxByteCnt = 4L;
            this.deactivationMessage.MinimumSize = new System.Drawing.Size(0, 24);
            this.deactivationMessage.Name = "deactivationMessage";
            this.deactivationMessage.ParamCtrlEnabled = true;
            this.deactivationMessage.ParamStatusLeft = 242;
            this.deactivationMessage.Size = new System.Drawing.Size(561, 27);
            this.deactivationMessage.TabIndex = 10;
            // 
            // activationMessage
            // 
            this.activationMessage.AutoSize = true;
            this.activationMessage.BackColor = System.Drawing.Color.Transparent;
            this.activationMessage.BindHelpToControl = true;
            this.activationMessage.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.activationMessage.EditCtrl.Name = "m_txtEditCtrl";
            this.activationMessage.EditCtrl.Size = new System.Drawing.Size(70, 22);
            this.activationMessage.EditCtrl.TabIndex = 4;
            this.activationMessage.Location = new System.Drawing.Point(14, 24);
            this.activationMessage.Margin = new System.Windows.Forms.Padding(0);
            this.activationMessage.MaxByteCnt = 4L;
            this.activationMessage.MinimumSize = new System.Drawing.Size(0, 24);
            this.activationMessage.Name = "activationMessage";
            this.activationMessage.ParamCtrlEnabled = true;
            this.activationMessage.ParamStatusLeft = 242;
            this.activationMessage.Size = new System.Drawing.Size(561, 27);
            this.activationMessage.TabIndex = 11;
            // 
            // switchingOutputMessagesGroupBox
            // 
            this.switchingOutputMessagesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.switchingOutputMessagesGroupBox.Controls.Add(this.deactivationMessage);
            this.switchingOutputMessagesGroupBox.Controls.Add(this.activationMessage);
            this.switchingOutputMessagesGroupBox.Location = new System.Drawing.Point(10, 409);
            this.switchingOutputMessagesGroupBox.Name = "switchingOutputMessagesGroupBox";
            this.switchingOutputMessagesGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.switchingOutputMessagesGroupBox.Size = new System.Drawing.Size(883, 81);
            this.switchingOutputMessagesGroupBox.TabIndex = 1;
            this.switchingOutputMessagesGroupBox.Text = "switchingOutputMessagesGroupBox";
            // 
            // IOSwitchCtrl
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(830, 330);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.switchingOutputMessagesGroupBox);
            this.Controls.Add(this.switchingOutputGroupBox);
            this.Name = "IOSwitchCtrl";
            this.Size = new System.Drawing.Size(903, 493);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnItemDragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            this.switchingOutputGroupBox.ResumeLayout(false);
            this.switchingOutputGroupBox.PerformLayout();
            this.deactivationGroupBox.ResumeLayout(false);
            this.deactivationListPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deactivationStatusPicture)).EndInit();
            this.activationGroupBox.ResumeLayout(false);
            this.activationListPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.activationStatusPicture)).EndInit();
            this.functionsGroupBox.ResumeLayout(false);
            this.staticCanvas.ResumeLayout(false);
            this.staticCanvas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayTimeCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pulseDurationCtrl.EditCtrl)).EndInit();
            this.switchingOutputMessagesGroupBox.ResumeLayout(false);
            this.switchingOutputMessagesGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code
    }
}
