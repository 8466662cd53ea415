/*
 * Shows one checkbox per code type (the UPC/EAN variants, Code39, Code93, Code128, Codabar, ITF
 * 2of5, MSI Plessey and three RSS variants), each bound to a device parameter through the
 * parameter data service, plus a "..." button per row that jumps to that code type's page in the
 * navigation tree. The constructor resolves its services from the lookup, then sets texts, button
 * tags and bindings in that order. While the control has a parent it listens to the event client:
 * value changes refresh every checkbox, and a save clears their modified markers once the data
 * service is no longer dirty. Removing it from its parent drops both subscriptions.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using log4net;

using Ixmerix.UIControlLibrary;

using Telnelin.Common.Data;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;

using Alrotra.CR50.Parameter;


namespace Alrotra.CR50UI.Configuration
{
   /// <summary>
   /// Every handler below works through the service fields filled in by the public constructor.
   /// </summary>
   public class DecoderCtrl : DtmAppContentBase
   {

      #region Constructor

      /// <summary>
      /// Only builds the designer controls; all service fields stay null and nothing is bound.
      /// </summary>
      private DecoderCtrl()
      {
         InitializeComponent();
      }


      /// <summary>
      /// InitializeComponent must run before InitializeContent and InitializeBinding, because both
      /// write to the controls it creates. ApplyLanguage runs after them, so it sees the finished
      /// texts.
      /// </summary>
      public DecoderCtrl(Lookup lookup)
      {

         this.lookup = lookup;

         InitializeComponent();

         // With a null lookup every service field and treeView stay null.
         if (this.lookup != null)
         {

            cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
            logger = this.lookup.LookFor<ILogService>().GetLogger(GetType().Name);
            eventClient = this.lookup.LookFor<EventClient>();
            dataStorage = this.lookup.LookFor<DataStorage>();
            dataService = this.lookup.LookFor<IParameterDataService>();
            // This is the tree that codeTypeSettingsBtn_Click searches by node key.
            treeView = this.lookup.LookFor<DtmArea>().DtmClientArea.NavContent;

         }

         InitializeContent();
         InitializeBinding();

         cultureSwitcher.ApplyLanguage(this);
         logger.Debug("Control started");

      }

      #endregion


      private void InitializeContent()
      {

         // Resource texts replace the designer placeholder texts, such as "decoderGroupBox".
         decoderGroupBox.Text = Resource1.decoder_overview;

         upcEEnabledCtrl.CheckBox.Text = Resource1.codeUpcEan_UpcEenabled;
         ean13EnabledCtrl.CheckBox.Text = Resource1.codeUpcEan_Ean13enabled;
         ean8EnabledCtrl.CheckBox.Text = Resource1.codeUpcEan_Ean8enabled;
         upcAEnabledCtrl.CheckBox.Text = Resource1.codeUpcEan_UpcAenabled;

         code39EnabledCtrl.CheckBox.Text = Resource1.code39_enabled;
         code93EnabledCtrl.CheckBox.Text = Resource1.code93_enabled;
         code128EnabledCtrl.CheckBox.Text = Resource1.code128_enabled;
         codabarEnabledCtrl.CheckBox.Text = Resource1.codabar_enabled;
         codeItf2of5EnabledCtrl.CheckBox.Text = Resource1.ift2of5_enabled;
         msiPlesseyEnabledCtrl.CheckBox.Text = Resource1.msiPlessey_enabled;

         rss14EnabledCtrl.CheckBox.Text = Resource1.rss14_enabled;
         rssLimitedEnabledCtrl.CheckBox.Text = Resource1.rssLimited_enabled;
         rssExpandedEnabledCtrl.CheckBox.Text = Resource1.rssExpanded_enabled;

         // The tags set here are the node keys read by codeTypeSettingsBtn_Click.
         InitCodeTypeSettingsButtons();

      }


      /// <summary>
      /// Several buttons share one key. All four UPC/EAN buttons carry "Config-Decoder-UPC_EAN", so
      /// ean8Btn and upcABtn select the same tree node; the three RSS buttons likewise share one
      /// key.
      /// </summary>
      private void InitCodeTypeSettingsButtons()
      {

         // UPC_EAN
         upcEBtn.Tag = upcABtn.Tag = ean8Btn.Tag = ean13Btn.Tag = "Config-Decoder-UPC_EAN";

         // Code39
         code39Btn.Tag = "Config-Decoder-Code39";

         // Code93
         code93Btn.Tag = "Config-Decoder-Code93";

         // Code128
         code128Btn.Tag = "Config-Decoder-Code128";

         // Codabar
         codabarBtn.Tag = "Config-Decoder-CodeCodabar";

         // Interleaved 2of5
         codeItf2of5Btn.Tag = "Config-Decoder-CodeItf2of5";

         // MSI Plessey
         msiPlesseyBtn.Tag = "Config-Decoder-CodeMsiPlessey";

         // RSS
         rss14Btn.Tag = rssLimitedBtn.Tag = rssExpandedBtn.Tag = "Config-Decoder-CodeRssGs1";

      }


      /// <summary>
      /// Each checkbox gets its Id (CR50.group.parameter) before BindParamCtrl is called, so the
      /// binding sees the right parameter. Each also receives the DisplayHelp handler. A new code
      /// type needs all three steps, plus entries in ResetAllValidModifiedStates and
      /// UpdateParameterControls.
      /// </summary>
      private void InitializeBinding()
      {

         upcEEnabledCtrl.Id = "CR50.codeUpcEan.codeUpcEan_UpcEenabled";
         dataService.BindParamCtrl(upcEEnabledCtrl);
         upcEEnabledCtrl.DisplayHelp = DisplayHelp;

         ean13EnabledCtrl.Id = "CR50.codeUpcEan.codeUpcEan_Ean13enabled";
         dataService.BindParamCtrl(ean13EnabledCtrl);
         ean13EnabledCtrl.DisplayHelp = DisplayHelp;

         ean8EnabledCtrl.Id = "CR50.codeUpcEan.codeUpcEan_Ean8enabled";
         dataService.BindParamCtrl(ean8EnabledCtrl);
         ean8EnabledCtrl.DisplayHelp = DisplayHelp;

         upcAEnabledCtrl.Id = "CR50.codeUpcEan.codeUpcEan_UpcAenabled";
         dataService.BindParamCtrl(upcAEnabledCtrl);
         upcAEnabledCtrl.DisplayHelp = DisplayHelp;


         code39EnabledCtrl.Id = "CR50.code39.code39_enabled";
         dataService.BindParamCtrl(code39EnabledCtrl);
         code39EnabledCtrl.DisplayHelp = DisplayHelp;

         code93EnabledCtrl.Id = "CR50.code93.code93_enabled";
         dataService.BindParamCtrl(code93EnabledCtrl);
         code93EnabledCtrl.DisplayHelp = DisplayHelp;

         code128EnabledCtrl.Id = "CR50.code128.code128_enabled";
         dataService.BindParamCtrl(code128EnabledCtrl);
         code128EnabledCtrl.DisplayHelp = DisplayHelp;

         codabarEnabledCtrl.Id = "CR50.codabar.codabar_enabled";
         dataService.BindParamCtrl(codabarEnabledCtrl);
         codabarEnabledCtrl.DisplayHelp = DisplayHelp;

         codeItf2of5EnabledCtrl.Id = "CR50.itf2of5.ift2of5_enabled";
         dataService.BindParamCtrl(codeItf2of5EnabledCtrl);
         codeItf2of5EnabledCtrl.DisplayHelp = DisplayHelp;

         msiPlesseyEnabledCtrl.Id = "CR50.msiPlessey.msiPlessey_enabled";
         dataService.BindParamCtrl(msiPlesseyEnabledCtrl);
         msiPlesseyEnabledCtrl.DisplayHelp = DisplayHelp;

         rss14EnabledCtrl.Id = "CR50.rss.rss14_enabled";
         dataService.BindParamCtrl(rss14EnabledCtrl);
         rss14EnabledCtrl.DisplayHelp = DisplayHelp;

         rssLimitedEnabledCtrl.Id = "CR50.rss.rssLimited_enabled";
         dataService.BindParamCtrl(rssLimitedEnabledCtrl);
         rssLimitedEnabledCtrl.DisplayHelp = DisplayHelp;

         rssExpandedEnabledCtrl.Id = "CR50.rss.rssExpanded_enabled";
         dataService.BindParamCtrl(rssExpandedEnabledCtrl);
         rssExpandedEnabledCtrl.DisplayHelp = DisplayHelp;

      }



      /// <summary>
      /// Subscribing while parented and unsubscribing when detached keeps a removed page from
      /// reacting to events or staying referenced by eventClient's handlers.
      /// </summary>
      protected override void OnParentChanged(EventArgs e)
      {
         if (Parent != null)
         {
            eventClient.OnAfterSave += OnAfterSave;
            eventClient.OnParameterValueChanged += OnParameterValueChanged;
            // Refreshing on attach shows any values that changed while the page had no parent.
            UpdateParameterControls();
         }
         else
         {
            eventClient.OnAfterSave -= OnAfterSave;
            eventClient.OnParameterValueChanged -= OnParameterValueChanged;
         }
         // The base handler runs after the subscriptions are updated.
         base.OnParentChanged(e);
      }

      #region Eventhandler

      /// <summary>
      /// Raised by eventClient after a save.
      /// </summary>
      private void OnAfterSave()
      {
         ResetAllValidModifiedStates();
      }


      /// <summary>
      /// The modified markers are cleared only when dataService reports no unsaved changes. If the
      /// data is still dirty after the save, every marker stays as it was.
      /// </summary>
      private void ResetAllValidModifiedStates()
      {
         if (!dataService.IsDirty)
         {
            upcEEnabledCtrl.ParamStatus.Modified = false;
            upcEEnabledCtrl.ParamStatus.Modified = false;
            ean13EnabledCtrl.ParamStatus.Modified = false;
            ean8EnabledCtrl.ParamStatus.Modified = false;
            upcAEnabledCtrl.ParamStatus.Modified = false;

            code39EnabledCtrl.ParamStatus.Modified = false;
            code93EnabledCtrl.ParamStatus.Modified = false;
            code128EnabledCtrl.ParamStatus.Modified = false;
            codabarEnabledCtrl.ParamStatus.Modified = false;
            codeItf2of5EnabledCtrl.ParamStatus.Modified = false;
            msiPlesseyEnabledCtrl.ParamStatus.Modified = false;

            rss14EnabledCtrl.ParamStatus.Modified = false;
            rssLimitedEnabledCtrl.ParamStatus.Modified = false;
            rssExpandedEnabledCtrl.ParamStatus.Modified = false;
         }
      }


      /// <summary>
      /// Raised by eventClient whenever a parameter value changes, whichever page changed it.
      /// </summary>
      private void OnParameterValueChanged()
      {
         UpdateParameterControls();
      }


      /// <summary>
      /// Pulls the current value of each bound parameter from dataService into its checkbox. It
      /// runs on attach and on every parameter-change event.
      /// </summary>
      private void UpdateParameterControls()
      {

         dataService.UpdateParamCtrl(upcEEnabledCtrl);
         dataService.UpdateParamCtrl(upcEEnabledCtrl);
         dataService.UpdateParamCtrl(ean13EnabledCtrl);
         dataService.UpdateParamCtrl(ean8EnabledCtrl);
         dataService.UpdateParamCtrl(upcAEnabledCtrl);

         dataService.UpdateParamCtrl(code39EnabledCtrl);
         dataService.UpdateParamCtrl(code93EnabledCtrl);
         dataService.UpdateParamCtrl(code128EnabledCtrl);
         dataService.UpdateParamCtrl(codabarEnabledCtrl);
         dataService.UpdateParamCtrl(codeItf2of5EnabledCtrl);
         dataService.UpdateParamCtrl(msiPlesseyEnabledCtrl);

         dataService.UpdateParamCtrl(rss14EnabledCtrl);
         dataService.UpdateParamCtrl(rssLimitedEnabledCtrl);
         dataService.UpdateParamCtrl(rssExpandedEnabledCtrl);

      }


      /// <summary>
      /// Shared Click handler for all thirteen "..." buttons wired in InitializeComponent.
      /// </summary>
      private void codeTypeSettingsBtn_Click(object sender, EventArgs e)
      {

         TreeNode node = null;
         string nodeKey = string.Empty;

         Button btn = sender as Button;
         // A sender that is not a Button is ignored.
         if (btn == null)
         {
            return;
         }

         nodeKey = btn.Tag as string;

         // The tree is searched only if it was resolved and the key is not empty. Find with true
         // searches nodes at every depth by their Name.
         if (treeView != null && nodeKey != string.Empty)
         {
            var nodes = treeView.Nodes.Find(nodeKey, true);
            // If several nodes share the key, the first match wins. If none match, the current
            // selection is left unchanged.
            if (nodes.Length > 0)
            {
               node = nodes[0];
            }
         }

         if (node != null)
         {
            // For example, clicking code39Btn selects the node named "Config-Decoder-Code39".
            treeView.SelectedNode = node;
         }

      }

      #endregion



      #region Component

      /// <summary>
      /// Freigabe aller verwendeten Ressourcen.
      /// </summary>
      /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
      protected override void Dispose(bool disposing)
      {
         // Contained components are released only on an explicit dispose, not during finalization.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         // The base class releases the child controls.
         base.Dispose(disposing);
      }


      /// <summary>
      /// Erforderliche Methode für die Designerunterstützung.
      /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
      /// </summary>
      private void InitializeComponent()
      {
         this.decoderGroupBox = new LeGroupBox();
         this.decoderTable = new TableLayoutPanel();
         this.decoderCode39Panel = new Panel();
         this.code39Btn = new Button();
         this.code39EnabledCtrl = new CheckParamCtrl();
         this.decoderCode93Panel = new Panel();
         this.code93Btn = new Button();
         this.code93EnabledCtrl = new CheckParamCtrl();
         this.decoderCode128Panel = new Panel();
         this.code128Btn = new Button();
         this.code128EnabledCtrl = new CheckParamCtrl();
         this.decoderCodabarPanel = new Panel();
         this.codabarBtn = new Button();
         this.codabarEnabledCtrl = new CheckParamCtrl();
         this.decoderCodeItf2of5Panel = new Panel();
         this.codeItf2of5Btn = new Button();
         this.codeItf2of5EnabledCtrl = new CheckParamCtrl();
         this.decoderCodeMsiPlesseyPanel = new Panel();
         this.msiPlesseyBtn = new Button();
         this.msiPlesseyEnabledCtrl = new CheckParamCtrl();
         this.decoderRss14Panel = new Panel();
         this.rss14Btn = new Button();
         this.rss14EnabledCtrl = new CheckParamCtrl();
         this.decoderRssExpandedPanel = new Panel();
         this.rssExpandedBtn = new Button();
         this.rssExpandedEnabledCtrl = new CheckParamCtrl();
         this.decoderRssLimitedPanel = new Panel();
         this.rssLimitedBtn = new Button();
         this.rssLimitedEnabledCtrl = new CheckParamCtrl();
         this.decoderEan8Panel = new Panel();
         this.ean8Btn = new Button();
         this.ean8EnabledCtrl = new CheckParamCtrl();
         this.decoderEan13Panel = new Panel();
         this.ean13Btn = new Button();
         this.ean13EnabledCtrl = new CheckParamCtrl();
         this.decoderUpcAPanel = new Panel();
         this.upcABtn = new Button();
         this.upcAEnabledCtrl = new CheckParamCtrl();
         this.decoderUpcEPanel = new Panel();
         this.upcEBtn = new Button();
         this.upcEEnabledCtrl = new CheckParamCtrl();
         this.decoderGroupBox.SuspendLayout();
         this.decoderTable.SuspendLayout();
         this.decoderCode39Panel.SuspendLayout();
         this.decoderCode93Panel.SuspendLayout();
         this.decoderCode128Panel.SuspendLayout();
         this.decoderCodabarPanel.SuspendLayout();
         this.decoderCodeItf2of5Panel.SuspendLayout();
         this.decoderCodeMsiPlesseyPanel.SuspendLayout();
         this.decoderRss14Panel.SuspendLayout();
         this.decoderRssExpandedPanel.SuspendLayout();
         this.decoderRssLimitedPanel.SuspendLayout();
         this.decoderEan8Panel.SuspendLayout();
         this.decoderEan13Panel.SuspendLayout();
         this.decoderUpcAPanel.SuspendLayout();
         this.decoderUpcEPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // decoderGroupBox
         // 
         this.decoderGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         this.decoderGroupBox.Controls.Add(this.decoderTable);
         this.decoderGroupBox.Location = new Point(10, 10);
         this.decoderGroupBox.Name = "decoderGroupBox";
         this.decoderGroupBox.Padding = new Padding(2);
         this.decoderGroupBox.Size = new System.Drawing.Size(680, 302);
         this.decoderGroupBox.TabIndex = 3;
         this.decoderGroupBox.Text = "decoderGroupBox";
         // 
         // decoderTable
         // 
         this.decoderTable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         this.decoderTable.AutoScroll = true;
         this.decoderTable.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
         this.decoderTable.ColumnCount = 2;
         this.decoderTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
         this.decoderTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
         this.decoderTable.Controls.Add(this.decoderCode39Panel, 0, 2);
         this.decoderTable.Controls.Add(this.decoderCode93Panel, 1, 2);
         this.decoderTable.Controls.Add(this.decoderCode128Panel, 0, 3);
         this.decoderTable.Controls.Add(this.decoderCodabarPanel, 1, 3);
         this.decoderTable.Controls.Add(this.decoderCodeItf2of5Panel, 0, 4);
         this.decoderTable.Controls.Add(this.decoderCodeMsiPlesseyPanel, 1, 4);
         this.decoderTable.Controls.Add(this.decoderRss14Panel, 0, 5);
         this.decoderTable.Controls.Add(this.decoderRssExpandedPanel, 0, 6);
         this.decoderTable.Controls.Add(this.decoderRssLimitedPanel, 1, 5);
         this.decoderTable.Controls.Add(this.decoderEan8Panel, 0, 0);
         this.decoderTable.Controls.Add(this.decoderEan13Panel, 0, 1);
         this.decoderTable.Controls.Add(this.decoderUpcAPanel, 1, 0);
         this.decoderTable.Controls.Add(this.decoderUpcEPanel, 1, 1);
         this.decoderTable.Location = new Point(5, 27);
         this.decoderTable.Name = "decoderTable";
         this.decoderTable.RowCount = 7;
         this.decoderTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
         this.decoderTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
         this.decoderTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
         this.decoderTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
         this.decoderTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
         this.decoderTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
         this.decoderTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
         this.decoderTable.Size = new System.Drawing.Size(670, 260);
         this.decoderTable.TabIndex = 1;
         // 
         // decoderCode39Panel
         // 
         this.decoderCode39Panel.Controls.Add(this.code39Btn);
         this.decoderCode39Panel.Controls.Add(this.code39EnabledCtrl);
         this.decoderCode39Panel.Location = new Point(4, 78);
         this.decoderCode39Panel.Name = "decoderCode39Panel";
         this.decoderCode39Panel.Size = new System.Drawing.Size(280, 30);
         this.decoderCode39Panel.TabIndex = 0;
         // 
         // code39Btn
         // 
         this.code39Btn.Location = new Point(206, 4);
         this.code39Btn.Name = "code39Btn";
         this.code39Btn.Size = new System.Drawing.Size(35, 23);
         this.code39Btn.TabIndex = 1;
         this.code39Btn.Text = "...";
         this.code39Btn.UseVisualStyleBackColor = true;
         this.code39Btn.Click += new EventHandler(this.codeTypeSettingsBtn_Click);
         // 
         // code39EnabledCtrl
         // 
         this.code39EnabledCtrl.AutoSize = true;
         this.code39EnabledCtrl.BackColor = Color.Transparent;
         this.code39EnabledCtrl.Location = new Point(3, 3);
         this.code39EnabledCtrl.Name = "code39EnabledCtrl";
         this.code39EnabledCtrl.Size = new System.Drawing.Size(200, 24);
         this.code39EnabledCtrl.TabIndex = 0;
         // 
         // decoderCode93Panel
         // 
         this.decoderCode93Panel.Controls.Add(this.code93Btn);
         this.decoderCode93Panel.Controls.Add(this.code93EnabledCtrl);
         this.decoderCode93Panel.Location = new Point(338, 78);
         this.decoderCode93Panel.Name = "decoderCode93Panel";
         this.decoderCode93Panel.Size = new System.Drawing.Size(280, 30);
         this.decoderCode93Panel.TabIndex = 0;
         // 
         // code93Btn
         // 
         this.code93Btn.Location = new Point(206, 4);
         this.code93Btn.Name = "code93Btn";
         this.code93Btn.Size = new System.Drawing.Size(35, 23);
         this.code93Btn.TabIndex = 1;
         this.code93Btn.Text = "...";
         this.code93Btn.UseVisualStyleBackColor = true;
         this.code93Btn.Click += new EventHandler(this.codeTypeSettingsBtn_Click);
         // 
         // code93EnabledCtrl
         // 
         this.code93EnabledCtrl.AutoSize = true;
         this.code93EnabledCtrl.BackColor = Color.Transparent;
         this.code93EnabledCtrl.Location = new Point(3, 3);
         this.code93EnabledCtrl.Name = "code93EnabledCtrl";
         this.code93EnabledCtrl.Size = new System.Drawing.Size(200, 24);
         this.code93EnabledCtrl.TabIndex = 0;
         // 
         // decoderCode128Panel
         // 
         this.decoderCode128Panel.Controls.Add(this.code128Btn);
         this.decoderCode128Panel.Controls.Add(this.code128EnabledCtrl);
         this.decoderCode128Panel.Location = new Point(4, 115);
         this.decoderCode128Panel.Name = "decoderCode128Panel";
         this.decoderCode128Panel.Size = new System.Drawing.Size(280, 30);
         this.decoderCode128Panel.TabIndex = 0;
         // 
         // code128Btn
         // 
         this.code128Btn.Location = new Point(206, 4);
         this.code128Btn.Name = "code128Btn";
         this.code128Btn.Size = new System.Drawing.Size(35, 23);
         this.code128Btn.TabIndex = 1;
         this.code128Btn.Text = "...";
         this.code128Btn.UseVisualStyleBackColor = true;
         this.code128Btn.Click += new EventHandler(this.codeTypeSettingsBtn_Click);
         // 
         // code128EnabledCtrl
         // 
         this.code128EnabledCtrl.AutoSize = true;
         this.code128EnabledCtrl.BackColor = Color.Transparent;
         this.code128EnabledCtrl.Location = new Point(3, 3);
         this.code128EnabledCtrl.Name = "code128EnabledCtrl";
         this.code128EnabledCtrl.Size = new System.Drawing.Size(200, 24);
         this.code128EnabledCtrl.TabIndex = 0;
         // 
         // decoderCodabarPanel
         // 
         this.decoderCodabarPanel.Controls.Add(this.codabarBtn);
         this.decoderCodabarPanel.Controls.Add(this.codabarEnabledCtrl);
         this.decoderCodabarPanel.Location = new Point(338, 115);
         this.decoderCodabarPanel.Name = "decoderCodabarPanel";
         this.decoderCodabarPanel.Size = new System.Drawing.Size(280, 30);
         this.decoderCodabarPanel.TabIndex = 0;
         // 
         // codabarBtn
         // 
         this.codabarBtn.Location = new Point(206, 4);
         this.codabarBtn.Name = "codabarBtn";
         this.codabarBtn.Size = new System.Drawing.Size(35, 23);
         this.codabarBtn.TabIndex = 1;
         this.codabarBtn.Text = "...";
         this.codabarBtn.UseVisualStyleBackColor = true;
         this.codabarBtn.Click += new EventHandler(this.codeTypeSettingsBtn_Click);
         // 
         // codabarEnabledCtrl
         // 
         this.codabarEnabledCtrl.AutoSize = true;
         this.codabarEnabledCtrl.BackColor = Color.Transparent;
         this.codabarEnabledCtrl.Location = new Point(3, 3);
         this.codabarEnabledCtrl.Name = "codabarEnabledCtrl";
         this.codabarEnabledCtrl.Size = new System.Drawing.Size(200, 24);
         this.codabarEnabledCtrl.TabIndex = 0;
         // 
         // decoderCodeItf2of5Panel
         // 
         this.decoderCodeItf2of5Panel.Controls.Add(this.codeItf2of5Btn);
         this.decoderCodeItf2of5Panel.Controls.Add(this.codeItf2of5EnabledCtrl);
         this.decoderCodeItf2of5Panel.Location = new Point(4, 152);
         this.decoderCodeItf2of5Panel.Name = "decoderCodeItf2of5Panel";
         this.decoderCodeItf2of5Panel.Size = new System.Drawing.Size(280, 30);
         this.decoderCodeItf2of5Panel.TabIndex = 0;
         // 
         // codeItf2of5Btn
         // 
         this.codeItf2of5Btn.Location = new Point(206, 4);
         this.codeItf2of5Btn.Name = "codeItf2of5Btn";
         this.codeItf2of5Btn.Size = new System.Drawing.Size(35, 23);
         this.codeItf2of5Btn.TabIndex = 1;
         this.codeItf2of5Btn.Text = "...";
         this.codeItf2of5Btn.UseVisualStyleBackColor = true;
         this.codeItf2of5Btn.Click += new EventHandler(this.codeTypeSettingsBtn_Click);
         // 
         // codeItf2of5EnabledCtrl
         // 
         this.codeItf2of5EnabledCtrl.AutoSize = true;
         this.codeItf2of5EnabledCtrl.BackColor = Color.Transparent;
         this.codeItf2of5EnabledCtrl.Location = new Point(3, 3);
         this.codeItf2of5EnabledCtrl.Name = "codeItf2of5EnabledCtrl";
         this.codeItf2of5EnabledCtrl.Size = new System.Drawing.Size(200, 24);
         this.codeItf2of5EnabledCtrl.TabIndex = 0;
         // 
         // decoderCodeMsiPlesseyPanel
         // 
         this.decoderCodeMsiPlesseyPanel.Controls.Add(this.msiPlesseyBtn);
         this.decoderCodeMsiPlesseyPanel.Controls.Add(this.msiPlesseyEnabledCtrl);
         this.decoderCodeMsiPlesseyPanel.Location = new Point(338, 152);
         this.decoderCodeMsiPlesseyPanel.Name = "decoderCodeMsiPlesseyPanel";
         this.decoderCodeMsiPlesseyPanel.Size = new System.Drawing.Size(280, 30);
         this.decoderCodeMsiPlesseyPanel.TabIndex = 0;
         // 
         // msiPlesseyBtn
         // 
         this.msiPlesseyBtn.Location = new Point(206, 4);
         this.msiPlesseyBtn.Name = "msiPlesseyBtn";
         this.msiPlesseyBtn.Size = new System.Drawing.Size(35, 23);
         this.msiPlesseyBtn.TabIndex = 1;
         this.msiPlesseyBtn.Text = "...";
         this.msiPlesseyBtn.UseVisualStyleBackColor = true;
         this.msiPlesseyBtn.Click += new EventHandler(this.codeTypeSettingsBtn_Click);
         // 
         // msiPlesseyEnabledCtrl
         // 
         this.msiPlesseyEnabledCtrl.AutoSize = true;
         this.msiPlesseyEnabledCtrl.BackColor = Color.Transparent;
         this.msiPlesseyEnabledCtrl.Location = new Point(3, 3);
         this.msiPlesseyEnabledCtrl.Name = "msiPlesseyEnabledCtrl";
         this.msiPlesseyEnabledCtrl.Size = new System.Drawing.Size(200, 24);
         this.msiPlesseyEnabledCtrl.TabIndex = 0;
         // 
         // decoderRss14Panel
         // 
         this.decoderRss14Panel.Controls.Add(this.rss14Btn);
         this.decoderRss14Panel.Controls.Add(this.rss14EnabledCtrl);
         this.decoderRss14Panel.Location = new Point(4, 189);
         this.decoderRss14Panel.Name = "decoderRss14Panel";
         this.decoderRss14Panel.Size = new System.Drawing.Size(280, 30);
         this.decoderRss14Panel.TabIndex = 0;
         // 
         // rss14Btn
         // 
         this.rss14Btn.Location = new Point(206, 4);
         this.rss14Btn.Name = "rss14Btn";
         this.rss14Btn.Size = new System.Drawing.Size(35, 23);
         this.rss14Btn.TabIndex = 1;
         this.rss14Btn.Text = "...";
         this.rss14Btn.UseVisualStyleBackColor = true;
         this.rss14Btn.Click += new EventHandler(this.codeTypeSettingsBtn_Click);
         // 
         // rss14EnabledCtrl
         // 
         this.rss14EnabledCtrl.AutoSize = true;
         this.rss14EnabledCtrl.BackColor = Color.Transparent;
         this.rss14EnabledCtrl.Location = new Point(3, 3);
         this.rss14EnabledCtrl.Name = "rss14EnabledCtrl";
         this.rss14EnabledCtrl.Size = new System.Drawing.Size(200, 24);
         this.rss14EnabledCtrl.TabIndex = 0;
         // 
         // decoderRssExpandedPanel
         // 
         this.decoderRssExpandedPanel.Controls.Add(this.rssExpandedBtn);
         this.decoderRssExpandedPanel.Controls.Add(this.rssExpandedEnabledCtrl);
         this.decoderRssExpandedPanel.Location = new Point(4, 226);
         this.decoderRssExpandedPanel.Name = "decoderRssExpandedPanel";
         this.decoderRssExpandedPanel.Size = new System.Drawing.Size(280, 30);
         this.decoderRssExpandedPanel.TabIndex = 0;
         // 
         // rssExpandedBtn
         // 
         this.rssExpandedBtn.Location = new Point(206, 4);
         this.rssExpandedBtn.Name = "rssExpandedBtn";
         this.rssExpandedBtn.Size = new System.Drawing.Size(35, 23);
         this.rssExpandedBtn.TabIndex = 1;
         this.rssExpandedBtn.Text = "...";
         this.rssExpandedBtn.UseVisualStyleBackColor = true;
         this.rssExpandedBtn.Click += new EventHandler(this.codeTypeSettingsBtn_Click);
         // 
         // rssExpandedEnabledCtrl
         // 
         this.rssExpandedEnabledCtrl.AutoSize = true;
         this.rssExpandedEnabledCtrl.BackColor = Color.Transparent;
         this.rssExpandedEnabledCtrl.Location = new Point(3, 3);
         this.rssExpandedEnabledCtrl.Name = "rssExpandedEnabledCtrl";
         this.rssExpandedEnabledCtrl.Size = new System.Drawing.Size(200, 24);
         this.rssExpandedEnabledCtrl.TabIndex = 0;
         // 
         // decoderRssLimitedPanel
         // 
         this.decoderRssLimitedPanel.Controls.Add(this.rssLimitedBtn);
         this.decoderRssLimitedPanel.Controls.Add(this.rssLimitedEnabledCtrl);
         this.decoderRssLimitedPanel.Location = new Point(338, 189);
         this.decoderRssLimitedPanel.Name = "decoderRssLimitedPanel";
         this.decoderRssLimitedPanel.Size = new System.Drawing.Size(280, 30);
         this.decoderRssLimitedPanel.TabIndex = 0;
         // 
         // rssLimitedBtn
         // 
         this.rssLimitedBtn.Location = new Point(206, 4);
         this.rssLimitedBtn.Name = "rssLimitedBtn";
         this.rssLimitedBtn.Size = new System.Drawing.Size(35, 23);
         this.rssLimitedBtn.TabIndex = 1;
         this.rssLimitedBtn.Text = "...";
         this.rssLimitedBtn.UseVisualStyleBackColor = true;
         this.rssLimitedBtn.Click += new EventHandler(this.codeTypeSettingsBtn_Click);
         // 
         // rssLimitedEnabledCtrl
         // 
         this.rssLimitedEnabledCtrl.AutoSize = true;
         this.rssLimitedEnabledCtrl.BackColor = Color.Transparent;
         this.rssLimitedEnabledCtrl.Location = new Point(3, 3);
         this.rssLimitedEnabledCtrl.Name = "rssLimitedEnabledCtrl";
         this.rssLimitedEnabledCtrl.Size = new System.Drawing.Size(200, 24);
         this.rssLimitedEnabledCtrl.TabIndex = 0;
         // 
         // decoderEan8Panel
         // 
         this.decoderEan8Panel.Controls.Add(this.ean8Btn);
         this.decoderEan8Panel.Controls.Add(this.ean8EnabledCtrl);
         this.decoderEan8Panel.Location = new Point(4, 4);
         this.decoderEan8Panel.Name = "decoderEan8Panel";
         this.decoderEan8Panel.Size = new System.Drawing.Size(280, 30);
         this.decoderEan8Panel.TabIndex = 0;
         // 
         // ean8Btn
         // 
         this.ean8Btn.Location = new Point(206, 4);
         this.ean8Btn.Name = "ean8Btn";
         this.ean8Btn.Size = new System.Drawing.Size(35, 23);
         this.ean8Btn.TabIndex = 1;
         this.ean8Btn.Text = "...";
         this.ean8Btn.UseVisualStyleBackColor = true;
         this.ean8Btn.Click += new EventHandler(this.codeTypeSettingsBtn_Click);
         // 
         // ean8EnabledCtrl
         // 
         this.ean8EnabledCtrl.AutoSize = true;
         this.ean8EnabledCtrl.BackColor = Color.Transparent;
         this.ean8EnabledCtrl.Location = new Point(3, 3);
         this.ean8EnabledCtrl.Name = "ean8EnabledCtrl";
         this.ean8EnabledCtrl.Size = new System.Drawing.Size(200, 24);
         this.ean8EnabledCtrl.TabIndex = 0;
         // 
         // decoderEan13Panel
         // 
         this.decoderEan13Panel.Controls.Add(this.ean13Btn);
         this.decoderEan13Panel.Controls.Add(this.ean13EnabledCtrl);
         this.decoderEan13Panel.Location = new Point(4, 41);
         this.decoderEan13Panel.Name = "decoderEan13Panel";
         this.decoderEan13Panel.Size = new System.Drawing.Size(280, 30);
         this.decoderEan13Panel.TabIndex = 0;
         // 
         // ean13Btn
         // 
         this.ean13Btn.Location = new Point(206, 4);
         this.ean13Btn.Name = "ean13Btn";
         this.ean13Btn.Size = new System.Drawing.Size(35, 23);
         this.ean13Btn.TabIndex = 1;
         this.ean13Btn.Text = "...";
         this.ean13Btn.UseVisualStyleBackColor = true;
         this.ean13Btn.Click += new EventHandler(this.codeTypeSettingsBtn_Click);
         // 
         // ean13EnabledCtrl
         // 
         this.ean13EnabledCtrl.AutoSize = true;
         this.ean13EnabledCtrl.BackColor = Color.Transparent;
         this.ean13EnabledCtrl.Location = new Point(3, 3);
         this.ean13EnabledCtrl.Name = "ean13EnabledCtrl";
         this.ean13EnabledCtrl.Size = new System.Drawing.Size(200, 24);
         this.ean13EnabledCtrl.TabIndex = 0;
         // 
         // decoderUpcAPanel
         // 
         this.decoderUpcAPanel.Controls.Add(this.upcABtn);
         this.decoderUpcAPanel.Controls.Add(this.upcAEnabledCtrl);
         this.decoderUpcAPanel.Location = new Point(338, 4);
         this.decoderUpcAPanel.Name = "decoderUpcAPanel";
         this.decoderUpcAPanel.Size = new System.Drawing.Size(280, 30);
         this.decoderUpcAPanel.TabIndex = 0;
         // 
         // upcABtn
         // 
         this.upcABtn.Location = new Point(206, 4);
         this.upcABtn.Name = "upcABtn";
         this.upcABtn.Size = new System.Drawing.Size(35, 23);
         this.upcABtn.TabIndex = 1;
         this.upcABtn.Text = "...";
         this.upcABtn.UseVisualStyleBackColor = true;
         this.upcABtn.Click += new EventHandler(this.codeTypeSettingsBtn_Click);
         // 
         // upcAEnabledCtrl
         // 
         this.upcAEnabledCtrl.AutoSize = true;
         this.upcAEnabledCtrl.BackColor = Color.Transparent;
         this.upcAEnabledCtrl.Location = new Point(3, 3);
         this.upcAEnabledCtrl.Name = "upcAEnabledCtrl";
         this.upcAEnabledCtrl.Size = new System.Drawing.Size(200, 24);
         this.upcAEnabledCtrl.TabIndex = 0;
         // 
         // decoderUpcEPanel
         // 
         this.decoderUpcEPanel.Controls.Add(this.upcEBtn);
         this.decoderUpcEPanel.Controls.Add(this.upcEEnabledCtrl);
         this.decoderUpcEPanel.Location = new Point(338, 41);
         this.decoderUpcEPanel.Name = "decoderUpcEPanel";
         this.decoderUpcEPanel.Size = new System.Drawing.Size(280, 30);
         this.decoderUpcEPanel.TabIndex = 0;
         // 
         // upcEBtn
         // 
         this.upcEBtn.Location = new Point(206, 4);
         this.upcEBtn.Name = "upcEBtn";
         this.upcEBtn.Size = new System.Drawing.Size(35, 23);
         this.upcEBtn.TabIndex = 1;
         this.upcEBtn.Text = "...";
         this.upcEBtn.UseVisualStyleBackColor = true;
         this.upcEBtn.Click += new EventHandler(this.codeTypeSettingsBtn_Click);
         // 
         // upcEEnabledCtrl
         // 
         this.upcEEnabledCtrl.AutoSize = true;
         this.upcEEnabledCtrl.BackColor = Color.Transparent;
         this.upcEEnabledCtrl.Location = new Point(3, 3);
         this.upcEEnabledCtrl.Name = "upcEEnabledCtrl";
         this.upcEEnabledCtrl.Size = new System.Drawing.Size(200, 24);
         this.upcEEnabledCtrl.TabIndex = 0;
         // 
         // DecoderCtrl
         // 
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.AutoScroll = true;
         this.AutoScrollMinSize = new Size(600, 322);
         this.Controls.Add(this.decoderGroupBox);
         this.Name = "DecoderCtrl";
         this.Size = new System.Drawing.Size(700, 472);
         this.decoderGroupBox.ResumeLayout(false);
         this.decoderTable.ResumeLayout(false);
         this.decoderCode39Panel.ResumeLayout(false);
         this.decoderCode39Panel.PerformLayout();
         this.decoderCode93Panel.ResumeLayout(false);
         this.decoderCode93Panel.PerformLayout();
         this.decoderCode128Panel.ResumeLayout(false);
         this.decoderCode128Panel.PerformLayout();
         this.decoderCodabarPanel.ResumeLayout(false);
         this.decoderCodabarPanel.PerformLayout();
         this.decoderCodeItf2of5Panel.ResumeLayout(false);
         this.decoderCodeItf2of5Panel.PerformLayout();
         this.decoderCodeMsiPlesseyPanel.ResumeLayout(false);
         this.decoderCodeMsiPlesseyPanel.PerformLayout();
         this.decoderRss14Panel.ResumeLayout(false);
         this.decoderRss14Panel.PerformLayout();
         this.decoderRssExpandedPanel.ResumeLayout(false);
         this.decoderRssExpandedPanel.PerformLayout();
         this.decoderRssLimitedPanel.ResumeLayout(false);
         this.decoderRssLimitedPanel.PerformLayout();
         this.decoderEan8Panel.ResumeLayout(false);
         this.decoderEan8Panel.PerformLayout();
         this.decoderEan13Panel.ResumeLayout(false);
         this.decoderEan13Panel.PerformLayout();
         this.decoderUpcAPanel.ResumeLayout(false);
         this.decoderUpcAPanel.PerformLayout();
         this.decoderUpcEPanel.ResumeLayout(false);
         this.decoderUpcEPanel.PerformLayout();
         this.ResumeLayout(false);

      }

      private System.ComponentModel.IContainer components;
      private LeGroupBox decoderGroupBox;
      /// <summary>
      /// decoderTable is a two-column grid with seven 36-pixel rows. Row 0 holds ean8 and upcA, row
      /// 1 ean13 and upcE, rows 2–4 code39/code93, code128/codabar and itf2of5/msiPlessey. Row 5
      /// holds rss14 and rssLimited, and row 6 holds rssExpanded alone in column 0.
      /// </summary>
      private TableLayoutPanel decoderTable;
      /// <summary>
      /// Each code type has a panel holding its CheckParamCtrl at the left and its "..." button at
      /// x 206.
      /// </summary>
      private Panel decoderUpcEPanel;
      private Button upcEBtn;
      private CheckParamCtrl upcEEnabledCtrl;
      private Panel decoderUpcAPanel;
      private Button upcABtn;
      private CheckParamCtrl upcAEnabledCtrl;
      private Panel decoderEan8Panel;
      private Button ean8Btn;
      private CheckParamCtrl ean8EnabledCtrl;
      private Panel decoderEan13Panel;
      private Button ean13Btn;
      private CheckParamCtrl ean13EnabledCtrl;
      private Panel decoderCode39Panel;
      private Button code39Btn;
      private CheckParamCtrl code39EnabledCtrl;
      private Panel decoderCode93Panel;
      private Button code93Btn;
      private CheckParamCtrl code93EnabledCtrl;
      private Panel decoderCode128Panel;
      private Button code128Btn;
      private CheckParamCtrl code128EnabledCtrl;
      private Panel decoderCodabarPanel;
      private Button codabarBtn;
      private CheckParamCtrl codabarEnabledCtrl;
      private Panel decoderCodeItf2of5Panel;
      private Button codeItf2of5Btn;
      private CheckParamCtrl codeItf2of5EnabledCtrl;
      private Panel decoderCodeMsiPlesseyPanel;
      private Button msiPlesseyBtn;
      private CheckParamCtrl msiPlesseyEnabledCtrl;
      private Panel decoderRss14Panel;
      private Button rss14Btn;
      private CheckParamCtrl rss14EnabledCtrl;
      private Panel decoderRssExpandedPanel;
      private Button rssExpandedBtn;
      private CheckParamCtrl rssExpandedEnabledCtrl;
      private Panel decoderRssLimitedPanel;
      private Button rssLimitedBtn;
      private CheckParamCtrl rssLimitedEnabledCtrl;

      #endregion


      #region Attribute

      /// <summary>
      /// Read only in the constructor to resolve the services below.
      /// </summary>
      private Lookup lookup;
      private Telnelin.I18N.CultureSwitcher cultureSwitcher;
      private log4net.ILog logger;
      private EventClient eventClient;
      private DataStorage dataStorage;
      /// <summary>
      /// Binds, refreshes and reports the dirty state for every checkbox on this page.
      /// </summary>
      private IParameterDataService dataService;

      /// <summary>
      /// Null when the lookup was null; the click handler checks for this before searching.
      /// </summary>
      LeTreeView treeView;

      #endregion

   }

}
