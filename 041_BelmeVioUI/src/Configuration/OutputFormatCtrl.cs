/*
 * Provides a settings page for choosing what is written in the message header, label header and
 * label footer slots. The user picks a value for each slot from a split button's context menu, and
 * each choice sets the temporary value of a byte selection parameter from the parameter data
 * service. The constructor resolves services, groups the designer buttons into lists and binds the
 * controls. Attaching the page to a parent subscribes to save and value-change events and
 * refreshes everything. Each refresh redraws the token images, recomputes the button and group
 * status, and rebuilds a monitor strip that previews the output layout as a row of images.
 */
using Telnelin.Common.Data;
using Telnelin.FDT.DTMCommon;
using Telnelin.I18N;
using Telnelin.Services;
using Ixmerix.UIControlLibrary;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

using BelmeVio.Parameter.DataModel;

namespace BelmeVioUI.Configuration
{
    /// <summary>
    /// Settings page whose slot buttons, menus and monitor are all driven from parameters looked up
    /// by string ID in the data service.
    /// </summary>
    public class OutputFormatCtrl : Telnelin.UIControlLibrary.DtmAppContent
    {
        private readonly Lookup lookup;
        private readonly LeToolStrip toolStripService;
        private ToolStripItemList toolStripItems;
        private readonly CultureSwitcher cultureSwitcher;
        private ILog logger;
        private readonly EventClient eventClient;
        private DataStorage dataStorage;
        private readonly LeTreeView treeView;
        private readonly BelmeVio.Parameter.IParameterDataService dataService;
        /// <summary>
        /// Only NumericParamCtrl and CheckParamCtrl entries are refreshed by
        /// UpdateParameterControls; values of any other control type are skipped.
        /// </summary>
        private readonly Dictionary<string, Control> parameterControls;
        /// <summary>
        /// List position defines the slot number in each button's parameter ID and the
        /// left-to-right order in the monitor.
        /// </summary>
        private List<SplitButton> messageHeaderButtons;
        private List<SplitButton> labelHeaderButtons;
        private List<SplitButton> labelFooterButtons;
        /// <summary>
        /// Index order matters: entries 0 and 1 redraw message header menu images 1 and 2, and
        /// entries 2 and 3 redraw images 1 and 2 of the shared label header and footer menu.
        /// </summary>
        private List<ByteParameter> tokens;

        private System.ComponentModel.IContainer components;
        private LeGroupBox outputFormatGroupBox;
        private ContextMenuStrip messageHeaderMenu;
        private ToolStripMenuItem headerNoneOutput;
        private ToolStripMenuItem headerTokenMode1;
        private ToolStripMenuItem headerTokenMode2;
        private ToolStripMenuItem headerNoOfGoodReadLabel;
        private ToolStripMenuItem headerNoScansSinceStart;
        private ToolStripMenuItem headerNoActivations;
        private ToolStripMenuItem headerNoDecodeGates;
        private ImageList messageHeaderImages;
        private SplitButton messageHeaderMode1Button;
        private SplitButton messageHeaderMode2Button;
        private GroupBox messageHeaderGroupBox;
        private SplitButton messageHeaderMode4Button;
        private SplitButton messageHeaderMode3Button;
        private ParamStatusPicture messageHeaderStatusPicture;
        private GroupBox labelHeaderGroupBox;
        private ParamStatusPicture labelHeaderStatusPicture;
        private SplitButton labelHeaderMode6Button;
        private SplitButton labelHeaderMode5Button;
        private SplitButton labelHeaderMode4Button;
        private SplitButton labelHeaderMode3Button;
        private SplitButton labelHeaderMode2Button;
        private SplitButton labelHeaderMode1Button;
        private GroupBox labelFooterGroupBox;
        private ParamStatusPicture labelFooterStatusPicture;
        private SplitButton labelFooterMode6Button;
        private SplitButton labelFooterMode5Button;
        private SplitButton labelFooterMode4Button;
        private SplitButton labelFooterMode3Button;
        private SplitButton labelFooterMode2Button;
        private SplitButton labelFooterMode1Button;
        private ContextMenuStrip labelHeaderFooterMenu;
        private ImageList labelHeaderFooterImages;
        private ToolStripMenuItem labelNoneOutput;
        private ToolStripMenuItem labelTokenMode1;
        private ToolStripMenuItem labelTokenMode2;
        private ToolStripMenuItem labelCodeType;
        private ToolStripMenuItem labelNoOfDigits;
        private ToolStripMenuItem labelNoOfAllScans;
        private ToolStripMenuItem labelScanQuality;
        private ToolStripMenuItem labelDecodeTime;
        private SelectParamCtrl outputMessageModeCtrl;
        private TextParamCtrl outputNoReadStringCtrl;
        private Button outputPropertiesButton;
        private LeGroupBox outputFormatMonitorGroupBox;
        private Panel outputFormatMonitorPanel;
        private ImageList barcodeImageList;
        private ToolTip toolTip;

        public OutputFormatCtrl(Lookup lookup) : base(lookup)
        {
            this.lookup = lookup;

            this.parameterControls = new Dictionary<string, Control>();

            // Must run before InitializeAccessLists, which captures the designer-created buttons;
            // run earlier, the lists would hold nulls.
            this.InitializeComponent();

            if (this.lookup != null)
            {
                this.toolStripService = this.lookup.LookFor<LeToolStrip>();
                this.cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
                this.logger = this.lookup.LookFor<Telnelin.LogService.ILogService>().GetLogger(this.GetType().Name);
                this.eventClient = this.lookup.LookFor<EventClient>();
                this.dataStorage = this.lookup.LookFor<DataStorage>();
                this.treeView = this.lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
                this.dataService = this.lookup.LookFor<BelmeVio.Parameter.IParameterDataService>();
            }
 
            // The toolbar button, menu texts and group titles all read strings from dataService,
            // so these steps depend on the lookup having supplied it.
            InitializeToolBar();
            InitializeAccessLists();
            InitializeTokenList();
            InitializeContent();

            this.cultureSwitcher.ApplyLanguage(this);
        }

        /// <summary>
        /// Attaching adds this page's toolbar items, subscribes to events, clears modified flags
        /// and refreshes from the current parameter values. Detaching unsubscribes so that saves
        /// and value changes no longer update a page that is not shown.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (this.Parent != null)
            {
                if (this.toolStripItems != null)
                {
                    this.toolStripService.Items.AddRange(this.toolStripItems.ToArray());
                }

                this.eventClient.OnAfterSave += OnAfterSave;
                this.eventClient.OnParameterValueChanged += OnParmeterValueChanged;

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

        private void InitializeToolBar()
        {
            LeToolStripButton toolStripButton = null;

            // The capacity of 10 is only an initial size; one button is added.
            this.toolStripItems = new ToolStripItemList(10);

            toolStripButton = new LeToolStripButton();
            toolStripButton.ToolTipText = this.dataService.GetString("reset_to_factory_defaults");
            toolStripButton.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            toolStripButton.Click += new EventHandler(OnResetToFactoryDefaultButtonClick);
            this.toolStripItems.Add(toolStripButton);
        }

        /// <summary>
        /// Resets parameters through the data service, then redraws tokens, buttons and monitor
        /// from the new values.
        /// </summary>
        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            this.dataService.ResetToFactoryDefault();
            UpdateParameterControls();
        }

