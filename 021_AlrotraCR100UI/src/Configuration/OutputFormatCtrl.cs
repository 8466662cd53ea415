/*
 * Lets the user set up how scanner output messages are framed: a four-slot message header,
 * six-slot label header and footer, the message mode and the no-read string. Each slot is a
 * SplitButton bound to a selection parameter by its ID; picking an entry from the button's context
 * menu writes the parameter's temporary value. After each change the button's state, its group's
 * status picture and a preview row of icons in the monitor panel are rebuilt. Values are pulled
 * back from the data service when the control gets a parent, after a save, after any parameter
 * change and after a factory reset.
 */
#region using...
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Alrotra.CR100.Parameter;
using Alrotra.CR100.Parameter.DataModel;
using log4net;
using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.UIControlLibrary;
using Telnelin.Common.Data;
using System.Globalization;
using System.Drawing;
using System.Drawing.Drawing2D;
#endregion

namespace Alrotra.CR100UI.Configuration
{
    /// <summary>
    /// Control used for configuring the parameters
    /// of the output format
    /// </summary>
    public partial class OutputFormatCtrl : DtmAppContent
    {
        /// <summary>
        /// Service lookup passed to the constructor; every service below is resolved from it, and
        /// only when it is not null.
        /// </summary>
        private Lookup lookup;

        /// <summary>
        /// Area used for containing the Toolbar
        /// </summary>
        private LeToolStrip toolStripService;

        /// <summary>
        /// List of Tool items of this control (excluding ToolStrip itself)
        /// </summary>
        private ToolStripItemList toolStripItems;

        /// <summary>
        /// Localization
        /// </summary>
        private CultureSwitcher cultureSwitcher;

        /// <summary>
        /// Logging service
        /// </summary>
        private ILog logger;

        /// <summary>
        /// Source of the after-save and parameter-changed events; the handlers are attached only
        /// while the control has a parent.
        /// </summary>
        private EventClient eventClient;
        private DataStorage dataStorage;
        /// <summary>
        /// Navigation tree of the host area, used by the Properties button to jump to another page.
        /// </summary>
        private LeTreeView treeView;
        /// <summary>
        /// Gives parameters by ID, localized strings, factory reset and binding of parameter
        /// controls.
        /// </summary>
        private IParameterDataService dataService;
        /// <summary>
        /// Controls keyed by name; UpdateParameterControls refreshes the numeric and check controls
        /// among them.
        /// </summary>
        private Dictionary<string, Control> parameterControls;
        /// <summary>
        /// Slot buttons in display order; the position in each list decides the mode number in the
        /// button ID and the left-to-right order in the monitor.
        /// </summary>
        private List<SplitButton> messageHeaderButtons;
        private List<SplitButton> labelHeaderButtons;
        private List<SplitButton> labelFooterButtons;
        /// <summary>
        /// Four character parameters, in a fixed order: message-header tokens 1 and 2, then
        /// label-header tokens 1 and 2. UpdateParameterControls reads them by position 0 to 3.
        /// </summary>
        private List<CharacterParameter> tokens;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lookup">Contains the lookup pattern</param>
        public OutputFormatCtrl(Lookup lookup)
            : base(lookup)
        {
            // The dictionary must exist before InitializeComponent and the later setup steps run.
            this.lookup = lookup;
            this.parameterControls = new Dictionary<string, Control>();

            // Designer controls must be created first, because the access lists and content setup
            // below refer to them.
            InitializeComponent();

            if (this.lookup != null)
            {
                this.toolStripService = this.lookup.LookFor<LeToolStrip>();
                this.cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
                this.logger = this.lookup.LookFor<ILogService>().GetLogger(this.GetType().Name);
                this.eventClient = this.lookup.LookFor<EventClient>();
                this.dataStorage = this.lookup.LookFor<DataStorage>();
                this.treeView = this.lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
                this.dataService = this.lookup.LookFor<IParameterDataService>();
            }

            // Order matters: the token list and access lists must be in place before content
            // setup, and content must be set before the language is applied.
            InitializeToolBar();
            InitializeAccessLists();
            InitializeTokenList();
            InitializeContent();

            this.cultureSwitcher.ApplyLanguage(this);
        }

