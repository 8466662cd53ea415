/*
 * Provides the base panel for the onboard parameter view. On construction it pulls shared services
 * from the lookup, builds a reset-to-factory-defaults button and an export button, and applies the
 * current language to itself. The buttons sit on the application-wide tool strip only while the
 * control has a parent: they are added when it is attached and removed when it is detached.
 * Derived views reach the services through the read-only properties. They call OnAfterSave and
 * OnParameterValueChanged to keep the parameter controls' modified flags and values in step.
 */
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using System;
using System.Windows.Forms;
using Alrotra.PT.Parameter;
using Ixmerix.UIControlLibrary;
using System.Collections.Generic;
using Telnelin.I18N;
using System.Drawing;
using Telnelin.Help;
using Telnelin.Common;
using dtmMANAGERWrapper;
using log4net;
using System.Globalization;
using Telnelin.LogService;
using Alrotra.StdProtocol;
using System.Diagnostics.CodeAnalysis;

namespace Alrotra.BCL148UI.Configuration
{
    /// <summary>
    /// Basic content UserControl for onboard parameter view
    /// </summary>
    public class ConfigBaseCtrl : DtmAppContent
    {
        /// <summary>
        /// Kept so the export handler can fetch the device type manager when the button is clicked.
        /// </summary>
        private Lookup lookup;

        /// <summary>
        /// Shared tool strip that receives this control's buttons; it stays null when no lookup was
        /// given.
        /// </summary>
        private LeToolStrip toolStripService;
        /// <summary>
        /// Buttons owned by this control, built once in InitializeToolBar and then moved on and off
        /// toolStripService by OnParentChanged.
        /// </summary>
        private ToolStripItemList toolStripItems;
        private CultureSwitcher cultureSwitcher;
        private ILog logger;

        private EventClient eventClient;
        private LeTreeView treeView;

        private IParameterDataService dataService;
        private ParameterControlService ctrlService;
        private LeToolStripButton factoryDefaultToolBtn;
        private SaveFileDialog exportParameterCommandFileDialog;
        private LeToolStripButton exportParameterCommandsToolBtn;

        #region BaseControl Methods ____________________________________________

        /// <summary>
        /// Standard constructor for designer support. Do not use.
        /// </summary>
        public ConfigBaseCtrl()
        {
        }

        /// <summary>
        /// Default constructor. Only this constructor or child classes are allowed.
        /// </summary>
        /// <param name="lookup">Lookup where all objects are stored</param>
        public ConfigBaseCtrl(Lookup lookup) : base(lookup)
        {
            this.lookup = lookup;

            // With a null lookup every service field stays null, yet the toolbar is still built
            // below.
            if (lookup != null)
            {
                //GetServices
                this.toolStripService = lookup.LookFor<LeToolStrip>();
                this.cultureSwitcher = lookup.LookFor<CultureSwitcher>();
                // The logger is named after the runtime type, so a derived view logs under its own
                // class name.
                this.logger = lookup.LookFor<ILogService>()
                                    .GetLogger(this.GetType().Name);
                this.eventClient = lookup.LookFor<EventClient>();
                this.treeView = lookup.LookFor<DtmArea>()
                                            .DtmClientArea
                                            .NavContent;
                this.dataService = lookup.LookFor<IParameterDataService>();
                // Created here rather than fetched, so each view has its own parameter control
                // service.
                this.ctrlService = new ParameterControlService(lookup);
            }

            //Initialize Components
            InitializeToolBar();

            // The toolbar is built after the services are fetched because its tooltips come from
            // dataService through GetString. The language is applied last, once the buttons exist.
            if (cultureSwitcher != null)
                cultureSwitcher.ApplyLanguage(this);
        }

        public EventClient EventClient
        {
            get { return eventClient; }
        }

        public ParameterControlService ParameterControlService
        {
            get { return ctrlService; }
        }

        public LeTreeView TreeView
        {
            get { return treeView; }
        }

        public ILog Logger
        {
            get { return logger; }
        }

