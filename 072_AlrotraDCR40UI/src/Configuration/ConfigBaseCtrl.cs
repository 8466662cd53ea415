/*
 * Serves as a base for configuration pages. The lookup constructor resolves the shared tool strip,
 * culture switcher, logger, event client, navigation tree and parameter data service, then creates
 * a ParameterControlService and builds a factory-default reset button. Derived pages reach these
 * through read-only properties. While the control has a parent its toolbar items sit on the shared
 * tool strip, and they are removed when it loses the parent.
 */
using Telnelin.I18N;
using Telnelin.Services;
using Alrotra.PT.Parameter;
using log4net;
using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.Properties;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Alrotra.DCR40UI.Configuration
{
    public class ConfigBaseCtrl : Telnelin.UIControlLibrary.DtmAppContent
    {
        #region Fields
        private Lookup _lookup;
        private LeToolStrip _toolStripService;
        private ToolStripItemList _toolStripItems;
        private CultureSwitcher _cultureSwitcher;
        private ILog _logger;
        private EventClient _eventClient;
        private LeTreeView _treeView;
        private IParameterDataService _dataService;
        private ParameterControlService _ctrlService;
        private LeToolStripButton _factoryDefaultToolBtn;
        #endregion //Fields
        #region Construction

        /// <summary>
        /// Resolves nothing and builds no toolbar, so every service field and the item list stay
        /// null, and OnParentChanged then leaves the tool strip alone.
        /// </summary>
        public ConfigBaseCtrl() : base()
        {

        }
        public ConfigBaseCtrl(Lookup lookup)
            : base(lookup)
        {
            // Init must run before InitializeToolBar because the button tooltip is read through
            // GetString, which needs the data service that Init resolves.
            Init(lookup);
            InitializeToolBar();
        }
        #endregion //Construction

        #region Properties
        /// <summary>
        /// The setter only stores the value; unlike Init it resolves no services from the new
        /// lookup.
        /// </summary>
        public Lookup Lookup
        {
            get { return _lookup; }
            set { _lookup = value; }
        }
        public EventClient EventClient
        {
            get { return _eventClient; }
        }
        public ParameterControlService ParameterControlService
        {
            get { return _ctrlService; }
        }
        public LeTreeView TreeView
        {
            get { return _treeView; }
        }
        public LeToolStripButton FactoryDefaultToolButton
        {
            get { return _factoryDefaultToolBtn; }
        }
        public ILog Logger 
        {
            get { return _logger; }
            set { _logger = value; }
        }
        #endregion //Properties

        #region Methods

        /// <summary>
        /// With a null lookup only _lookup is assigned and every other field keeps its current
        /// value.
        /// </summary>
        public void Init(Lookup lookup)
        {
            _lookup = lookup;
            if (_lookup != null)
            {
                _toolStripService = _lookup.LookFor<LeToolStrip>();
                _cultureSwitcher = _lookup.LookFor<CultureSwitcher>();
                this._logger = _lookup.LookFor<Telnelin.LogService.ILogService>().GetLogger(GetType().Name);
                _eventClient = _lookup.LookFor<EventClient>(); 
                _treeView =_lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
                _dataService = _lookup.LookFor<IParameterDataService>();
                _ctrlService = new ParameterControlService(_lookup);
               // Runs after all services are resolved so the language is applied to a fully set up
               // control.
               _cultureSwitcher.ApplyLanguage(this);
            }
        }



        #region Event handling
        public void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            _ctrlService.ResetToFactoryDefault();
        }


        #endregion //Event handling
        #endregion //Methods

        /// <summary>
        /// Both branches need the item list and the tool strip, so a control built without a lookup
        /// adds and removes nothing; base handling runs after the tool strip is updated.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                if (_toolStripItems != null && _toolStripService != null)
                {
                    _toolStripService.Items.AddRange(_toolStripItems.ToArray());
                }
            }
            else
            {
                if (_toolStripItems != null && _toolStripService != null)
                {
                    foreach (var item in _toolStripItems)
                    {
                        _toolStripService.Items.Remove(item);
                    }
                }
            }
            base.OnParentChanged(e);
        }


        #region Private methods

        /// <summary>
        /// Clears the modified markers after a save; HostInterfaceCtrl attaches this to the event
        /// client's OnAfterSave.
        /// </summary>
        protected void OnAfterSave()
        {
            _ctrlService.ResetAllModifiedStates();
        }
        protected void OnParmeterValueChanged()
        {
            _ctrlService.UpdateControls();
        }

        /// <summary>
        /// Without a data service the key comes back marked, so reset_to_factory_defaults yields
        /// "!EN: reset_to_factory_defaults".
        /// </summary>
        private string GetString(string key)
        {
            if (_dataService == null)
                return string.Format(CultureInfo.InvariantCulture, "!EN: {0}", key);

            return _dataService.GetString(key);
        }
        /// <summary>
        /// Builds the single reset button, whose click calls ResetToFactoryDefault on the control
        /// service; the items reach the tool strip only when OnParentChanged sees a parent.
        /// </summary>
        private void InitializeToolBar()
        {
            _toolStripItems = new ToolStripItemList(10);
            
            _factoryDefaultToolBtn = new LeToolStripButton()
            {
                ToolTipText = GetString("reset_to_factory_defaults"),
                Image = Resources.ResetDevice32
            };

            _factoryDefaultToolBtn.Click += new EventHandler(OnResetToFactoryDefaultButtonClick);
            _toolStripItems.Add(_factoryDefaultToolBtn);
        }
        #endregion //Private methods


    }
}
