/*
 * Edits the output format through three groups of split buttons, a message-mode selector and a
 * no-read string, and draws a preview of the resulting output. The message header group has two
 * buttons, and the label header and label footer groups have three each. Each split button is
 * bound to a WordSelection parameter through its ID. Picking an item from the button's shared
 * context menu writes that item's value into the parameter's TempValue, then refreshes the
 * button's image, tooltip and Tag state, recomputes the three group status pictures from the Tags,
 * and rebuilds the monitor panel. The rule tying this together is that a menu item's position, its
 * image list index and the parameter's selection index are the same number. The parameter control
 * service is given callbacks to redraw token images and re-sync every button, and to clear
 * modified flags; event subscriptions are attached only while the control has a parent.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.Services;
using Alrotra.PT.Parameter.DataModel;
using Ixmerix.UIControlLibrary;
using System;
using System.Globalization;
using System.Drawing.Drawing2D;
using System.Linq;
using Telnelin.SplitButton;

namespace Alrotra.BCL148UI.Configuration
{
    /// <summary>
    /// Summary description for OutputFormatCtrl <br />
    /// user control for controlling the outputformat modes
    /// </summary>
    public class OutputFormatCtrl : ConfigBaseCtrl
    {
        #region Accessing Data

        /// <summary>
        /// List with access to the message header buttons
        /// </summary>
        private List<SplitButton> messageHeaderButtons;
        /// <summary>
        /// List with access to the label header buttons
        /// </summary>
        private List<SplitButton> labelHeaderButtons;
        /// <summary>
        /// List with access to the label footer buttons
        /// </summary>
        private List<SplitButton> labelFooterButtons;

        #endregion

        #region UIControls

        #region Message Header

        /// <summary>
        /// Component container
        /// </summary>
        private IContainer components;
        private LeGroupBox outputFormatGroupBox;
        /// <summary>
        /// Context menu shared by both message header buttons; its item order must match
        /// messageHeaderImages and the selection items of the header-mode parameters, since the
        /// clicked item's ImageIndex is used as the selection index.
        /// </summary>
        private ContextMenuStrip messageHeaderMenu;
        private ToolStripMenuItem headerNoneOutput;
        private ToolStripMenuItem headerTokenMode1;
        private ToolStripMenuItem headerNoOfGoodReadLabel;
        private ToolStripMenuItem headerNoScansSinceStart;
        /// <summary>
        /// Image index 0 is the no-output image that the monitor skips; index 1 is overwritten at
        /// runtime with a picture of the first message header token character.
        /// </summary>
        private ImageList messageHeaderImages;
        private SplitButton messageHeaderMode1Button;
        private SplitButton messageHeaderMode2Button;
        private System.Windows.Forms.GroupBox messageHeaderGroupBox;
        /// <summary>
        /// Shows the combined Tag state of both message header buttons, recomputed by
        /// UpdateButtonState.
        /// </summary>
        private ParamStatusPicture messageHeaderStatusPicture;

        #endregion Message Header

        #region Label Header

        private System.Windows.Forms.GroupBox labelHeaderGroupBox;
        private ParamStatusPicture labelHeaderStatusPicture;
        private SplitButton labelHeaderMode3Button;
        private SplitButton labelHeaderMode2Button;
        private SplitButton labelHeaderMode1Button;

        #endregion Label Header

        #region Label Footer

        private System.Windows.Forms.GroupBox labelFooterGroupBox;
        private ParamStatusPicture labelFooterStatusPicture;
        private SplitButton labelFooterMode3Button;
        private SplitButton labelFooterMode2Button;
        private SplitButton labelFooterMode1Button;
        /// <summary>
        /// One menu serves all six label header and footer buttons; the button that opened it is
        /// recovered from the menu's SourceControl.
        /// </summary>
        private ContextMenuStrip labelHeaderFooterMenu;
        /// <summary>
        /// Same index layout as messageHeaderImages: 0 means no output and 1 is redrawn from the
        /// first label header token.
        /// </summary>
        private ImageList labelHeaderFooterImages;
        private ToolStripMenuItem labelNoneOutput;
        private ToolStripMenuItem labelTokenMode1;
        private ToolStripMenuItem labelNoOfLabel;
        private ToolStripMenuItem labelCodeType;
        private ToolStripMenuItem labelNoOfDigits;
        private ToolStripMenuItem labelScanQuality;
        #endregion  Label Footer

        /// <summary>
        /// When its SelectedIndex is 0, the monitor starts each label block on a new row.
        /// </summary>
        private SelectParamCtrl outputMessageModeCtrl;
        private TextParamCtrl outputNoReadStringCtrl;
        private System.Windows.Forms.Button outputPropertiesButton;

        #endregion

        #region Output Format Monitor
        private Ixmerix.UIControlLibrary.LeGroupBox outputFormatMonitorGroupBox;
        /// <summary>
        /// Holds only the PictureBoxes created by AddMonitorImage and is emptied on each rebuild.
        /// </summary>
        private System.Windows.Forms.Panel outputFormatMonitorPanel;
        /// <summary>
        /// Supplies the single image placed once per label block, between that block's header and
        /// footer images.
        /// </summary>
        private ImageList barcodeImageList;
        /// <summary>
        /// Shared by the split buttons and the monitor images; SetToolTip replaces any earlier text
        /// for the same control.
        /// </summary>
        private ToolTip toolTip;

        #endregion


        #region Tokenlist
        /// <summary>
        /// List with all tokens currently in the configuration
        /// </summary>
        private List<CharacterParameter> tokens;
        #endregion

        /// <summary>
        /// Order matters: the designer controls must exist before the access lists reference them,
        /// and the lists and tokens must be filled before InitializeContent and any later
        /// UpdateParameterControls call index into them.
        /// </summary>
        public OutputFormatCtrl(Lookup lookup) : base(lookup)
        {
            InitializeComponent();
            // set the generel update flags in the parameter control service
            ParameterControlService.UpdateControlsCallback = UpdateParameterControls;
            // These callbacks let the shared service refresh this page and clear its modified
            // markers without knowing its controls.
            ParameterControlService.ResetModifiedStateCallback = ResetAllVaildModifiedStates;

            InitializeAccessLists();
            InitializeTokenList();

            InitializeContent();
        }


        protected override void OnParentChanged(EventArgs e)
        {
            // Subscribing only while parented and unsubscribing on removal keeps a detached page
            // from reacting to saves and parameter changes.
            if (Parent != null)
            {
                EventClient.OnAfterSave += OnAfterSave;
                EventClient.OnParameterValueChanged += OnParameterValueChanged;

                // Clears the modified markers, then refreshes every control from the current
                // parameter values, so the page shows fresh state each time it gets a parent.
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


        private void InitializeAccessLists()
        {
            // Position in each list sets the mode number in the button's parameter ID, so the
            // Mode1 button maps to ".mode1".
            messageHeaderButtons = new List<SplitButton>() { messageHeaderMode1Button, messageHeaderMode2Button };
            labelHeaderButtons = new List<SplitButton>() { labelHeaderMode1Button, labelHeaderMode2Button, labelHeaderMode3Button };
            labelFooterButtons = new List<SplitButton>() { labelFooterMode1Button, labelFooterMode2Button, labelFooterMode3Button };
       
        }

        /// <summary>
        /// initialize the list of all used tokens
        /// </summary>
        private void InitializeTokenList()
        {
            // Resulting order: indices 0 and 1 are the message header tokens, 2 and 3 the label
            // header tokens; UpdateParameterControls depends on indices 0 and 2.
            tokens = new List<CharacterParameter>();
            // message header tokens
            tokens.Add((CharacterParameter)DataService.GetParameterById("output.formatter_characters.output_header_token1"));
            tokens.Add((CharacterParameter)DataService.GetParameterById("output.formatter_characters.output_header_token2"));

            // label header tokens
            tokens.Add((CharacterParameter)DataService.GetParameterById("output.formatter_characters.label_header_token1"));
            tokens.Add((CharacterParameter)DataService.GetParameterById("output.formatter_characters.label_header_token2"));

        }

        /// <summary>
        /// Update all context Menu items
        /// <code>updateText</code> shows if the text of the element should also updated (with an initially call. 
        /// Since the the string have to be updated.). Afterwards the menu have to be assigned to the buttons 
        /// to update the number.
        /// </summary>
        /// <param name="menu">The menu that should updated</param>
        /// <param name="updateText">flag if the text should also updated or if only the token number should be changed</param>
        private void UpdateMenuItems(ContextMenuStrip menu, bool updateText)
        {
            // Each item's ImageIndex becomes its position, which is also the selection index used
            // when the item is clicked; e.g. the third item gets image 2 and selects
            // SelectionItems[2].
            int imageCounter = 0;
            foreach (ToolStripItem item in menu.Items)
            {
                // At first the designer text is a resource key; translating it replaces the key,
                // so later refreshes pass false to avoid passing already translated text in as a
                // key.
                if (updateText) item.Text = DataService.GetString(item.Text);
                item.ImageIndex = imageCounter;
                imageCounter++;
            }
        }

        private void InitializeMessageHeader()
        {
            // Supplies the "mode1", "mode2" suffixes of the parameter IDs.
            int counter = 1;

            // initialize the group control
            messageHeaderGroupBox.Text = DataService.GetString("output.title_header_modes");

            // initialize the context menu
            messageHeaderMenu.ItemClicked += OnOutputModeMenu_ItemClicked;
            // Items show images by index, so the menu needs the same image list the buttons use.
            messageHeaderMenu.ImageList = messageHeaderImages;
            UpdateMenuItems(messageHeaderMenu, true);

            // Each Tag must hold an eParamState before UpdateButtonState runs, because that method
            // unboxes Tag directly and a null Tag would throw.
            foreach (SplitButton button in messageHeaderButtons)
            {
                button.ContextMenuStrip = messageHeaderMenu;
                button.ImageList = messageHeaderImages;
                // Starts on the no-output image until UpdateParameterButton sets the real index
                // from the parameter.
                button.ImageIndex = 0;

                // initialize the parameter ID
                button.ID = $"output.title_header_modes.mode{counter}";

                // if the star button is still set then there mustn't be manipulated or collected
                button.Tag = eParamState.Normal;

                counter++;
            }

        }

        private void InitializeLabelHeaderAndFooter()
        {
            int counter = 1;

            // initialize the group control
            labelHeaderGroupBox.Text = DataService.GetString("output.label_header_modes");
            labelFooterGroupBox.Text = DataService.GetString("output.label_footer_modes");

            // initialize the context menu
            labelHeaderFooterMenu.ItemClicked += OnOutputModeMenu_ItemClicked;
            labelHeaderFooterMenu.ImageList = labelHeaderFooterImages;
            UpdateMenuItems(labelHeaderFooterMenu, true);

            // Same Tag rule as the message header: every button gets an eParamState here before
            // any state update reads it.
            foreach (SplitButton button in labelHeaderButtons)
            {
                button.ContextMenuStrip = labelHeaderFooterMenu;
                button.ImageList = labelHeaderFooterImages;
                button.ImageIndex = 0;

                // initialize the parameter ID
                button.ID = $"output.label_header_modes.mode{counter}";

                // if the star button is still set then there mustn't be manipulated or collected
                button.Tag = eParamState.Normal;

                counter++;
            }

            // Reset so the footer IDs also run from mode1 to mode3 instead of continuing at mode4.
            counter = 1;

            foreach (SplitButton button in labelFooterButtons)
            {
                button.ContextMenuStrip = labelHeaderFooterMenu;
                button.ImageList = labelHeaderFooterImages;
                button.ImageIndex = 0;

                // initialize the parameter ID
                button.ID = $"output.label_footer_modes.mode{counter}";

                // if the star button is still set then there mustn't be manipulated or collected
                button.Tag = eParamState.Normal;

                counter++;
            }
        }

        private void InitializeContent()
        {
            outputFormatGroupBox.Text = DataService.GetString("output_format");

            // initialize message header
            InitializeMessageHeader();

            // initialize label header
            InitializeLabelHeaderAndFooter();

            // message mode
            ParameterControlService.InitParameterControl(outputMessageModeCtrl, "output.formatter_modes.message_mode");
            // Switching the message mode changes the monitor layout, so the preview is rebuilt.
            outputMessageModeCtrl.EditCtrl.SelectedIndexChanged += OnMessageMode_Changed;

            // no read string
            ParameterControlService.InitParameterControl(outputNoReadStringCtrl, "output.error_string");

            // monitor
            outputFormatMonitorGroupBox.Text = DataService.GetString("output_format_monitor_title");
        }

        /// <summary>
        /// Only the Modified flags are cleared and different-from-default markers stay; button Tags
        /// are not touched, so the next UpdateButtonState recomputes the group Modified flags from
        /// them.
        /// </summary>
        private void ResetAllVaildModifiedStates()
        {
            messageHeaderStatusPicture.Modified = false;
            labelHeaderStatusPicture.Modified = false;
            labelFooterStatusPicture.Modified = false;

            outputMessageModeCtrl.ParamStatus.Modified = false;
            outputNoReadStringCtrl.ParamStatus.Modified = false;
        }

        /// <summary>
        /// Only the token-1 images are regenerated, from tokens[0] and tokens[2]; the second tokens
        /// do not affect any picture here.
        /// </summary>
        private void UpdateParameterControls()
        {
            // update the token 1 value in the header menu image
            messageHeaderImages.Images[1] = DrawTokenImage(tokens[0].TempValue, messageHeaderImages.Images[1]);
            // redraw image
            messageHeaderMenu.ImageList = messageHeaderImages;
            // redraw menu items
            UpdateMenuItems(messageHeaderMenu, false);

            // update the token 1 value in the label header/footer menu image
            labelHeaderFooterImages.Images[1] = DrawTokenImage(tokens[2].TempValue, labelHeaderFooterImages.Images[1]);
            // redraw image
            labelHeaderFooterMenu.ImageList = labelHeaderFooterImages;
            // redraw menu items
            UpdateMenuItems(labelHeaderFooterMenu, false);

            // update button settings according to updated tokens
            UpdateButtonSettings();
        }

        /// <summary>
        /// Returns a new bitmap with the size of the given image, cleared to transparent, with the
        /// token name drawn in black near its centre; the old image supplies only the dimensions.
        /// </summary>
        private Image DrawTokenImage(char tokenValue, Image image)
        {
            // Index equals character code: codes 0 to 32 are shown by their ASCII control names,
            // e.g. 13 becomes "CR" and 32 becomes "SP".
            string[] nameOfTokens = new string[] { "NULL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL", "BS",
                "HT", "LF", "VT", "FF", "CR", "SO", "SI", "DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB",
                "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US", "SP" };
            // define new image with changed value settings
            Bitmap newImage = new Bitmap(image);
            // init a graphic object
            Graphics graphicsContainer = Graphics.FromImage(newImage);
            // initialize the font
            Font font = new Font("Arial", 14);

            // get the token string
            string token = String.Empty;
            // Characters 33 and above are drawn as themselves, e.g. 'A' becomes "A".
            if (tokenValue < nameOfTokens.Length)
                token = nameOfTokens[tokenValue];
            else
                token = string.Format(CultureInfo.InvariantCulture, "{0}", tokenValue);

            // size of the string to draw
            SizeF textSize = graphicsContainer.MeasureString(token, font);
            // point to draw the string (center based on the string)
            Point drawPostion = new Point((int)Math.Max(0, image.Size.Width - textSize.Width) / 2,
                (int)Math.Max(0, image.Size.Height - textSize.Height) / 2);



            // Clearing erases the copied pixels, so nothing of the original picture remains behind
            // the text.
            graphicsContainer.Clear(Color.Transparent);
            graphicsContainer.SmoothingMode = SmoothingMode.HighQuality;
            // The position centres the measured text, e.g. a 48-wide image and 30-wide text give X
            // = (48-30)/2 = 9; text wider than the image is clamped to start at 0.
            graphicsContainer.DrawString(token, font, Brushes.Black, drawPostion,
                new StringFormat(StringFormatFlags.FitBlackBox));

            // return the new image
            return newImage;
        }

        /// <summary>
        /// Updates all parameter of the <code>buttonList</code> group (message header, label header, label footer),
        /// calls the updateButtonSettings() function to update each single button and after that the updateButtonState()
        /// method to update the corresponding group status picture
        /// </summary>
        /// <param name="buttonList">list of buttons (message header, label header, label footer)</param>
        private void UpdateButtonSettings(List<SplitButton> buttonList)
        {
            // first get the status picture for the param settings
            var statusPicture = buttonList[0].Parent.Controls.OfType<ParamStatusPicture>().FirstOrDefault();

            // update all buttons of the group
            foreach (SplitButton button in buttonList)
                UpdateParameterButton(button);

            // update button group status picture
            UpdateButtonState(buttonList, statusPicture);
        }

        /// <summary>
        /// Updates the settings of all buttons, depending on changed tokens, dropdown menu access or manipulation
        /// </summary>
        private void UpdateButtonSettings()
        {
            // first update the message header settings
            UpdateButtonSettings(messageHeaderButtons);
            // second update the label header settings
            UpdateButtonSettings(labelHeaderButtons);
            // at last update the label footer settings
            UpdateButtonSettings(labelFooterButtons);
        }

        /// <summary>
        /// Updates the state of the parameter with status picture <code>statusPicture</code>
        /// </summary>
        /// <param name="buttonList">Parent list of the buttons</param>
        /// <param name="statusPicture">the group status picture</param>
        private void UpdateButtonState(List<SplitButton> buttonList, ParamStatusPicture statusPicture)
        {
            // Update group button state
            statusPicture.Modified = false;
            // The group flags start false and are OR-ed over the buttons, so one modified button
            // marks the whole group modified, and both flags can be set at once by different
            // buttons.
            statusPicture.DifferntFromDefault = false;
            // check if one button is marked as modified (or not) to set the group state
            foreach (SplitButton button in buttonList)
            {
                // Unboxing Tag requires every button's Tag to hold an eParamState.
                statusPicture.Modified |= eParamState.Modified == (eParamState)button.Tag;
                statusPicture.DifferntFromDefault |= eParamState.DifferentFromDefault == (eParamState)button.Tag;
            }
        }

        /// <summary>
        /// Refreshes all three group pictures and then the monitor; it runs after every
        /// single-button update, so the preview follows each change.
        /// </summary>
        private void UpdateButtonState()
        {
            UpdateButtonState(messageHeaderButtons, messageHeaderStatusPicture);
            UpdateButtonState(labelHeaderButtons, labelHeaderStatusPicture);
            UpdateButtonState(labelFooterButtons, labelFooterStatusPicture);

            UpdateFormatMonitor();
        }

        /// <summary>
        /// Fired for both shared menus; the source button decides which parameter is written, and
        /// the clicked item's image index decides the value.
        /// </summary>
        private void OnOutputModeMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ContextMenuStrip menu = null;
            ToolStripItem menuItem = null;
            SplitButton button = null;
            BaseParameter parameter = null;
            int index = -1;

            // get the parent menu object
            menu = (sender as ContextMenuStrip);
            if (menu == null) return;

            // get the corresponding button
            button = (((Control.ControlAccessibleObject)menu.SourceControl.AccessibilityObject).Owner as SplitButton);
            // Several buttons share one menu, so the button is recovered from the control that
            // opened it through its accessibility owner; anything that is not a SplitButton ends
            // the handler.
            if (button == null) return;

            // get the parameter of the button
            parameter = DataService.GetParameterById(button.ID);
            if (parameter == null) return;

            // get the selected item image index
            menuItem = e.ClickedItem;
            if (menuItem == null) return;

            // Only WordSelection parameters are written, with the selected item's Value narrowed
            // to ushort; any other parameter type is still passed on so its group states refresh.
            index = menuItem.ImageIndex;
            // -1 means no image index was assigned to the item, so there is no selection to map.
            if (index == -1) return;

            // change the parameter value
            if (parameter is WordSelection param)
                param.TempValue = (ushort)param.SelectionItems[index].Value;

            // update the parameter button and its settings
            UpdateParameterButton(button, parameter);
        }

        private void UpdateParameterButton(SplitButton button)
        {
            // get the parameter
            var parameter = DataService.GetParameterById(button.ID);

            // update the button state
            UpdateParameterButton(button, parameter);
        }

        /// <summary>
        /// The image index follows the parameter's selected item index, so the button image matches
        /// the menu entry that selects that value; non-WordSelection parameters leave the button as
        /// it is.
        /// </summary>
        private void UpdateParameterButton(SplitButton button, BaseParameter parameter)
        {
            // switch to the parameter type
            if (parameter is WordSelection param)
            {
                // get the temporary value
                var tempValue = param.TempValue;

                // set the button image
                button.ImageIndex = param.TempValueItemIndex();

                // set the tooltip
                toolTip.SetToolTip(button, param.TempValueItem().ToString());

                // check if the current value and temporary value are same or not
                button.Tag = eParamState.Normal;
                // An unsaved change takes precedence over a difference from default; e.g. with
                // current 2 and default 0, temp 2 gives DifferentFromDefault, temp 3 gives
                // Modified, and temp 0 with current 0 stays Normal.
                if (tempValue != param.CurrentValue)
                    // mark button as modified
                    button.Tag = eParamState.Modified;
                else
                    if (tempValue != param.DefaultValue)
                    // mark button as different from default
                    button.Tag = eParamState.DifferentFromDefault;
            }
            // update the button state
            UpdateButtonState();
        }

        /// <summary>
        /// Opens the Output format section in the properties dialog
        /// </summary>
        private void OnOutputPropertiesButtonClick(object sender, EventArgs e)
        {
            //  Find "Output Format" section
            var treeNode = TreeView.Nodes.Find("Config-Output-Properties", true).FirstOrDefault();

            //  Select parent element if available
            if (treeNode != null)
                TreeView.SelectedNode = treeNode;
        }

        /// <summary>
        /// Overload method
        /// </summary>
        private void AddMonitorImage(SplitButton button, int index, Size imageMargin, ref Point imagePosition)
        {
            // The tooltip is the menu item at the same index, which relies on menu order matching
            // image order; it holds the translated text set by UpdateMenuItems.
            AddMonitorImage(button.ImageList, index, button.ContextMenuStrip.Items[index].Text, imageMargin, ref imagePosition);
        }

        /// <summary>
        /// Adds the corresponding image next to the previous one to the monitor panel.
        /// </summary>
        /// <param name="imageList">The image list with the desired image</param>
        /// <param name="index">image index</param>
        /// <param name="imageMargin">distance to the next image</param>
        /// <param name="imagePosition">current position of the image</param>
        private void AddMonitorImage(ImageList imageList, int index, string toolTip, Size imageMargin, ref Point imagePosition)
        {
            // store image size
            Size imageSize = imageList.ImageSize;

            // add new image
            PictureBox image = new PictureBox();
            // Each PictureBox takes the list's ImageSize; the caller's imagePosition then moves
            // right by that width plus the margin, so successive calls lay images out in a row.
            image.Size = imageSize;
            image.Location = imagePosition;
            image.Image = imageList.Images[index];

            outputFormatMonitorPanel.Controls.Add(image);
            // this.toolTip is the shared ToolTip field, while the parameter named toolTip is the
            // text to show.
            this.toolTip.SetToolTip(image, toolTip);

            // update the image position
            imagePosition.X += imageSize.Width + imageMargin.Width;
        }


        /// <summary>
        /// Very simple output format monitor. Shows the configuration of the output format parameters.
        /// </summary>
        private void UpdateFormatMonitor()
        {
            // delete all images
            var oldImages = outputFormatMonitorPanel.Controls.Cast<Control>().ToList();
            // References are copied first because Clear empties the collection without disposing
            // the controls; the loop then disposes the old PictureBoxes.
            outputFormatMonitorPanel.Controls.Clear();
            foreach (Control oldImage in oldImages)
                oldImage.Dispose();

            // the distances between the images
            Size columnImageMargin = new Size(30, 30);
            // With these margins the first image sits at (10, 10), each following image starts its
            // width plus 10 further right, and a wrapped row starts 40 pixels lower.
            Size imageMargin = new Size(10, 10);
            Point imagePosition = new Point(imageMargin);

            // get the value of the decode property parameter
            int counter = 1;
            // Number of label blocks to draw; any failure while reading or casting the parameter
            // falls back to one block, and a value of 0 draws no label blocks at all.
            try { counter = ((ByteParameter)DataService.GetParameterById("decode.property.labels_to_decode")).TempValue; }
            catch { counter = 1; }

            // message header
            foreach (SplitButton button in messageHeaderButtons)
            {
                int imagePostion = button.ImageIndex;

                // Index 0 is the no-output choice, so buttons set to it add nothing to the
                // preview.
                if (imagePostion > 0)
                    AddMonitorImage(button, imagePostion, imageMargin, ref imagePosition);
            }

            // Each iteration draws one label: its header images, the barcode image, then its
            // footer images.
            for (int labelCounter = 0; labelCounter < counter; labelCounter++)
            {
                // if the mode is sequential and there where messageHeaderImage added, start with the first 
                // label footer in the next line.
                if (outputMessageModeCtrl.EditCtrl.SelectedIndex == 0 && imagePosition.X > imageMargin.Width)
                {
                    // Example with 40-pixel-wide images: two header images move X from 10 to 110,
                    // so the first label block wraps to X 10 and Y 50; every later block wraps
                    // too, because the block before it has moved X past 10.
                    imagePosition.X = imageMargin.Width;
                    imagePosition.Y += imageMargin.Height + columnImageMargin.Height;
                }

                // label header
                foreach (SplitButton button in labelHeaderButtons)
                {
                    int imagePostion = button.ImageIndex;

                    if (imagePostion > 0)
                        AddMonitorImage(button, imagePostion, imageMargin, ref imagePosition);
                }

                // decode result
                AddMonitorImage(barcodeImageList, 0, "Barcode Label", imageMargin, ref imagePosition);

                // label footer
                foreach (SplitButton button in labelFooterButtons)
                {
                    int imagePostion = button.ImageIndex;

                    if (imagePostion > 0)
                        AddMonitorImage(button, imagePostion, imageMargin, ref imagePosition);
                }
            }
        }

        
        /// <summary>
        /// The message mode affects only row wrapping in the preview, so rebuilding the monitor is
        /// enough.
        /// </summary>
        private void OnMessageMode_Changed(object sender, EventArgs evArgs)
        {
            UpdateFormatMonitor();
        }

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the menus, image lists and tooltip that were created with it; child
            // controls are disposed by the base class.
            if (disposing && (components != null))
                components.Dispose();
            
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputFormatCtrl));
            this.outputFormatGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.messageHeaderGroupBox = new System.Windows.Forms.GroupBox();
            this.messageHeaderStatusPicture = new Ixmerix.UIControlLibrary.ParamStatusPicture();
            this.messageHeaderMode1Button = new Telnelin.SplitButton.SplitButton();
            this.messageHeaderMode2Button = new Telnelin.SplitButton.SplitButton();
            this.outputMessageModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.outputNoReadStringCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.labelHeaderGroupBox = new System.Windows.Forms.GroupBox();
            this.labelHeaderStatusPicture = new Ixmerix.UIControlLibrary.ParamStatusPicture();
            this.labelHeaderMode3Button = new Telnelin.SplitButton.SplitButton();
            this.labelHeaderMode2Button = new Telnelin.SplitButton.SplitButton();
            this.labelHeaderMode1Button = new Telnelin.SplitButton.SplitButton();
            this.outputPropertiesButton = new System.Windows.Forms.Button();
            this.labelFooterGroupBox = new System.Windows.Forms.GroupBox();
            this.labelFooterStatusPicture = new Ixmerix.UIControlLibrary.ParamStatusPicture();
            this.labelFooterMode3Button = new Telnelin.SplitButton.SplitButton();
            this.labelFooterMode2Button = new Telnelin.SplitButton.SplitButton();
            this.labelFooterMode1Button = new Telnelin.SplitButton.SplitButton();
            this.messageHeaderMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.headerNoneOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.headerTokenMode1 = new System.Windows.Forms.ToolStripMenuItem();
            this.headerNoOfGoodReadLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.headerNoScansSinceStart = new System.Windows.Forms.ToolStripMenuItem();
            this.messageHeaderImages = new System.Windows.Forms.ImageList(this.components);
            this.labelHeaderFooterMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.labelNoneOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.labelTokenMode1 = new System.Windows.Forms.ToolStripMenuItem();
            this.labelNoOfLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.labelCodeType = new System.Windows.Forms.ToolStripMenuItem();
            this.labelNoOfDigits = new System.Windows.Forms.ToolStripMenuItem();
            this.labelScanQuality = new System.Windows.Forms.ToolStripMenuItem();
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
            this.messageHeaderStatusPicture.State = Ixmerix.UIControlLibrary.eParamState.Normal;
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
            this.labelHeaderStatusPicture.State = Ixmerix.UIControlLibrary.eParamState.Normal;
            this.labelHeaderStatusPicture.TabIndex = 5;
            this.labelHeaderStatusPicture.TabStop = false;
            this.labelHeaderStatusPicture.Unconfirmed = false;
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
            this.labelFooterStatusPicture.State = Ixmerix.UIControlLibrary.eParamState.Normal;
            this.labelFooterStatusPicture.TabIndex = 5;
            this.labelFooterStatusPicture.TabStop = false;
            this.labelFooterStatusPicture.Unconfirmed = false;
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
            this.headerNoOfGoodReadLabel,
            this.headerNoScansSinceStart});
            this.messageHeaderMenu.Name = "contextMenuStrip1";
            this.messageHeaderMenu.Size = new System.Drawing.Size(196, 92);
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
            // messageHeaderImages
            // 
            this.messageHeaderImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("messageHeaderImages.ImageStream")));
            this.messageHeaderImages.TransparentColor = System.Drawing.Color.Transparent;
            this.messageHeaderImages.Images.SetKeyName(0, "none_output.png");
            this.messageHeaderImages.Images.SetKeyName(1, "token_mode1.png");
            this.messageHeaderImages.Images.SetKeyName(2, "no_of_good_read_label.png");
            this.messageHeaderImages.Images.SetKeyName(3, "no_scans_since_start.png");
            // 
            // labelHeaderFooterMenu
            // 
            this.labelHeaderFooterMenu.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.labelHeaderFooterMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelNoneOutput,
            this.labelTokenMode1,
            this.labelNoOfLabel,
            this.labelCodeType,
            this.labelNoOfDigits,
            this.labelScanQuality});
            this.labelHeaderFooterMenu.Name = "labelHeaderFooterMenu";
            this.labelHeaderFooterMenu.Size = new System.Drawing.Size(177, 158);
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
            // labelNoOfLabel
            // 
            this.labelNoOfLabel.Name = "labelNoOfLabel";
            this.labelNoOfLabel.Size = new System.Drawing.Size(176, 22);
            this.labelNoOfLabel.Text = "no_of_label";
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
            // labelScanQuality
            // 
            this.labelScanQuality.Name = "labelScanQuality";
            this.labelScanQuality.Size = new System.Drawing.Size(176, 22);
            this.labelScanQuality.Text = "scan_quality";
            // 
            // labelHeaderFooterImages
            // 
            this.labelHeaderFooterImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("labelHeaderFooterImages.ImageStream")));
            this.labelHeaderFooterImages.TransparentColor = System.Drawing.Color.Transparent;
            this.labelHeaderFooterImages.Images.SetKeyName(0, "none_output.png");
            this.labelHeaderFooterImages.Images.SetKeyName(1, "token_mode1.png");
            this.labelHeaderFooterImages.Images.SetKeyName(2, "no_of_labels.png");
            this.labelHeaderFooterImages.Images.SetKeyName(3, "code_type.png");
            this.labelHeaderFooterImages.Images.SetKeyName(4, "no_of_digits.png");
            this.labelHeaderFooterImages.Images.SetKeyName(5, "label_quality.png");
            // 
            // outputFormatMonitorGroupBox
            // 
            this.outputFormatMonitorGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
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
        #endregion
    }
}