        public IParameterDataService DataService
        {
            get { return dataService; }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            // Attaching adds the buttons to the shared tool strip and detaching removes them, so
            // only the views currently placed in a parent show their buttons.
            if (this.Parent != null)
            {
                if (toolStripItems != null && this.toolStripService != null)       // Show Toolstrip
                    this.toolStripService.Items.AddRange(toolStripItems.ToArray());
            }
            else
            {
                if (toolStripItems != null && this.toolStripService != null)       // Hide Toolstrip
                    foreach (ToolStripItem item in toolStripItems)
                        this.toolStripService.Items.Remove(item);
            }

            base.OnParentChanged(e);
        }

        /// <summary>
        /// Derived views call this after a save so that edited controls no longer show as modified.
        /// </summary>
        protected void OnAfterSave()
        {
            ctrlService.ResetAllModifiedStates();               // Reset Modified state      
        }

        /// <summary>
        /// Derived views call this when a parameter value changes, so every control shows current
        /// values.
        /// </summary>
        protected void OnParameterValueChanged()
        {
            ctrlService.UpdateControls();                       // Update all controls with valid parameter values
        }

        #endregion ______________________________________________________________

        #region ToolBar ________________________________________________________

        /// <summary>
        /// Without a data service the key comes back marked instead of translated, for example
        /// "!EN: reset_to_factory_defaults", so missing text stays visible.
        /// </summary>
        private string GetString(string key)
        {
            if (this.dataService == null)
                return string.Format(CultureInfo.InvariantCulture, "!EN: {0}", key);
            else
                return dataService.GetString(key);
        }

        /// <summary>
        /// Only creates the buttons and wires their handlers; they reach the tool strip through
        /// OnParentChanged.
        /// </summary>
        private void InitializeToolBar()
        {
            toolStripItems = new ToolStripItemList(10);

            // Factory Reset
            factoryDefaultToolBtn = new LeToolStripButton();
            factoryDefaultToolBtn.ToolTipText = GetString("reset_to_factory_defaults");
            factoryDefaultToolBtn.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            factoryDefaultToolBtn.Click += OnResetToFactoryDefaultButtonClick;
            toolStripItems.Add(factoryDefaultToolBtn);

            // Export Parameter Values
            exportParameterCommandsToolBtn = new LeToolStripButton();
            exportParameterCommandsToolBtn.ToolTipText = GetString("export_parameter_commands_to_file");
            exportParameterCommandsToolBtn.Image = Ixmerix.UIControlLibrary.Properties.Resources.NewFile32;
            exportParameterCommandsToolBtn.Click += OnExportParmaeterCommandsToFile;
            toolStripItems.Add(exportParameterCommandsToolBtn);
        }

        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            this.ctrlService.ResetToFactoryDefault();
        }

        /// <summary>
        /// The save dialog is created on first use and then reused.
        /// </summary>
        private void OnExportParmaeterCommandsToFile(object sender, EventArgs e)
        {
            if (exportParameterCommandFileDialog == null)
                exportParameterCommandFileDialog = new SaveFileDialog();

            var deviceTypeManager = this.lookup.LookFor<CdmDTMBase>();

            // The suggested name is the device type's name with "_ParameterCMD" appended. The file
            // is written through PTExport only when the user confirms with OK.
            string fileName = String.Format(
                "{0}_ParameterCMD",
                deviceTypeManager.GetDeviceType().GetVerInfo_Name()
            );

            exportParameterCommandFileDialog.FileName = fileName;
            exportParameterCommandFileDialog.Filter = "txt files (*.txt)|*.txt";

            if (exportParameterCommandFileDialog.ShowDialog() == DialogResult.OK)
            {
                PTExport ptExport = new PTExport(this.lookup);
                ptExport.ToFile(exportParameterCommandFileDialog.FileName);
            }
        }
        #endregion ______________________________________________________________

        private void InitializeComponent()
        {
            this.exportParameterCommandFileDialog = new SaveFileDialog();
            this.SuspendLayout();
            this.Name = "ConfigBaseCtrl";
            this.ResumeLayout(false);
        }
    }

}