        /// <summary>
        /// Attaches or detaches the toolbar items and event handlers
        /// </summary>
        /// <param name="eventAgrs">contains event data</param>
        protected override void OnParentChanged(EventArgs eventAgrs)
        {
            // Gaining a parent means the page is being shown: its toolbar items go onto the shared
            // toolbar, events are attached and all values are reloaded.
            if (this.Parent != null)
            {
                if (this.toolStripItems != null)
                {
                    this.toolStripService.Items.AddRange(this.toolStripItems.ToArray());
                }

                this.eventClient.OnAfterSave += OnAfterSave;
                this.eventClient.OnParameterValueChanged += OnParmeterValueChanged;

                // Modified flags are cleared before the refresh so the status pictures start from
                // the stored values.
                ResetAllVaildModifiedStates();
                UpdateParameterControls();
            }
            else
            {
                // Removing the parent detaches the handlers and toolbar items, so a hidden page
                // neither reacts to events nor leaves buttons on the shared toolbar.
                this.eventClient.OnAfterSave -= OnAfterSave;
                this.eventClient.OnParameterValueChanged -= OnParmeterValueChanged;

                if (this.toolStripItems != null)
                {
                    foreach (ToolStripItem item in this.toolStripItems.ToArray())
                    {
                        this.toolStripService.Items.Remove(item);
                    }
                }
            }

            base.OnParentChanged(eventAgrs);
        }

        private void InitializeToolBar()
        {
            LeToolStripButton resetToFactoryButton = null;

            // Holds the items this page adds to the shared toolbar; currently a single reset
            // button.
            toolStripItems = new ToolStripItemList(10);

            //Button: "Reset to factory settings"
            resetToFactoryButton = new LeToolStripButton();
            resetToFactoryButton.ToolTipText = this.dataService.GetString("reset_to_factory_defaults");
            resetToFactoryButton.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            resetToFactoryButton.Click += OnResetToFactoryDefaultButtonClick;
            toolStripItems.Add(resetToFactoryButton);
        }

        /// <summary>
        /// After the data service resets values, all controls are reloaded so buttons, status
        /// pictures and the monitor show the factory values.
        /// </summary>
        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs evArgs)
        {
            this.dataService.ResetToFactoryDefault();
            UpdateParameterControls();            
        }

        private void InitializeAccessLists()
        {
            this.messageHeaderButtons =
                new List<SplitButton>()
                    {
                        this.messageHeaderMode1Button,
                        this.messageHeaderMode2Button,
                        this.messageHeaderMode3Button,
                        this.messageHeaderMode4Button
                    };

            this.labelHeaderButtons =
                new List<SplitButton>()
                    {
                        this.labelHeaderMode1Button,
                        this.labelHeaderMode2Button,
                        this.labelHeaderMode3Button,
                        this.labelHeaderMode4Button,
                        this.labelHeaderMode5Button,
                        this.labelHeaderMode6Button
                    };

            this.labelFooterButtons =
                new List<SplitButton>()
                    {
                        this.labelFooterMode1Button,
                        this.labelFooterMode2Button,
                        this.labelFooterMode3Button,
                        this.labelFooterMode4Button,
                        this.labelFooterMode5Button,
                        this.labelFooterMode6Button
                    };
        }

        /// <summary>
        /// Each lookup is cast to CharacterParameter, so an ID that returns another parameter type
        /// throws here during construction.
        /// </summary>
        private void InitializeTokenList()
        {
            this.tokens = new List<CharacterParameter>()
                              {
                                  (CharacterParameter) this.dataService.GetParameterById("output.formatter_characters.output_header_token1"),
                                  (CharacterParameter) this.dataService.GetParameterById("output.formatter_characters.output_header_token2"),
                                  (CharacterParameter) this.dataService.GetParameterById("output.formatter_characters.label_header_token1"),
                                  (CharacterParameter) this.dataService.GetParameterById("output.formatter_characters.label_header_token2")
                              };
        }

        /// <summary>
        /// Sets each item's ImageIndex to its position, so item 0 uses image 0 and so on; the click
        /// handler relies on this to turn a clicked item into a selection index. With updateText
        /// true, the designer text of each item is used as a string key and replaced by the
        /// localized string, so this is only done once at setup.
        /// </summary>
        private void UpdateMenuItems(ContextMenuStrip menu, bool updateText)
        {
            int imageIndex = 0;
            foreach (ToolStripItem menuItem in menu.Items)
            {
                if(updateText)
                {
                    menuItem.Text = this.dataService.GetString(menuItem.Text);
                }
                menuItem.ImageIndex = imageIndex;
                imageIndex++;
            }
        }