        /// <summary>
        /// Groups the designer buttons so the header, label header and label footer rows can be
        /// handled by the same loops.
        /// </summary>
        private void InitializeAccessLists()
        {
            this.messageHeaderButtons = new List<SplitButton>
            {
                this.messageHeaderMode1Button,
                this.messageHeaderMode2Button,
                this.messageHeaderMode3Button,
                this.messageHeaderMode4Button
            };

            this.labelHeaderButtons = new List<SplitButton>
            {
                this.labelHeaderMode1Button,
                this.labelHeaderMode2Button,
                this.labelHeaderMode3Button,
                this.labelHeaderMode4Button,
                this.labelHeaderMode5Button,
                this.labelHeaderMode6Button
            };

            this.labelFooterButtons = new List<SplitButton>
            {
                this.labelFooterMode1Button,
                this.labelFooterMode2Button,
                this.labelFooterMode3Button,
                this.labelFooterMode4Button,
                this.labelFooterMode5Button,
                this.labelFooterMode6Button
            };
        }

        private void InitializeTokenList()
        {
            this.tokens = new List<ByteParameter>
            {
                (ByteParameter)dataService.GetParameterById("frmoutput.formatter_characters.output_header_token1"),
                (ByteParameter)dataService.GetParameterById("frmoutput.formatter_characters.output_header_token2"),
                (ByteParameter)dataService.GetParameterById("frmoutput.formatter_characters.label_header_token1"),
                (ByteParameter)dataService.GetParameterById("frmoutput.formatter_characters.label_header_token2"),
            };
        }

        /// <summary>
        /// Sets each item's ImageIndex to its position, so menu item n shows image n;
        /// OnOutputModeMenu_ItemClicked later uses that index as the selection item index. With
        /// updateText true, the current text is treated as a string key and replaced by its
        /// translation, so refresh calls pass false to avoid translating already translated text.
        /// </summary>
        private void UpdateMenuItems(ContextMenuStrip menu, bool updateText)
        {
            int i = 0;
            foreach (ToolStripItem item in menu.Items)
            {
                if (updateText) item.Text = this.dataService.GetString(item.Text);
                item.ImageIndex = i;
                i++;
            }
        }

        /// <summary>
        /// Gives the four buttons the IDs title_header_1 to title_header_4 under
        /// frmoutput.title_header_modes. All of them share one menu and image list, and image 0 is
        /// the initial display.
        /// </summary>
        private void InitializeMessageHeader()
        {
            int i = 1;

            this.messageHeaderGroupBox.Text = this.dataService.GetString("output.title_header_modes");
            this.messageHeaderMenu.ItemClicked += OnOutputModeMenu_ItemClicked;
            this.messageHeaderMenu.ImageList = this.messageHeaderImages;
            UpdateMenuItems(this.messageHeaderMenu, true);

            foreach (SplitButton button in this.messageHeaderButtons)
            {
                button.ContextMenuStrip = this.messageHeaderMenu;
                button.ImageList = this.messageHeaderImages;
                button.ImageIndex = 0;
                button.ID = string.Format("frmoutput.title_header_modes.title_header_{0}", i);
                button.Tag = eParamState.none;
                i++;
            }
        }

        /// <summary>
        /// Label header and footer buttons share one menu and image list. The counter is reset so
        /// that footer IDs also run from footer_1 to footer_6, matching header_1 to header_6.
        /// </summary>
        private void InitializeLabelHeaderAndFooter()
        {
            int i = 1;

            this.labelHeaderGroupBox.Text = this.dataService.GetString("output.label_header_modes");
            this.labelFooterGroupBox.Text = this.dataService.GetString("output.label_footer_modes");
            this.labelHeaderFooterMenu.ItemClicked += OnOutputModeMenu_ItemClicked;
            this.labelHeaderFooterMenu.ImageList = this.labelHeaderFooterImages;
            UpdateMenuItems(this.labelHeaderFooterMenu, true);

            foreach (SplitButton button in this.labelHeaderButtons)
            {
                button.ContextMenuStrip = this.labelHeaderFooterMenu;
                button.ImageList = this.labelHeaderFooterImages;
                button.ImageIndex = 0;
                button.ID = string.Format("frmoutput.label_header_modes.header_{0}", i);
                button.Tag = eParamState.none;
                i++;
            }

            i = 1;
            foreach (SplitButton button in this.labelFooterButtons)
            {
                button.ContextMenuStrip = this.labelHeaderFooterMenu;
                button.ImageList = this.labelHeaderFooterImages;
                button.ImageIndex = 0;
                button.ID = string.Format("frmoutput.label_footer_modes.footer_{0}", i);
                button.Tag = eParamState.none;
                i++;
            }
        }

        /// <summary>
        /// Binds the message mode and no-read string controls to their parameter IDs. A message
        /// mode change rebuilds the monitor, because its row breaks depend on the selected index.
        /// </summary>
        private void InitializeContent()
        {
            this.outputFormatGroupBox.Text = this.dataService.GetString("output_format");

            InitializeMessageHeader();
            InitializeLabelHeaderAndFooter();

            this.outputMessageModeCtrl.Id = "frmoutput.formatter_modes.message_mode";
            this.outputMessageModeCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.outputMessageModeCtrl.Id);
            this.dataService.BindParamCtrl(this.outputMessageModeCtrl);
            this.outputMessageModeCtrl.EditCtrl.SelectedIndexChanged += OnMessageMode_Changed;

            this.outputNoReadStringCtrl.Id = "frmoutput.frm_no_read_string";
            this.outputNoReadStringCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.outputNoReadStringCtrl.Id);
            this.dataService.BindParamCtrl(this.outputNoReadStringCtrl);

