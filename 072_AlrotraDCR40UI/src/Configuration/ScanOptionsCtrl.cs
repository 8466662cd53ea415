/*
 * Hosts a page whose only toolbar button resets to factory defaults, merging that button into a
 * shared tool strip while the page has a parent. The constructor resolves the tool strip, culture
 * switcher, logger, event client and navigation tree from the lookup, builds the toolbar items,
 * then applies the current language. On attach it adds the items and subscribes to save and
 * value-change events; on detach it removes the items and unsubscribes both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using log4net;
using Ixmerix.UIControlLibrary;
using Telnelin.UIControlLibrary;
using Telnelin.I18N;
using Telnelin.Services;
using Telnelin.LogService;

namespace Alrotra.DCR40UI.Configuration
{
    public partial class ScanOptionsCtrl : DtmAppContent
    {
        #region members

        private readonly LeToolStrip _toolStripService;
        private ToolStripItemList _toolStripItems;

        private readonly CultureSwitcher _cultureSwitcher;
        private readonly EventClient _eventClient;

        #endregion members

        #region Ctros

        /// <summary>
        /// With a null lookup the service fields stay null; the toolbar is still built and the
        /// language step is skipped.
        /// </summary>
        public ScanOptionsCtrl(Lookup lookup)
        {
            InitializeComponent();

            if (lookup != null)
            {
                _toolStripService = lookup.LookFor<LeToolStrip>();

                _cultureSwitcher = lookup.LookFor<CultureSwitcher>();

                Logger = lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                _eventClient = lookup.LookFor<EventClient>();

                this.TreeView = lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
            }
            // Built here so the items exist before the first parent change adds them to the shared
            // tool strip.
            InitializeToolBar();
            if (_cultureSwitcher != null)
                _cultureSwitcher.ApplyLanguage(this);
        }
        #endregion Ctros

        #region property
        public ILog Logger { get; set; }
        public LeTreeView TreeView { get; set; }
        #endregion property

        #region protected Methode

        /// <summary>
        /// Adds and removes the same item instances, so the shared tool strip shows this page's
        /// buttons only while it is parented. The event subscriptions likewise pair up across
        /// attach and detach.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (this.Parent != null)
            {
                if (_toolStripItems != null)
                    _toolStripService.Items.AddRange(_toolStripItems.ToArray());
                _eventClient.OnAfterSave += OnAfterSave;
                _eventClient.OnParameterValueChanged += OnParmeterValueChanged;
                ResetAllVaildModifiedStates();
                UpdateParameterControls();
            }
            else
            {
                if (_toolStripItems != null)
                {
                    foreach (var item in _toolStripItems.ToArray())
                    {
                        _toolStripService.Items.Remove(item);
                    }
                }
                _eventClient.OnAfterSave -= OnAfterSave;
                _eventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }
            base.OnParentChanged(e);
        }
        #endregion

        #region private methods

        private void InitializeToolBar()
        {
            _toolStripItems = new ToolStripItemList(10);

            LeToolStripButton buttonResetFactoryDefault = new LeToolStripButton
                                                                                {
                                                                                    Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32
                                                                                };
            buttonResetFactoryDefault.Click += OnResetToFactoryDefaultButtonClick;
            _toolStripItems.Add(buttonResetFactoryDefault);

        }

        /// <summary>
        /// After a save, clears modified flags before refreshing, the same order used on attach.
        /// </summary>
        private void OnAfterSave()
        {
            ResetAllVaildModifiedStates();
            UpdateParameterControls();
        }

        private void ResetAllVaildModifiedStates()
        {
           
        }


        private void OnParmeterValueChanged()
        {
            UpdateParameterControls();
        }

        private void UpdateParameterControls()
        {
        }

        #endregion private methods

        #region toolstrip buttons

        /// <summary>
        /// The button only refreshes the parameter controls.
        /// </summary>
        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            UpdateParameterControls();
        }

        #endregion toolstrip buttons
    }
}
