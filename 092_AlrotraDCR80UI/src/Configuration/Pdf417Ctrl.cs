using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.I18N;

using Telnelin.LogService;
using Telnelin.Services;

using Telnelin.Common;


using log4net;
using Telnelin.UIControlLibrary;

namespace Alrotra.DCR80UI.Configuration
{
    /// <summary>
    /// Page with no parameter controls of its own. It still adds a toolbar button and follows save
    /// and value-change events while it is shown.
    /// </summary>
    public class Pdf417Ctrl : DtmAppContent
    {
        private Lookup lookup;
        private LeToolStrip toolStripService;
        private ToolStripItemList toolStripItems;
        private CultureSwitcher cultureSwitcher;
        private ILog logger;
        private EventClient eventClient;
        private LeTreeView treeView;
        private IContainer components;

        /// <summary>
        /// constructor.
        /// </summary>
        /// <param name="lookup">Lookup service to help access other services</param>
        public Pdf417Ctrl(Lookup lookup)
        {
            this.lookup = lookup;

            // Runs before the services are looked up, so the designer setup does not depend on
            // them.
            InitializeComponent();

            // init fields
            if (this.lookup != null)
            {
                // Services are fetched only when a lookup is given; otherwise these fields stay
                // null.
                toolStripService = this.lookup.LookFor<LeToolStrip>();
                cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
                logger = this.lookup.LookFor<ILogService>().GetLogger(this.GetType().Name);
                eventClient = this.lookup.LookFor<EventClient>();
                treeView = this.lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
            }

            // Builds the toolbar items once. They are added to the shared tool strip each time the
            // page gets a parent.
            InitializeToolBar();

            // localize
            cultureSwitcher.ApplyLanguage(this);
        }

        #region  Overridden Methods

        /// <summary>
        /// OnParentChanged
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnParentChanged(EventArgs e)
        {
            if (this.Parent != null)
            {
                // The list is filled only by InitializeToolBar, so it is null only if that has not
                // yet run.
                if (toolStripItems != null)
                {
                    toolStripService.Items.AddRange(toolStripItems.ToArray());
                }

                // register events
                eventClient.OnAfterSave += OnAfterSave;
                // Subscribed on attach and removed on detach, so events reach the page only while
                // it is shown.
                eventClient.OnParameterValueChanged += OnParmeterValueChanged;

                // reset modified and isValid
                ResetAllVaildModifiedStates();
                // update controls
                UpdateParameterControls();
            }
            else
            {
                // unregistered events
                eventClient.OnAfterSave -= OnAfterSave;
                eventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }

            // The base handler runs last, after the page has registered its handlers and
            // refreshed.
            base.OnParentChanged(e);
        }

        /// <summary>
        /// Initialize ToolBar
        /// </summary>
        private void InitializeToolBar()
        {
            LeToolStripButton button = null;

            toolStripItems = new ToolStripItemList(10);

            // reset parameters to factory default.
           button = new LeToolStripButton();
            button.Image = global::Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            button.Click += OnResetToFactoryDefaultButtonClick;
            toolStripItems.Add(button);
        }

        /// <summary>
        ///  load paramters after save
        /// </summary>
        private void OnAfterSave()
        {
            // reset modified and isValid
            ResetAllVaildModifiedStates();
            // update controls
            UpdateParameterControls();
        }

        /// <summary>
        /// Reset All Valid Modified States
        /// </summary>
        private void ResetAllVaildModifiedStates()
        {
           

        }

        /// <summary>
        /// Call UpdateParameterControls interface when parameter value changed.
        /// </summary>
        private void OnParmeterValueChanged()
        {
            // Every value-change event triggers a full refresh of the page.
            UpdateParameterControls();
        }

        /// <summary>
        /// Sets all controls.
        /// </summary>
        private void UpdateParameterControls()
        {
        }

        /// <summary>
        /// reset to factory default
        /// </summary>
        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
             UpdateParameterControls();
        }
        #endregion

        #region Implemented Interfaces
        #region IDispose

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">bool</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Pdf417Ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "Pdf417Ctrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