        /// <summary>
        /// Wires the shared message-header menu and gives the four buttons IDs mode1 to mode4 in
        /// list order, for example the third button gets "output.title_header_modes.mode3".
        /// </summary>
        private void InitializeMessageHeader()
        {
            int mode = 1;

            this.messageHeaderGroupBox.Text = this.dataService.GetString("output.title_header_modes");
            // One handler serves all buttons sharing this menu; the button is found from the
            // menu's source control at click time.
            this.messageHeaderMenu.ItemClicked += OnOutputModeMenu_ItemClicked;
            this.messageHeaderMenu.ImageList = this.messageHeaderImages;
            UpdateMenuItems(this.messageHeaderMenu, true);

            foreach (SplitButton messageHeaderButton in this.messageHeaderButtons)
            {
                messageHeaderButton.ContextMenuStrip = this.messageHeaderMenu;
                messageHeaderButton.ImageList = this.messageHeaderImages;
                // Image 0 is the "none" entry until UpdateParameterControls loads the real values.
                messageHeaderButton.ImageIndex = 0;
                messageHeaderButton.ID = string.Format("output.title_header_modes.mode{0}", mode);
                messageHeaderButton.Tag = eParamState.Default;
                ++mode;
            }
        }

        /// <summary>
        /// Header and footer buttons share one menu and image list, but get separate ID prefixes,
        /// so header mode1 and footer mode1 are different parameters.
        /// </summary>
        private void InitializeLabelHeaderAndFooter()
        {
            int mode = 1;

            this.labelHeaderGroupBox.Text = this.dataService.GetString("output.label_header_modes");
            this.labelFooterGroupBox.Text = this.dataService.GetString("output.label_footer_modes");
            this.labelHeaderFooterMenu.ItemClicked += OnOutputModeMenu_ItemClicked;
            this.labelHeaderFooterMenu.ImageList = this.labelHeaderFooterImages;
            UpdateMenuItems(this.labelHeaderFooterMenu, true);

            foreach (SplitButton labelHeaderButton in this.labelHeaderButtons)
            {
                labelHeaderButton.ContextMenuStrip = this.labelHeaderFooterMenu;
                labelHeaderButton.ImageList = this.labelHeaderFooterImages;
                labelHeaderButton.ImageIndex = 0;
                labelHeaderButton.ID = string.Format("output.label_header_modes.mode{0}", mode);
                labelHeaderButton.Tag = eParamState.Default;
                ++mode;
            }

            // The counter restarts so the footer IDs also run from mode1 to mode6.
            mode = 1;
            foreach (SplitButton labelFooterButton in this.labelFooterButtons)
            {
                labelFooterButton.ContextMenuStrip = this.labelHeaderFooterMenu;
                labelFooterButton.ImageList = this.labelHeaderFooterImages;
                labelFooterButton.ImageIndex = 0;
                labelFooterButton.ID = string.Format("output.label_footer_modes.mode{0}", mode);
                labelFooterButton.Tag = eParamState.Default;
                ++mode;
            }
        }

        /// <summary>
        /// Localizes the group titles, sets up the slot buttons, then binds the message-mode and
        /// no-read controls to their parameters by ID.
        /// </summary>
        private void InitializeContent()
        {
            this.outputFormatGroupBox.Text = this.dataService.GetString("output_format");

            InitializeMessageHeader();
            InitializeLabelHeaderAndFooter();

            this.outputMessageModeCtrl.Id = "output.formatter_modes.message_mode";
            this.outputMessageModeCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.outputMessageModeCtrl.Id);
            this.dataService.BindParamCtrl(this.outputMessageModeCtrl);
            // A change in the selected message mode only redraws the monitor, because it decides
            // whether each label starts a new row there.
            this.outputMessageModeCtrl.EditCtrl.SelectedIndexChanged += OnMessageMode_Changed;