            this.outputFormatMonitorGroupBox.Text = this.dataService.GetString("output_format_monitor_title");
        }

        /// <summary>
        /// After a save, clears every modified flag and then re-reads values, so each status
        /// reflects only the changes made since the save.
        /// </summary>
        private void OnAfterSave()
        {
            ResetAllVaildModifiedStates();
            UpdateParameterControls();
        }

        /// <summary>
        /// Clears only the Modified flag; DifferntFromDefault is left for the following refresh to
        /// recompute.
        /// </summary>
        private void ResetAllVaildModifiedStates()
        {
            this.messageHeaderStatusPicture.Modified = false;
            this.labelHeaderStatusPicture.Modified = false;
            this.labelFooterStatusPicture.Modified = false;
            this.outputMessageModeCtrl.ParamStatus.Modified = false;
            this.outputNoReadStringCtrl.ParamStatus.Modified = false;
        }

        private void OnParmeterValueChanged()
        {
            UpdateParameterControls();
        }

        /// <summary>
        /// Refreshes all displayed state from the parameters' temporary values, in order: bound
        /// controls, token images, menus, slot buttons (which also rebuild the monitor), and
        /// finally the two directly bound controls.
        /// </summary>
        private void UpdateParameterControls()
        {
            foreach (var control in this.parameterControls.Values)
            {
                var numericParamCtrl = control as NumericParamCtrl;
                if (numericParamCtrl != null)
                {
                    dataService.UpdateParamCtrl(numericParamCtrl);
                }
                var checkParamCtrl = control as CheckParamCtrl;
                if (checkParamCtrl != null)
                {
                    dataService.UpdateParamCtrl(checkParamCtrl);
                }
            }

            // Images 1 and 2 are replaced with a freshly drawn rendering of the token character.
            // Reassigning the ImageList and re-running UpdateMenuItems makes the menus show the
            // new bitmaps without retranslating their texts.
            this.messageHeaderImages.Images[1] = DrawTokenImage((char)this.tokens[0].TempValue, this.messageHeaderImages.Images[1]);
            this.messageHeaderImages.Images[2] = DrawTokenImage((char)this.tokens[1].TempValue, this.messageHeaderImages.Images[2]);
            this.messageHeaderMenu.ImageList = this.messageHeaderImages;
            UpdateMenuItems(this.messageHeaderMenu, false);

            this.labelHeaderFooterImages.Images[1] = DrawTokenImage((char)this.tokens[2].TempValue, this.labelHeaderFooterImages.Images[1]);
            this.labelHeaderFooterImages.Images[2] = DrawTokenImage((char)this.tokens[3].TempValue, this.labelHeaderFooterImages.Images[2]);
            this.labelHeaderFooterMenu.ImageList = this.labelHeaderFooterImages;
            UpdateMenuItems(this.labelHeaderFooterMenu, false);

            UpdateButtonSettings();

            dataService.UpdateParamCtrl(this.outputMessageModeCtrl);
            dataService.UpdateParamCtrl(this.outputNoReadStringCtrl);
        }

        /// <summary>
        /// Renders a token character as centred text on a transparent bitmap the size of the given
        /// image. Values below 33 use the name at that index in the table, such as 13 giving "CR"
        /// or 32 giving "SP". Other values are drawn as the character itself, so 44 gives ",".
        /// </summary>
        private Image DrawTokenImage(char tokenValue, Image image)
        {
            string[] tokenNames = {
                "NULL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL", "BS", "HT", "LF", "VT", "FF", "CR", "SO", "SI",
                "DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB", "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US", "SP"
            };

            var result = new Bitmap(image);
            // The copy is only used for its size, because the graphics object is cleared to
            // transparent before the text is drawn.
            var graphic = Graphics.FromImage(result);
            var font = new Font("Arial", 14);

            var text = string.Empty;
            if (tokenValue < tokenNames.Length)
            {
                text = tokenNames[tokenValue];
            }
            else
            {
                text = string.Format(CultureInfo.InvariantCulture, "{0}", tokenValue);
            }

            SizeF size = graphic.MeasureString(text, font);
            // Centres the text and clamps at 0 when it is wider or taller than the image. For
            // example, a 30-pixel-wide image with text 20 pixels wide gives x = (30 - 20) / 2 = 5.
            Point position = new Point((int)(Math.Max(0, image.Size.Width - size.Width) / 2), (int)(Math.Max(0, image.Size.Height - size.Height) / 2));

            graphic.Clear(Color.Transparent);
            graphic.SmoothingMode = SmoothingMode.HighQuality;
            graphic.DrawString(text, font, Brushes.Black, position, new StringFormat(StringFormatFlags.FitBlackBox));

            return result;
        }

        /// <summary>
        /// Requires a non-empty list. The status picture is found as the first ParamStatusPicture
        /// among the controls of the group box that holds the first button.
        /// </summary>
        private void UpdateButtonSettings(List<SplitButton> buttonList)
        {
            var commonImageList = buttonList[0].Parent.Controls.OfType<ParamStatusPicture>().FirstOrDefault();

            foreach (var button in buttonList)
            {
                UpdateParameterButton(button);
            }

            UpdateButtonState(buttonList, commonImageList);
        }

        private void UpdateButtonSettings()
        {
            UpdateButtonSettings(this.messageHeaderButtons);
            UpdateButtonSettings(this.labelHeaderButtons);
            UpdateButtonSettings(this.labelFooterButtons);
        }

        /// <summary>
        /// Resets both flags, then ORs in every button's Tag. The group shows Modified if any slot
        /// has an unsaved change, and DifferntFromDefault if any slot differs from its default.
        /// </summary>
        private void UpdateButtonState(List<SplitButton> buttonList, ParamStatusPicture statusPicture)
        {
            statusPicture.Modified = false;
            statusPicture.DifferntFromDefault = false;

            foreach (var button in buttonList)
            {
                statusPicture.Modified |= (eParamState.modified == (eParamState)button.Tag);
                statusPicture.DifferntFromDefault |= (eParamState.modified_differnt == (eParamState)button.Tag);
            }
        }

        /// <summary>
        /// Also rebuilds the monitor, so every single button update redraws the whole preview.
        /// </summary>
        private void UpdateButtonState()
        {
            UpdateButtonState(this.messageHeaderButtons, this.messageHeaderStatusPicture);
            UpdateButtonState(this.labelHeaderButtons, this.labelHeaderStatusPicture);
            UpdateButtonState(this.labelFooterButtons, this.labelFooterStatusPicture);
            UpdateFormatMonitor();
        }

        /// <summary>
        /// Both context menus are shared between many buttons, so the button that opened the menu
        /// is recovered from the menu's SourceControl. The chosen value is SelectionItems at the
        /// clicked item's position; for example, the third item (index 2) stores
        /// SelectionItems[2].Value. Only the temporary value is changed here. Each null or missing
        /// step returns without changing anything.
        /// </summary>
        private void OnOutputModeMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var menu = sender as ContextMenuStrip;
            if (menu == null) return;

            var button = ((Control.ControlAccessibleObject)menu.SourceControl.AccessibilityObject).Owner as SplitButton;
            if (button == null) return;

            var parameter = dataService.GetParameterById(button.ID);
            if (parameter == null) return;

            var item = e.ClickedItem;
            if (item == null) return;

            var imageValue = item.ImageIndex;
            if (imageValue == -1) return;

            var selection = parameter as ByteSelection;
            if (selection != null)
            {
                selection.TempValue = (byte)selection.SelectionItems[imageValue].Value;
            }

            UpdateParameterButton(button, parameter);
        }

        /// <summary>
        /// Looks up the slot's parameter by the button ID assigned during initialization.
        /// </summary>
        private void UpdateParameterButton(SplitButton button)
        {
            var parameter = dataService.GetParameterById(button.ID);
            UpdateParameterButton(button, parameter);
        }

        /// <summary>
        /// Shows the selected item as the button image and tooltip, then classifies the slot. It is
        /// modified when the temporary value differs from the current value, or modified_differnt
        /// when it matches the current value but differs from the default. Otherwise Tag is 0.
        /// Parameters that are not ByteSelection leave the button unchanged but still trigger the
        /// status and monitor refresh.
        /// </summary>
        private void UpdateParameterButton(SplitButton button, BaseParameter parameter)
        {
            var baseByteSelection = parameter as ByteSelection;
            if (baseByteSelection != null)
            {
                var value = baseByteSelection.TempValue;
                button.ImageIndex = baseByteSelection.TempValueItemIndex();
                this.toolTip.SetToolTip(button, baseByteSelection.TempValueItem().ToString());
                button.Tag = 0;
                if (value != baseByteSelection.CurrentValue)
                {
                    button.Tag = eParamState.modified;
                }
                else if (value != baseByteSelection.DefaultValue)
                {
                    button.Tag = eParamState.modified_differnt;
                }
            }

            UpdateButtonState();
        }

        /// <summary>
        /// Searches all tree levels for the node keyed "Config-Output-Properties" and selects it;
        /// if no node is found, nothing happens.
        /// </summary>
        private void OnOutputPropertiesButtonClick(object sender, EventArgs e)
        {
            var node = this.treeView.Nodes.Find("Config-Output-Properties", true).FirstOrDefault();
            if (node != null)
            {
                this.treeView.SelectedNode = node;
            }
        }

        /// <summary>
        /// Uses the button's current image, and as tooltip the menu item text at the same index,
        /// which is the translated label.
        /// </summary>
        private void AddMonitorImage(SplitButton button, int index, Size imageMargin, ref Point imagePosition)
        {
            AddMonitorImage(button.ImageList, index, button.ContextMenuStrip.Items[index].Text, imageMargin, ref imagePosition);
        }

        /// <summary>
        /// Places one picture at the current position and moves the position right by image width
        /// plus margin. With 30-pixel images and a 10-pixel margin, starting at x = 10, pictures
        /// land at 10, 50, 90 and so on.
        /// </summary>
        private void AddMonitorImage(ImageList imageList, int index, string toolTip, Size imageMargin, ref Point imagePosition)
        {
            var imageSize = imageList.ImageSize;
            var picture = new PictureBox();
            picture.Size = imageSize;
            picture.Location = imagePosition;
            picture.Image = imageList.Images[index];
            this.outputFormatMonitorPanel.Controls.Add(picture);
            this.toolTip.SetToolTip(picture, toolTip);
            imagePosition.X += imageSize.Width + imageMargin.Width;
        }

        private void UpdateFormatMonitor()
        {
            // Clear removes the pictures without disposing them, so they are copied out first and
            // disposed explicitly.
            var oldPictures = this.outputFormatMonitorPanel.Controls.Cast<Control>().ToList();
            this.outputFormatMonitorPanel.Controls.Clear();
            foreach (var oldPicture in oldPictures)
            {
                oldPicture.Dispose();
            }

            Size imageSize = new Size(30, 30);
            Size imageMargin = new Size(10, 10);
            Point imagePosition = new Point(imageMargin);

            // Falls back to one label if the labels_to_decode parameter cannot be read or cast.
            Int32 max_label_to_decode = 1;
            try
            {
                max_label_to_decode = ((ByteParameter)dataService.GetParameterById("decoder.property.labels_to_decode")).TempValue;
            }
            catch
            {
                max_label_to_decode = 1;
            }

            // Message header slots appear once at the start. Slots showing image 0 (the first menu
            // entry) are left out of the preview.
            foreach (var button in this.messageHeaderButtons)
            {
                int imageValue = button.ImageIndex;
                if (imageValue > 0)
                {
                    AddMonitorImage(button, imageValue, imageMargin, ref imagePosition);
                }
            }

            // Repeats label header, barcode and label footer once per label to decode. When the
            // message mode index is 0, each label starts a new row if something is already on the
            // current row. For example, with two labels both rows move down by 10 + 30 = 40
            // pixels, giving y = 50 and y = 90 after a header row at y = 10. Other modes keep
            // everything on one scrollable row.
            for (int number_of_label = 0; number_of_label < max_label_to_decode; number_of_label++)
            {
                if ((outputMessageModeCtrl.EditCtrl.SelectedIndex == 0) && (imagePosition.X > imageMargin.Width))
                {
                    imagePosition.X = imageMargin.Width;
                    imagePosition.Y += imageMargin.Height + imageSize.Height;
                }

                foreach (var button in this.labelHeaderButtons)
                {
                    int imageValue = button.ImageIndex;
                    if (imageValue > 0)
                    {
                        AddMonitorImage(button, imageValue, imageMargin, ref imagePosition);
                    }
                }

                AddMonitorImage(this.barcodeImageList, 0, "Barcode Label", imageMargin, ref imagePosition);

                foreach (var button in this.labelFooterButtons)
                {
                    int imageValue = button.ImageIndex;
                    if (imageValue > 0)
                    {
                        AddMonitorImage(button, imageValue, imageMargin, ref imagePosition);
                    }
                }
            }
        }

        private void OnMessageMode_Changed(object sender, EventArgs evArgs)
        {
            UpdateFormatMonitor();
        }

        /// <summary>
        /// The components container owns the menus, image lists and tooltip created in
        /// InitializeComponent, so disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The order of the menu items must match the order of the images in the
        /// matching image list, because UpdateMenuItems pairs them by position. Button IDs start as
        /// null until InitializeMessageHeader and InitializeLabelHeaderAndFooter assign them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputFormatCtrl));
            this.outputFormatGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.messageHeaderGroupBox = new System.Windows.Forms.GroupBox();
            this.messageHeaderMode4Button = new SplitButton();
            this.messageHeaderMode3Button = new SplitButton();
            this.messageHeaderStatusPicture = new Ixmerix.UIControlLibrary.ParamStatusPicture();
            this.messageHeaderMode1Button = new SplitButton();
            this.messageHeaderMode2Button = new SplitButton();
            this.outputMessageModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.outputNoReadStringCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.labelHeaderGroupBox = new System.Windows.Forms.GroupBox();
            this.labelHeaderStatusPicture = new Ixmerix.UIControlLibrary.ParamStatusPicture();
            this.labelHeaderMode6Button = new SplitButton();
            this.labelHeaderMode5Button = new SplitButton();
            this.labelHeaderMode4Button = new SplitButton();
            this.labelHeaderMode3Button = new SplitButton();
            this.labelHeaderMode2Button = new SplitButton();
            this.labelHeaderMode1Button = new SplitButton();
            this.outputPropertiesButton = new System.Windows.Forms.Button();
            this.labelFooterGroupBox = new System.Windows.Forms.GroupBox();
            this.labelFooterStatusPicture = new Ixmerix.UIControlLibrary.ParamStatusPicture();
            this.labelFooterMode6Button = new SplitButton();
            this.labelFooterMode5Button = new SplitButton();
            this.labelFooterMode4Button = new SplitButton();
            this.labelFooterMode3Button = new SplitButton();
            this.labelFooterMode2Button = new SplitButton();
            this.labelFooterMode1Button = new SplitButton();
            this.messageHeaderMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.headerNoneOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.headerTokenMode1 = new System.Windows.Forms.ToolStripMenuItem();
            this.headerTokenMode2 = new System.Windows.Forms.ToolStripMenuItem();
            this.headerNoOfGoodReadLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.headerNoScansSinceStart = new System.Windows.Forms.ToolStripMenuItem();
            this.headerNoActivations = new System.Windows.Forms.ToolStripMenuItem();
            this.headerNoDecodeGates = new System.Windows.Forms.ToolStripMenuItem();
            this.messageHeaderImages = new System.Windows.Forms.ImageList(this.components);
            this.labelHeaderFooterMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.labelNoneOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.labelTokenMode1 = new System.Windows.Forms.ToolStripMenuItem();
            this.labelTokenMode2 = new System.Windows.Forms.ToolStripMenuItem();
            this.labelCodeType = new System.Windows.Forms.ToolStripMenuItem();
            this.labelNoOfDigits = new System.Windows.Forms.ToolStripMenuItem();
            this.labelNoOfAllScans = new System.Windows.Forms.ToolStripMenuItem();
            this.labelScanQuality = new System.Windows.Forms.ToolStripMenuItem();
            this.labelDecodeTime = new System.Windows.Forms.ToolStripMenuItem();
            this.labelHeaderFooterImages = new System.Windows.Forms.ImageList(this.components);
            this.outputFormatMonitorGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.outputFormatMonitorPanel = new System.Windows.Forms.Panel();
            this.barcodeImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.outputFormatGroupBox.SuspendLayout();
            this.messageHeaderGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.messageHeaderStatusPicture)).BeginInit();
            this.labelHeaderGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelHeaderStatusPicture)).BeginInit();
            this.labelFooterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelFooterStatusPicture)).BeginInit();
            this.messageHeaderMenu.SuspendLayout();
            this.labelHeaderFooterMenu.SuspendLayout();
            this.outputFormatMonitorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // outputFormatGroupBox
            // 
            this.outputFormatGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputFormatGroupBox.Controls.Add(this.messageHeaderGroupBox);
            this.outputFormatGroupBox.Controls.Add(this.outputMessageModeCtrl);
            this.outputFormatGroupBox.Controls.Add(this.outputNoReadStringCtrl);
            this.outputFormatGroupBox.Controls.Add(this.labelHeaderGroupBox);
            this.outputFormatGroupBox.Controls.Add(this.outputPropertiesButton);
            this.outputFormatGroupBox.Controls.Add(this.labelFooterGroupBox);
            this.outputFormatGroupBox.Location = new System.Drawing.Point(10, 10);
            this.outputFormatGroupBox.Name = "outputFormatGroupBox";
            this.outputFormatGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.outputFormatGroupBox.Size = new System.Drawing.Size(680, 306);
            this.outputFormatGroupBox.TabIndex = 0;
            this.outputFormatGroupBox.Text = "outputFormatGroupBox";
            // 
            // messageHeaderGroupBox
            // 
            this.messageHeaderGroupBox.Controls.Add(this.messageHeaderMode4Button);
            this.messageHeaderGroupBox.Controls.Add(this.messageHeaderMode3Button);
            this.messageHeaderGroupBox.Controls.Add(this.messageHeaderStatusPicture);
            this.messageHeaderGroupBox.Controls.Add(this.messageHeaderMode1Button);
            this.messageHeaderGroupBox.Controls.Add(this.messageHeaderMode2Button);
            this.messageHeaderGroupBox.Location = new System.Drawing.Point(10, 22);
            this.messageHeaderGroupBox.Name = "messageHeaderGroupBox";
            this.messageHeaderGroupBox.Size = new System.Drawing.Size(485, 70);
            this.messageHeaderGroupBox.TabIndex = 5;
            this.messageHeaderGroupBox.TabStop = false;
            this.messageHeaderGroupBox.Text = "messageHeaderGroupBox";
            // 
            // messageHeaderMode4Button
            // 
            this.messageHeaderMode4Button.AutoSize = true;
            this.messageHeaderMode4Button.ID = null;
            this.messageHeaderMode4Button.Location = new System.Drawing.Point(274, 19);
            this.messageHeaderMode4Button.Name = "messageHeaderMode4Button";
            this.messageHeaderMode4Button.Size = new System.Drawing.Size(52, 42);
            this.messageHeaderMode4Button.TabIndex = 7;
            this.messageHeaderMode4Button.UseVisualStyleBackColor = true;
            // 
            // messageHeaderMode3Button
            // 
            this.messageHeaderMode3Button.AutoSize = true;
            this.messageHeaderMode3Button.ID = null;
            this.messageHeaderMode3Button.Location = new System.Drawing.Point(201, 19);
            this.messageHeaderMode3Button.Name = "messageHeaderMode3Button";
            this.messageHeaderMode3Button.Size = new System.Drawing.Size(52, 42);
            this.messageHeaderMode3Button.TabIndex = 6;
            this.messageHeaderMode3Button.UseVisualStyleBackColor = true;
            // 
            // messageHeaderStatusPicture
            // 
            this.messageHeaderStatusPicture.BackColor = System.Drawing.Color.Transparent;
            this.messageHeaderStatusPicture.DifferntFromDefault = false;
            this.messageHeaderStatusPicture.DynamicValue = false;
            this.messageHeaderStatusPicture.Image = null;
            this.messageHeaderStatusPicture.InsecureValue = false;
            this.messageHeaderStatusPicture.InvalidModified = false;
            this.messageHeaderStatusPicture.Location = new System.Drawing.Point(10, 28);
            this.messageHeaderStatusPicture.Modified = false;
            this.messageHeaderStatusPicture.Name = "messageHeaderStatusPicture";
            this.messageHeaderStatusPicture.Size = new System.Drawing.Size(24, 24);
            this.messageHeaderStatusPicture.State = Ixmerix.UIControlLibrary.eParamState.none;
            this.messageHeaderStatusPicture.TabIndex = 5;
            this.messageHeaderStatusPicture.TabStop = false;
            this.messageHeaderStatusPicture.Unconfirmed = false;
            // 
            // messageHeaderMode1Button
            // 
            this.messageHeaderMode1Button.AutoSize = true;
            this.messageHeaderMode1Button.ID = null;
            this.messageHeaderMode1Button.Location = new System.Drawing.Point(55, 19);
            this.messageHeaderMode1Button.Name = "messageHeaderMode1Button";
            this.messageHeaderMode1Button.Size = new System.Drawing.Size(52, 42);
            this.messageHeaderMode1Button.TabIndex = 3;
            this.messageHeaderMode1Button.UseVisualStyleBackColor = true;
            // 
            // messageHeaderMode2Button
            // 
            this.messageHeaderMode2Button.AutoSize = true;
            this.messageHeaderMode2Button.ID = null;
            this.messageHeaderMode2Button.Location = new System.Drawing.Point(128, 19);
            this.messageHeaderMode2Button.Name = "messageHeaderMode2Button";
            this.messageHeaderMode2Button.Size = new System.Drawing.Size(52, 42);
            this.messageHeaderMode2Button.TabIndex = 4;
            this.messageHeaderMode2Button.UseVisualStyleBackColor = true;
            // 
            // outputMessageModeCtrl
            // 
            this.outputMessageModeCtrl.AutoSize = true;
            this.outputMessageModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.outputMessageModeCtrl.BindHelpToControl = true;
            this.outputMessageModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputMessageModeCtrl.EditCtrl.FormattingEnabled = true;
            this.outputMessageModeCtrl.EditCtrl.Location = new System.Drawing.Point(173, 2);
            this.outputMessageModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.outputMessageModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.outputMessageModeCtrl.EditCtrl.Size = new System.Drawing.Size(210, 21);
            this.outputMessageModeCtrl.EditCtrl.TabIndex = 4;
            this.outputMessageModeCtrl.Location = new System.Drawing.Point(10, 250);
            this.outputMessageModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.outputMessageModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.outputMessageModeCtrl.Name = "outputMessageModeCtrl";
            this.outputMessageModeCtrl.ParamCtrlEnabled = true;
            this.outputMessageModeCtrl.ParamStatusLeft = 142;
            this.outputMessageModeCtrl.Size = new System.Drawing.Size(391, 24);
            this.outputMessageModeCtrl.TabIndex = 7;
            // 
            // outputNoReadStringCtrl
            // 
            this.outputNoReadStringCtrl.AutoSize = true;
            this.outputNoReadStringCtrl.BackColor = System.Drawing.Color.Transparent;
            this.outputNoReadStringCtrl.BindHelpToControl = true;
            this.outputNoReadStringCtrl.EditCtrl.Location = new System.Drawing.Point(173, 2);
            this.outputNoReadStringCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.outputNoReadStringCtrl.EditCtrl.Size = new System.Drawing.Size(210, 20);
            this.outputNoReadStringCtrl.EditCtrl.TabIndex = 4;
            this.outputNoReadStringCtrl.Location = new System.Drawing.Point(10, 274);
            this.outputNoReadStringCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.outputNoReadStringCtrl.MaxByteCnt = ((long)(2147483647));
            this.outputNoReadStringCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.outputNoReadStringCtrl.Name = "outputNoReadStringCtrl";
            this.outputNoReadStringCtrl.ParamCtrlEnabled = true;
            this.outputNoReadStringCtrl.ParamStatusLeft = 142;
            this.outputNoReadStringCtrl.Size = new System.Drawing.Size(391, 25);
            this.outputNoReadStringCtrl.TabIndex = 8;
            // 
            // labelHeaderGroupBox
            // 
            this.labelHeaderGroupBox.Controls.Add(this.labelHeaderStatusPicture);
            this.labelHeaderGroupBox.Controls.Add(this.labelHeaderMode6Button);
            this.labelHeaderGroupBox.Controls.Add(this.labelHeaderMode5Button);
            this.labelHeaderGroupBox.Controls.Add(this.labelHeaderMode4Button);
            this.labelHeaderGroupBox.Controls.Add(this.labelHeaderMode3Button);
            this.labelHeaderGroupBox.Controls.Add(this.labelHeaderMode2Button);
            this.labelHeaderGroupBox.Controls.Add(this.labelHeaderMode1Button);
            this.labelHeaderGroupBox.Location = new System.Drawing.Point(10, 98);
            this.labelHeaderGroupBox.Name = "labelHeaderGroupBox";
            this.labelHeaderGroupBox.Size = new System.Drawing.Size(485, 70);
            this.labelHeaderGroupBox.TabIndex = 6;
            this.labelHeaderGroupBox.TabStop = false;
            this.labelHeaderGroupBox.Text = "labelHeaderGroupBox";
            // 
            // labelHeaderStatusPicture
            // 
            this.labelHeaderStatusPicture.BackColor = System.Drawing.Color.Transparent;
            this.labelHeaderStatusPicture.DifferntFromDefault = false;
            this.labelHeaderStatusPicture.DynamicValue = false;
            this.labelHeaderStatusPicture.Image = null;
            this.labelHeaderStatusPicture.InsecureValue = false;
            this.labelHeaderStatusPicture.InvalidModified = false;
            this.labelHeaderStatusPicture.Location = new System.Drawing.Point(10, 28);
            this.labelHeaderStatusPicture.Modified = false;
            this.labelHeaderStatusPicture.Name = "labelHeaderStatusPicture";
            this.labelHeaderStatusPicture.Size = new System.Drawing.Size(24, 24);
            this.labelHeaderStatusPicture.State = Ixmerix.UIControlLibrary.eParamState.none;
            this.labelHeaderStatusPicture.TabIndex = 5;
            this.labelHeaderStatusPicture.TabStop = false;
            this.labelHeaderStatusPicture.Unconfirmed = false;
            // 
            // labelHeaderMode6Button
            // 
            this.labelHeaderMode6Button.AutoSize = true;
            this.labelHeaderMode6Button.ID = null;
            this.labelHeaderMode6Button.Location = new System.Drawing.Point(420, 19);
            this.labelHeaderMode6Button.Name = "labelHeaderMode6Button";
            this.labelHeaderMode6Button.Size = new System.Drawing.Size(52, 42);
            this.labelHeaderMode6Button.TabIndex = 3;
            this.labelHeaderMode6Button.UseVisualStyleBackColor = true;
            // 
            // labelHeaderMode5Button
            // 
            this.labelHeaderMode5Button.AutoSize = true;
            this.labelHeaderMode5Button.ID = null;
            this.labelHeaderMode5Button.Location = new System.Drawing.Point(347, 19);
            this.labelHeaderMode5Button.Name = "labelHeaderMode5Button";
            this.labelHeaderMode5Button.Size = new System.Drawing.Size(52, 42);
            this.labelHeaderMode5Button.TabIndex = 3;
            this.labelHeaderMode5Button.UseVisualStyleBackColor = true;
            // 
            // labelHeaderMode4Button
            // 
            this.labelHeaderMode4Button.AutoSize = true;
            this.labelHeaderMode4Button.ID = null;
            this.labelHeaderMode4Button.Location = new System.Drawing.Point(274, 19);
            this.labelHeaderMode4Button.Name = "labelHeaderMode4Button";
            this.labelHeaderMode4Button.Size = new System.Drawing.Size(52, 42);
            this.labelHeaderMode4Button.TabIndex = 3;
            this.labelHeaderMode4Button.UseVisualStyleBackColor = true;
            // 
            // labelHeaderMode3Button
            // 
            this.labelHeaderMode3Button.AutoSize = true;
            this.labelHeaderMode3Button.ID = null;
            this.labelHeaderMode3Button.Location = new System.Drawing.Point(201, 19);
            this.labelHeaderMode3Button.Name = "labelHeaderMode3Button";
            this.labelHeaderMode3Button.Size = new System.Drawing.Size(52, 42);
            this.labelHeaderMode3Button.TabIndex = 3;
            this.labelHeaderMode3Button.UseVisualStyleBackColor = true;
            // 
            // labelHeaderMode2Button
            // 
            this.labelHeaderMode2Button.AutoSize = true;
            this.labelHeaderMode2Button.ID = null;
            this.labelHeaderMode2Button.Location = new System.Drawing.Point(128, 19);
            this.labelHeaderMode2Button.Name = "labelHeaderMode2Button";
            this.labelHeaderMode2Button.Size = new System.Drawing.Size(52, 42);
            this.labelHeaderMode2Button.TabIndex = 3;
            this.labelHeaderMode2Button.UseVisualStyleBackColor = true;
            // 
            // labelHeaderMode1Button
            // 
            this.labelHeaderMode1Button.AutoSize = true;
            this.labelHeaderMode1Button.ID = null;
            this.labelHeaderMode1Button.Location = new System.Drawing.Point(55, 19);
            this.labelHeaderMode1Button.Name = "labelHeaderMode1Button";
            this.labelHeaderMode1Button.Size = new System.Drawing.Size(52, 42);
            this.labelHeaderMode1Button.TabIndex = 3;
            this.labelHeaderMode1Button.UseVisualStyleBackColor = true;
            // 
            // outputPropertiesButton
            // 
            this.outputPropertiesButton.Location = new System.Drawing.Point(407, 251);
            this.outputPropertiesButton.Name = "outputPropertiesButton";
            this.outputPropertiesButton.Size = new System.Drawing.Size(88, 23);
            this.outputPropertiesButton.TabIndex = 9;
            this.outputPropertiesButton.Text = "Properties...";
            this.outputPropertiesButton.UseVisualStyleBackColor = true;
            this.outputPropertiesButton.Click += new System.EventHandler(this.OnOutputPropertiesButtonClick);
            // 
            // labelFooterGroupBox
            // 
            this.labelFooterGroupBox.Controls.Add(this.labelFooterStatusPicture);
            this.labelFooterGroupBox.Controls.Add(this.labelFooterMode6Button);
            this.labelFooterGroupBox.Controls.Add(this.labelFooterMode5Button);
            this.labelFooterGroupBox.Controls.Add(this.labelFooterMode4Button);
            this.labelFooterGroupBox.Controls.Add(this.labelFooterMode3Button);
            this.labelFooterGroupBox.Controls.Add(this.labelFooterMode2Button);
            this.labelFooterGroupBox.Controls.Add(this.labelFooterMode1Button);
            this.labelFooterGroupBox.Location = new System.Drawing.Point(10, 174);
            this.labelFooterGroupBox.Name = "labelFooterGroupBox";
            this.labelFooterGroupBox.Size = new System.Drawing.Size(485, 70);
            this.labelFooterGroupBox.TabIndex = 6;
            this.labelFooterGroupBox.TabStop = false;
            this.labelFooterGroupBox.Text = "labelFooterGroupBox";
            // 
            // labelFooterStatusPicture
            // 
            this.labelFooterStatusPicture.BackColor = System.Drawing.Color.Transparent;
            this.labelFooterStatusPicture.DifferntFromDefault = false;
            this.labelFooterStatusPicture.DynamicValue = false;
            this.labelFooterStatusPicture.Image = null;
            this.labelFooterStatusPicture.InsecureValue = false;
            this.labelFooterStatusPicture.InvalidModified = false;
            this.labelFooterStatusPicture.Location = new System.Drawing.Point(10, 28);
            this.labelFooterStatusPicture.Modified = false;
            this.labelFooterStatusPicture.Name = "labelFooterStatusPicture";
            this.labelFooterStatusPicture.Size = new System.Drawing.Size(24, 24);
            this.labelFooterStatusPicture.State = Ixmerix.UIControlLibrary.eParamState.none;
            this.labelFooterStatusPicture.TabIndex = 5;
            this.labelFooterStatusPicture.TabStop = false;
            this.labelFooterStatusPicture.Unconfirmed = false;
            // 
            // labelFooterMode6Button
            // 
            this.labelFooterMode6Button.AutoSize = true;
            this.labelFooterMode6Button.ID = null;
            this.labelFooterMode6Button.Location = new System.Drawing.Point(420, 19);
            this.labelFooterMode6Button.Name = "labelFooterMode6Button";
            this.labelFooterMode6Button.Size = new System.Drawing.Size(52, 42);
            this.labelFooterMode6Button.TabIndex = 3;
            this.labelFooterMode6Button.UseVisualStyleBackColor = true;
            // 
            // labelFooterMode5Button
            // 
            this.labelFooterMode5Button.AutoSize = true;
            this.labelFooterMode5Button.ID = null;
            this.labelFooterMode5Button.Location = new System.Drawing.Point(347, 19);
            this.labelFooterMode5Button.Name = "labelFooterMode5Button";
            this.labelFooterMode5Button.Size = new System.Drawing.Size(52, 42);
            this.labelFooterMode5Button.TabIndex = 3;
            this.labelFooterMode5Button.UseVisualStyleBackColor = true;
            // 
            // labelFooterMode4Button
            // 
            this.labelFooterMode4Button.AutoSize = true;
            this.labelFooterMode4Button.ID = null;
            this.labelFooterMode4Button.Location = new System.Drawing.Point(274, 19);
            this.labelFooterMode4Button.Name = "labelFooterMode4Button";
            this.labelFooterMode4Button.Size = new System.Drawing.Size(52, 42);
            this.labelFooterMode4Button.TabIndex = 3;
            this.labelFooterMode4Button.UseVisualStyleBackColor = true;
            // 
            // labelFooterMode3Button
            // 
            this.labelFooterMode3Button.AutoSize = true;
            this.labelFooterMode3Button.ID = null;
            this.labelFooterMode3Button.Location = new System.Drawing.Point(201, 19);
            this.labelFooterMode3Button.Name = "labelFooterMode3Button";
            this.labelFooterMode3Button.Size = new System.Drawing.Size(52, 42);
            this.labelFooterMode3Button.TabIndex = 3;
            this.labelFooterMode3Button.UseVisualStyleBackColor = true;
            // 
            // labelFooterMode2Button
            // 
            this.labelFooterMode2Button.AutoSize = true;
            this.labelFooterMode2Button.ID = null;
            this.labelFooterMode2Button.Location = new System.Drawing.Point(128, 19);
            this.labelFooterMode2Button.Name = "labelFooterMode2Button";
            this.labelFooterMode2Button.Size = new System.Drawing.Size(52, 42);
            this.labelFooterMode2Button.TabIndex = 3;
            this.labelFooterMode2Button.UseVisualStyleBackColor = true;
            // 
            // labelFooterMode1Button
            // 
            this.labelFooterMode1Button.AutoSize = true;
            this.labelFooterMode1Button.ID = null;
            this.labelFooterMode1Button.Location = new System.Drawing.Point(55, 19);
            this.labelFooterMode1Button.Name = "labelFooterMode1Button";
            this.labelFooterMode1Button.Size = new System.Drawing.Size(52, 42);
            this.labelFooterMode1Button.TabIndex = 3;
            this.labelFooterMode1Button.UseVisualStyleBackColor = true;
            // 
            // messageHeaderMenu
            // 
            this.messageHeaderMenu.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.messageHeaderMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.headerNoneOutput,
            this.headerTokenMode1,
            this.headerTokenMode2,
            this.headerNoOfGoodReadLabel,
            this.headerNoScansSinceStart,
            this.headerNoActivations,
            this.headerNoDecodeGates});
            this.messageHeaderMenu.Name = "contextMenuStrip1";
            this.messageHeaderMenu.Size = new System.Drawing.Size(196, 158);
            // 
            // headerNoneOutput
            // 
            this.headerNoneOutput.Name = "headerNoneOutput";
            this.headerNoneOutput.Size = new System.Drawing.Size(195, 22);
            this.headerNoneOutput.Text = "none_output";
            // 
            // headerTokenMode1
            // 
            this.headerTokenMode1.Name = "headerTokenMode1";
            this.headerTokenMode1.Size = new System.Drawing.Size(195, 22);
            this.headerTokenMode1.Text = "token_mode1";
            // 
            // headerTokenMode2
            // 
            this.headerTokenMode2.Name = "headerTokenMode2";
            this.headerTokenMode2.Size = new System.Drawing.Size(195, 22);
            this.headerTokenMode2.Text = "token_mode2";
            // 
            // headerNoOfGoodReadLabel
            // 
            this.headerNoOfGoodReadLabel.Name = "headerNoOfGoodReadLabel";
            this.headerNoOfGoodReadLabel.Size = new System.Drawing.Size(195, 22);
            this.headerNoOfGoodReadLabel.Text = "no_of_good_read_label";
            // 
            // headerNoScansSinceStart
            // 
            this.headerNoScansSinceStart.Name = "headerNoScansSinceStart";
            this.headerNoScansSinceStart.Size = new System.Drawing.Size(195, 22);
            this.headerNoScansSinceStart.Text = "no_scans_since_start";
            // 
            // headerNoActivations
            // 
            this.headerNoActivations.Name = "headerNoActivations";
            this.headerNoActivations.Size = new System.Drawing.Size(195, 22);
            this.headerNoActivations.Text = "no_activations";
            // 
            // headerNoDecodeGates
            // 
            this.headerNoDecodeGates.Name = "headerNoDecodeGates";
            this.headerNoDecodeGates.Size = new System.Drawing.Size(195, 22);
            this.headerNoDecodeGates.Text = "no_decode_gates";
            // 
            // messageHeaderImages
            // 
            this.messageHeaderImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("messageHeaderImages.ImageStream")));
            this.messageHeaderImages.TransparentColor = System.Drawing.Color.Transparent;
            this.messageHeaderImages.Images.SetKeyName(0, "none_output.png");
            this.messageHeaderImages.Images.SetKeyName(1, "token_mode1.png");
            this.messageHeaderImages.Images.SetKeyName(2, "token_mode2.png");
            this.messageHeaderImages.Images.SetKeyName(3, "no_of_good_read_label.png");
            this.messageHeaderImages.Images.SetKeyName(4, "no_scans_since_start.png");
            this.messageHeaderImages.Images.SetKeyName(5, "no_activations.png");
            this.messageHeaderImages.Images.SetKeyName(6, "no_decode_gates.png");
            // 
            // labelHeaderFooterMenu
            // 
            this.labelHeaderFooterMenu.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.labelHeaderFooterMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelNoneOutput,
            this.labelTokenMode1,
            this.labelTokenMode2,
            this.labelCodeType,
            this.labelNoOfDigits,
            this.labelNoOfAllScans,
            this.labelScanQuality,
            this.labelDecodeTime});
            this.labelHeaderFooterMenu.Name = "labelHeaderFooterMenu";
            this.labelHeaderFooterMenu.Size = new System.Drawing.Size(177, 180);
            // 
            // labelNoneOutput
            // 
            this.labelNoneOutput.Name = "labelNoneOutput";
            this.labelNoneOutput.Size = new System.Drawing.Size(176, 22);
            this.labelNoneOutput.Text = "none_output";
            // 
            // labelTokenMode1
            // 
            this.labelTokenMode1.Name = "labelTokenMode1";
            this.labelTokenMode1.Size = new System.Drawing.Size(176, 22);
            this.labelTokenMode1.Text = "label_token_mode1";
            // 
            // labelTokenMode2
            // 
            this.labelTokenMode2.Name = "labelTokenMode2";
            this.labelTokenMode2.Size = new System.Drawing.Size(176, 22);
            this.labelTokenMode2.Text = "label_token_mode2";
            // 
            // labelCodeType
            // 
            this.labelCodeType.Name = "labelCodeType";
            this.labelCodeType.Size = new System.Drawing.Size(176, 22);
            this.labelCodeType.Text = "code_type";
            // 
            // labelNoOfDigits
            // 
            this.labelNoOfDigits.Name = "labelNoOfDigits";
            this.labelNoOfDigits.Size = new System.Drawing.Size(176, 22);
            this.labelNoOfDigits.Text = "no_of_digits";
            // 
            // labelNoOfAllScans
            // 
            this.labelNoOfAllScans.Name = "labelNoOfAllScans";
            this.labelNoOfAllScans.Size = new System.Drawing.Size(176, 22);
            this.labelNoOfAllScans.Text = "no_of_all_scans";
            // 
            // labelScanQuality
            // 
            this.labelScanQuality.Name = "labelScanQuality";
            this.labelScanQuality.Size = new System.Drawing.Size(176, 22);
            this.labelScanQuality.Text = "scan_quality";
            // 
            // labelDecodeTime
            // 
            this.labelDecodeTime.Name = "labelDecodeTime";
            this.labelDecodeTime.Size = new System.Drawing.Size(176, 22);
            this.labelDecodeTime.Text = "decode_time";
            // 
            // labelHeaderFooterImages
            // 
            this.labelHeaderFooterImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("labelHeaderFooterImages.ImageStream")));
            this.labelHeaderFooterImages.TransparentColor = System.Drawing.Color.Transparent;
            this.labelHeaderFooterImages.Images.SetKeyName(0, "none_output.png");
            this.labelHeaderFooterImages.Images.SetKeyName(1, "token_mode1.png");
            this.labelHeaderFooterImages.Images.SetKeyName(2, "token_mode2.png");
            this.labelHeaderFooterImages.Images.SetKeyName(3, "code_type.png");
            this.labelHeaderFooterImages.Images.SetKeyName(4, "no_of_digits.png");
            this.labelHeaderFooterImages.Images.SetKeyName(5, "no_of_all_scans.png");
            this.labelHeaderFooterImages.Images.SetKeyName(6, "label_quality.png");
            this.labelHeaderFooterImages.Images.SetKeyName(7, "decode_time.png");
            // 
            // outputFormatMonitorGroupBox
            // 
            this.outputFormatMonitorGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputFormatMonitorGroupBox.Controls.Add(this.outputFormatMonitorPanel);
            this.outputFormatMonitorGroupBox.Location = new System.Drawing.Point(10, 325);
            this.outputFormatMonitorGroupBox.Name = "outputFormatMonitorGroupBox";
            this.outputFormatMonitorGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.outputFormatMonitorGroupBox.Size = new System.Drawing.Size(680, 140);
            this.outputFormatMonitorGroupBox.TabIndex = 2;
            this.outputFormatMonitorGroupBox.Text = "outputFormatMonitorGroupBox";
            // 
            // outputFormatMonitorPanel
            // 
            this.outputFormatMonitorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputFormatMonitorPanel.AutoScroll = true;
            this.outputFormatMonitorPanel.BackColor = System.Drawing.Color.White;
            this.outputFormatMonitorPanel.Location = new System.Drawing.Point(10, 25);
            this.outputFormatMonitorPanel.Name = "outputFormatMonitorPanel";
            this.outputFormatMonitorPanel.Size = new System.Drawing.Size(660, 105);
            this.outputFormatMonitorPanel.TabIndex = 1;
            // 
            // barcodeImageList
            // 
            this.barcodeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("barcodeImageList.ImageStream")));
            this.barcodeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.barcodeImageList.Images.SetKeyName(0, "barcode.png");
            // 
            // OutputFormatCtrl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(520, 475);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.outputFormatGroupBox);
            this.Controls.Add(this.outputFormatMonitorGroupBox);
            this.Name = "OutputFormatCtrl";
            this.Size = new System.Drawing.Size(700, 475);
            this.outputFormatGroupBox.ResumeLayout(false);
            this.outputFormatGroupBox.PerformLayout();
            this.messageHeaderGroupBox.ResumeLayout(false);
            this.messageHeaderGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.messageHeaderStatusPicture)).EndInit();
            this.labelHeaderGroupBox.ResumeLayout(false);
            this.labelHeaderGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelHeaderStatusPicture)).EndInit();
            this.labelFooterGroupBox.ResumeLayout(false);
            this.labelFooterGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelFooterStatusPicture)).EndInit();
            this.messageHeaderMenu.ResumeLayout(false);
            this.labelHeaderFooterMenu.ResumeLayout(false);
            this.outputFormatMonitorGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
