/*
 * Shows a general settings page built directly on DtmAppContent, resolving its tool strip, culture
 * switcher, logger, event client and navigation tree from the lookup when one is given. The
 * constructor builds a reset button whether or not a lookup was passed, and applies the language
 * only if a culture switcher was found. Gaining a parent adds the button to the shared tool strip,
 * subscribes to save and value-change events and refreshes the parameter controls; losing it drops
 * the subscriptions and removes the button.
 */
using Telnelin.I18N;
using Telnelin.Services;
using log4net;
using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.Properties;
using System;
using Les = Telnelin.Services;

namespace Alrotra.DCR40UI.Configuration
{
    public partial class GeneralSettingsCtrl : Telnelin.UIControlLibrary.DtmAppContent
	{
	  
		private readonly LeToolStrip _toolStripService;
		private ToolStripItemList _toolStripItems;
		private readonly CultureSwitcher _cultureSwitcher;
		private readonly EventClient _eventClient;
        /// <summary>
        /// With a null lookup the readonly service fields stay null, yet the toolbar is still
        /// built.
        /// </summary>
        public GeneralSettingsCtrl(Les.Lookup lookup)
		{
			var _lookup = lookup ;
			InitializeComponent();
			if (_lookup != null)
			{
				_toolStripService = _lookup.LookFor<LeToolStrip>();
				_cultureSwitcher = _lookup.LookFor<CultureSwitcher>();
				this.Logger = _lookup.LookFor<Telnelin.LogService.ILogService>().GetLogger(GetType().Name);
				_eventClient = _lookup.LookFor<EventClient>();
               TreeView = _lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
			}
			InitializeToolBar();

			if (_cultureSwitcher != null)
			{
				_cultureSwitcher.ApplyLanguage(this);
			}
		}
		public ILog Logger
		{
			get;set;
		}
		public LeTreeView TreeView
		{
			get;set;
		}
		/// <summary>
		/// The reset and update run after both handlers are attached; removal walks a copied array
		/// of the items rather than the list itself.
		/// </summary>
		protected override void OnParentChanged(System.EventArgs e)
		{
            if (this.Parent != null)
            {
                if (_toolStripItems != null)
                {
                    _toolStripService.Items.AddRange(_toolStripItems.ToArray());
                }

                _eventClient.OnAfterSave += OnAfterSave;
                _eventClient.OnParameterValueChanged += OnParmeterValueChanged;

                ResetAllVaildModifiedStates();
                UpdateParameterControls();
            }
            else
            {
                _eventClient.OnAfterSave -= OnAfterSave;
                _eventClient.OnParameterValueChanged -= OnParmeterValueChanged;

                if (_toolStripItems != null)
                {
                    foreach (var item in _toolStripItems.ToArray())
                    {
                        _toolStripService.Items.Remove(item);
                    }
                }
            }
            base.OnParentChanged(e);
		}

		/// <summary>
		/// Unlike the base page's button, this one gets no tooltip, and its click only refreshes
		/// the parameter controls.
		/// </summary>
		private void InitializeToolBar()
		{
			_toolStripItems = new ToolStripItemList(10);

			LeToolStripButton btnResetToFactoryDefaults = new LeToolStripButton()
			{
				Image = Resources.ResetDevice32
			};

			btnResetToFactoryDefaults.Click += new EventHandler(OnResetToFactoryDefaultButtonClick);
			_toolStripItems.Add(btnResetToFactoryDefaults);
		}

        /// <summary>
        /// Repeats the reset-then-update sequence that runs when the page is attached.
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
			//Update UI with factory default values
			UpdateParameterControls();
		}
		
	}
}