            this.outputNoReadStringCtrl.Id = "output.error_string";
            this.outputNoReadStringCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.outputNoReadStringCtrl.Id);
            this.dataService.BindParamCtrl(this.outputNoReadStringCtrl);

            this.outputFormatMonitorGroupBox.Text = this.dataService.GetString("output_format_monitor_title");
        }

        /// <summary>
        /// Once saved, temporary values equal current values, so modified flags are cleared and all
        /// controls reloaded.
        /// </summary>
        private void OnAfterSave()
        {
            ResetAllVaildModifiedStates();
            UpdateParameterControls();
        }


        /// <summary>
        /// Clears the modified flag on the three group status pictures and the two bound controls;
        /// the following refresh sets the flags again where values still differ.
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
        /// Refreshes all shown values: bound parameter controls, token images in both menus, every
        /// slot button with its group status and the monitor, then the two bound controls at the
        /// end.
        /// </summary>
        private void UpdateParameterControls()
        {
            #region Update Parameter

            foreach (Control ctrl in parameterControls.Values)
            {
                var nCtrl = ctrl as NumericParamCtrl;

                if (nCtrl != null)
                {
                    this.dataService.UpdateParamCtrl(nCtrl);
                }

                var bCtrl = ctrl as CheckParamCtrl;

                if (bCtrl != null)
                {
                    this.dataService.UpdateParamCtrl(bCtrl);
                }

            }

            // Images 1 and 2 of each list belong to the two token entries; they are redrawn with
            // the current temporary token characters, so the menus and buttons show the token that
            // will be sent.
            this.messageHeaderImages.Images[1] = DrawTokenImage(tokens[0].TempValue, messageHeaderImages.Images[1]);
            this.messageHeaderImages.Images[2] = DrawTokenImage(tokens[1].TempValue, messageHeaderImages.Images[2]);
            // The image list is assigned again and indices reapplied so the menus pick up the
            // replaced images.
            this.messageHeaderMenu.ImageList = this.messageHeaderImages;
            UpdateMenuItems(this.messageHeaderMenu, false);

            this.labelHeaderFooterImages.Images[1] = DrawTokenImage(tokens[2].TempValue, labelHeaderFooterImages.Images[1]);
            this.labelHeaderFooterImages.Images[2] = DrawTokenImage(tokens[3].TempValue, labelHeaderFooterImages.Images[2]);
            this.labelHeaderFooterMenu.ImageList = this.labelHeaderFooterImages;
            UpdateMenuItems(this.labelHeaderFooterMenu, false);

            UpdateButtonSettings();

            this.dataService.UpdateParamCtrl(this.outputMessageModeCtrl);
            this.dataService.UpdateParamCtrl(this.outputNoReadStringCtrl);
            
            #endregion
        }

        /// <summary>
        /// Returns a new bitmap the size of the given image, cleared to transparent with the token
        /// text drawn centred; the old picture is not kept. Values 0 to 32 are drawn as the names
        /// in the table, for example 13 as "CR"; any other value is drawn as the character itself,
        /// for example 'A' as "A".
        /// </summary>
        private Image DrawTokenImage(char tokenValue, Image image)
        {
            string[] tokenStrings = new string[]{
                                                "NULL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL", "BS", "HT", "LF", "VT",
                                                "FF", "CR", "SO", "SI", "DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB",
                                                "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US", "SP"
                                            };
            Bitmap newImage = new Bitmap(image);
            Graphics newGraphics = Graphics.FromImage(newImage);                        
            Font fontStyle = new Font("Arial", 14);
            string tokenString = string.Empty; 

            // The table has 33 entries, so only values 0 to 32 use a name.
            if (tokenValue < tokenStrings.Length)
            {
                tokenString = tokenStrings[tokenValue];
            }
            else
            {
                tokenString = String.Format(CultureInfo.InvariantCulture, "{0}", tokenValue);
            }

            SizeF textSize = newGraphics.MeasureString(tokenString, fontStyle);
            // The cast applies to Math.Max before the integer division: for a 30 pixel image and
            // text measured 17.6 wide, (int)12.4 = 12, then 12 / 2 = 6. Text wider than the image
            // gives 0, so it starts at the left edge.
            Point tokenLocation 
                = new Point((int)Math.Max(0, image.Size.Width - textSize.Width) / 2,
                         (int)Math.Max(0, image.Size.Height - textSize.Height) / 2);

            newGraphics.Clear(Color.Transparent);
            newGraphics.SmoothingMode = SmoothingMode.HighQuality;
            newGraphics.DrawString(tokenString, fontStyle, Brushes.Black, tokenLocation, new StringFormat(StringFormatFlags.FitBlackBox));
            
            return newImage;
        }

        /// <summary>
        /// The group's status picture is found among the siblings of the first button, so the list
        /// must not be empty and the picture must sit in the same group box.
        /// </summary>
        private void UpdateButtonSettings(List<SplitButton> buttonList)
        {
            ParamStatusPicture statusPicture =
                buttonList[0].Parent.Controls.OfType<ParamStatusPicture>().FirstOrDefault();

            foreach (SplitButton button in buttonList)
            {
                // Each button update also refreshes all group states and the monitor.
                UpdateParameterButton(button);
            }

            UpdateButtonState(buttonList, statusPicture);

        }

        private void UpdateButtonSettings()
        {
            UpdateButtonSettings(this.messageHeaderButtons);
            UpdateButtonSettings(this.labelHeaderButtons);
            UpdateButtonSettings(this.labelFooterButtons);
        }

        /// <summary>
        /// Both flags start false and become true if any button in the group carries the matching
        /// Tag, so the picture shows modified if any one slot is modified. Every Tag must be an
        /// eParamState, as the setup and button updates assign, or the cast throws.
        /// </summary>
        private void UpdateButtonState(List<SplitButton> buttonList, ParamStatusPicture statusPicture)
        {
            statusPicture.Modified = false;
            statusPicture.DifferntFromDefault = false;

            foreach (SplitButton button in buttonList)
            {
                statusPicture.Modified |= (eParamState.Modified == (eParamState)button.Tag)
                                             ? true
                                             : statusPicture.Modified;

                statusPicture.DifferntFromDefault |= (eParamState.DifferntFromDefault == (eParamState)button.Tag)
                                                         ? true
                                                         : statusPicture.DifferntFromDefault;
            }
        }

        /// <summary>
        /// Re-aggregates all three groups, then rebuilds the monitor so it matches the button
        /// images.
        /// </summary>
        private void UpdateButtonState()
        {
            UpdateButtonState(this.messageHeaderButtons, this.messageHeaderStatusPicture);
            UpdateButtonState(this.labelHeaderButtons, this.labelHeaderStatusPicture);
            UpdateButtonState(this.labelFooterButtons, this.labelFooterStatusPicture);

            UpdateFormatMonitor();
        }

        /// <summary>
        /// Sets the chosen value on the parameter behind the button whose menu was opened. Each
        /// early return leaves the value unchanged when sender, button, parameter or clicked item
        /// cannot be resolved.
        /// </summary>
        private void OnOutputModeMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs evArgs)
        {
            ContextMenuStrip menuSender = null;
            ToolStripItem clickedItem = null;
            SplitButton button = null;
            BaseParameter parameter = null;
            int itemIndex = -1;

            // Check input data
            menuSender = sender as ContextMenuStrip;
            if (menuSender == null) { return; }

            // Look up parameter
            button = ((Control.ControlAccessibleObject)menuSender.SourceControl.AccessibilityObject).Owner as SplitButton;
            if (button == null) { return; }

            parameter = this.dataService.GetParameterById(button.ID);
            if (parameter == null) { return; }

            // Look up menu item
            clickedItem = evArgs.ClickedItem;
            if (clickedItem == null) { return; }

            // Menu position equals image index, which is used as the position in the parameter's
            // selection items; for example the fourth item picks SelectionItems[3].
            itemIndex = clickedItem.ImageIndex;
            if (itemIndex == -1) { return; }

            var selParam = parameter as WordSelection;

            if (null != selParam)
            {
                // Only the temporary value is written; the button then reads as modified until the
                // value is saved.
                selParam.TempValue = (ushort)selParam.SelectionItems[itemIndex].Value;
            }

            UpdateParameterButton(button, parameter);
        }

        private void UpdateParameterButton(SplitButton button)
        {
            BaseParameter parameter = this.dataService.GetParameterById(button.ID);
            UpdateParameterButton(button, parameter);
        }

        /// <summary>
        /// Shows the parameter's temporary value on the button through its image index and tooltip,
        /// and stores the state in Tag. A value differing from the current value is Modified even
        /// if it also differs from the default; only when it equals the current value is the
        /// default compared. Parameters that are not WordSelection leave the button unchanged.
        /// </summary>
        private void UpdateParameterButton(SplitButton button, BaseParameter parameter)
        {
            var selParam = parameter as WordSelection;

            if (null != selParam)
            {
                ushort cValue = selParam.TempValue; 
                button.ImageIndex = selParam.TempValueItemIndex();
                toolTip.SetToolTip(button, selParam.TempValueItem().ToString());
                button.Tag = eParamState.Default;
            
                if (cValue != selParam.CurrentValue)
                {
                    button.Tag = eParamState.Modified;
                }
                else if (cValue != selParam.DefaultValue)
                {
                    button.Tag = eParamState.DifferntFromDefault;
                }
            }


            // Called for every button update, so group pictures and the monitor always follow the
            // latest change.
            UpdateButtonState();
        }

        private void OnOutputPropertiesButtonClick(object sender, EventArgs evArgs)
        {
            // The node is searched by key through all levels; if none is found nothing happens.
            TreeNode outputPropertiesNode = 
                this.treeView.Nodes.Find("Config-Output-Properties", true).FirstOrDefault();

            if (outputPropertiesNode != null)
            {
                this.treeView.SelectedNode = outputPropertiesNode;
            }
        }

        /// <summary>
        /// The tooltip is the text of the menu item at the same index, which is the localized name
        /// after setup.
        /// </summary>
        private void AddMonitorImage(SplitButton button, int index, Size imageMargin, ref Point imagePosition)
        {
            AddMonitorImage(button.ImageList, index, button.ContextMenuStrip.Items[index].Text, imageMargin, ref imagePosition);
        }

        /// <summary>
        /// Adds one picture at the current position and moves the position right by the image width
        /// plus the horizontal margin, so consecutive calls line up in a row.
        /// </summary>
        private void AddMonitorImage(ImageList imageList, int index, string toolTip, Size imageMargin, ref Point imagePosition)
        {
            Size imageSize = imageList.ImageSize;
            var outputMessageModeMonitorPictureBox = new PictureBox();

            outputMessageModeMonitorPictureBox.Size = imageSize;
            outputMessageModeMonitorPictureBox.Location = imagePosition;
            outputMessageModeMonitorPictureBox.Image = imageList.Images[index];
            this.outputFormatMonitorPanel.Controls.Add(outputMessageModeMonitorPictureBox);
            this.toolTip.SetToolTip(outputMessageModeMonitorPictureBox, toolTip);
            imagePosition.X += imageSize.Width + imageMargin.Width;
        }

        /// <summary>
        /// Rebuilds the monitor from scratch: the old pictures are removed and disposed, then the
        /// header icons are placed, followed by each label's header icons, a barcode picture and
        /// its footer icons, repeated for the number of labels to decode.
        /// </summary>
        private void UpdateFormatMonitor()
        {
            List<Control> oldMonitorControls = this.outputFormatMonitorPanel.Controls.Cast<Control>().ToList();
            this.outputFormatMonitorPanel.Controls.Clear();
            foreach (Control oldMonitorControl in oldMonitorControls)
            {
                oldMonitorControl.Dispose();
            }

            Size groupSize = new Size(30, 30);
            Size imageMargin = new Size(10, 10);
            // Start at (10, 10); the step to the next row is the 30 pixel group height plus a 10
            // pixel margin.
            Point imagePosition = new Point(imageMargin);

            int lableScanned = 1;

            // If the parameter cannot be read or cast, a single label is shown.
            try
            {
                lableScanned = ((ByteParameter)this.dataService.GetParameterById("decode.property.labels_to_decode")).TempValue; 
            }
            catch
            {
                lableScanned = 1;
            }

            foreach (SplitButton messageHeaderButton in this.messageHeaderButtons)
            {
                int index = messageHeaderButton.ImageIndex;
                // Index 0 is the "none" entry, so empty slots add nothing and the remaining icons
                // close up.
                if (index > 0) { AddMonitorImage(messageHeaderButton, index, imageMargin, ref imagePosition); }
            }


            for (int scanned = 0; scanned < lableScanned; ++scanned)
            {
                // With message mode index 0 each label starts on a new row if the row already
                // holds pictures. With 2 labels: header icons at y 10, label 1 at y 50, label 2 at
                // y 90. With any other mode all stay in one row.
                if (outputMessageModeCtrl.EditCtrl.SelectedIndex == 0)
                {
                    if (imagePosition.X > imageMargin.Width)
                    {
                        imagePosition.X = imageMargin.Width;
                        imagePosition.Y += imageMargin.Height + groupSize.Height;
                    }
                }

                foreach (SplitButton labelHeaderButton in this.labelHeaderButtons)
                {
                    int index = labelHeaderButton.ImageIndex;
                    if (index > 0) { AddMonitorImage(labelHeaderButton, index, imageMargin, ref imagePosition); }
                }

                // The barcode picture stands between each label's header and footer icons.
                AddMonitorImage(this.barcodeImageList, 0, "Barcode Label", imageMargin, ref imagePosition);

                foreach (SplitButton labelFooterButton in this.labelFooterButtons)
                {
                    int index = labelFooterButton.ImageIndex;
                    if (index > 0) { AddMonitorImage(labelFooterButton, index, imageMargin, ref imagePosition); }
                }
            }
        }

        private void OnMessageMode_Changed(object sender, EventArgs evArgs)
        {
            UpdateFormatMonitor();
        }

        #region Dispose:
        /// <summary>
        /// The components container owns the menus, image lists and tooltip created by the
        /// designer, so disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
