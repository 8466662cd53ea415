/*
 * A placeholder content control that, when attached to a parent, adds its own
 * reset-to-factory-defaults button to the shared application tool strip and listens for save and
 * parameter-change events, detaching those listeners when it loses its parent. The constructor
 * resolves its services from the lookup, builds the tool strip item list, and then applies the
 * current language to itself. Saves, value changes and button clicks all end in the same
 * parameter-control refresh step.
 */
using System;
using System.Windows.Forms;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Ixmerix.UIControlLibrary;
using log4net;
using Control = System.Windows.Forms.Control;

namespace Alrotra.DCR40UI.Configuration
{
    /// <summary>
    /// A dummy control needed for a dummy navigation node pdf417.
    /// </summary>
    public partial class Pdf417Ctrl : DtmAppContent
    {
        #region members ******************************************************

        /// <summary>
        /// Shared application tool strip resolved from the lookup; this control contributes its
        /// items to it on attach.
        /// </summary>
        private readonly LeToolStrip _toolStripService;
        private ToolStripItemList _toolStripItems;
        private readonly CultureSwitcher _cultureSwitcher;
        private readonly EventClient _eventClient;

        #endregion
        #region construction and destruction *********************************

        /// <summary>
        /// Ctor. Initializes instance.
        /// </summary>
        public Pdf417Ctrl(Lookup lookup)
        {
            // Designer setup must run first so that the language applied at the end of the
            // constructor reaches the designed child controls.
            InitializeComponent();

            if (lookup != null)
            {
                _toolStripService = lookup.LookFor<LeToolStrip>();
                _cultureSwitcher = lookup.LookFor<CultureSwitcher>();
                Logger = lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                _eventClient = lookup.LookFor<EventClient>();
                TreeView = lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
            }

            InitializeToolBar();
            _cultureSwitcher.ApplyLanguage(this);
        }

        #endregion
        #region public properties *********************************************

        /// <summary>
        /// Logger
        /// </summary>
        public ILog Logger
        {
            get;
            set;
        }

        /// <summary>
        /// Tree view nodes
        /// </summary>
        public LeTreeView TreeView
        {
            get;
            set;
        }

        #endregion
        #region overrides ****************************************************

        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                // add tool strip buttons to app tool strip...
                if (_toolStripItems != null)
                {
                    _toolStripService.Items.AddRange(_toolStripItems.ToArray());
                }

                // Handlers are added only while parented and removed in the else branch, so a
                // detached control receives no events and can be parented again without ending up
                // with two subscriptions.
                _eventClient.OnAfterSave += OnAfterSave;
                _eventClient.OnParameterValueChanged += OnParmeterValueChanged;
                // Runs the same reset-then-refresh sequence as a save, so the control is brought
                // up to date whenever it is shown.
                ResetAllVaildModifiedStates();
                UpdateParameterControls();
            }
            // the client area control is forgotten but may be parented again later..
            else
            {
                _eventClient.OnAfterSave -= OnAfterSave;
                _eventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }
            base.OnParentChanged(e);
        }
        
        #endregion
        #region private methods **********************************************

        private void InitializeToolBar()
        {
            _toolStripItems = new ToolStripItemList(10);
            // This button has an image but no tooltip text, unlike the button that
            // ParameterControlService builds.
            LeToolStripButton factoryDefaultBtn = new LeToolStripButton
            {
                Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32
            };
            factoryDefaultBtn.Click += OnResetToFactoryDefaultButtonClick;
            _toolStripItems.Add(factoryDefaultBtn);
        }

        /// <summary>
        /// Modified states are reset before the controls are refreshed, the same order used on
        /// attach.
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

        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            UpdateParameterControls();
        }
        #endregion
    }
}
