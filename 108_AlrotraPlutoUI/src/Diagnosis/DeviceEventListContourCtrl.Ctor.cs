using System;
using System.Windows.Forms;
using Alrotra.RS.Common;
using log4net;
using Telnelin.FieldEditor;
using Telnelin.I18N;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.Services;
using Telnelin.TransactionService;

namespace Alrotra.PlutoUI.Diagnosis
{
    public partial class DeviceEventListContourCtrl
    {
        /// <summary>
        /// Shows the field violations of an event log response (data) in a field editor; the time
        /// slider below selects the range of entries shown. The hour counter reference turns the
        /// slider's operating times into real times (none while the counter is 0).
        /// </summary>
        public DeviceEventListContourCtrl(Lookup lookup, byte[] data, uint referenceHourCounter, DateTime referenceRealTime)
            : base(lookup)
        {
            m_lookup = lookup;
            m_referenceHourCounter = referenceHourCounter;
            m_referenceRealTime = referenceRealTime;
            m_logger = LogManager.GetLogger(GetType());
            if (m_lookup != null)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_transService = m_lookup.LookFor<ITransactionService>();
                m_eventClient = m_lookup.LookFor<EventClient>();
                _fieldAccessProfile = m_lookup.LookFor<FieldAccessProfile>();
            }

            InitializeComponent();

            m_sFEditor = new RS6045Editor(new BeamLayerRsl200(_fieldAccessProfile), m_lookup) { Dock = DockStyle.Fill };
            m_timeSlider = new Telnelin.UIControlLibrary.LeTimeSlider() { Dock = DockStyle.Bottom };
            m_timeSlider.LeRangeBar.RangeChanged += OnRangeChanged;
            m_timeSlider.LeRangeBar.RangeChanging += OnRangeChanging;
            Controls.Add(m_sFEditor);
            Controls.Add(m_timeSlider);

            ResetDisplay();
            PrepareViolationData(data);
            // SelectRange in InitializeTimeSlider sets the range through OnRangeChanged.
            InitializeTimeSlider();
            ShowViolations();
            // ResetDisplay left the editor without fields, so the first paint has no field extent
            // to fit its zoom to (an empty extent gives an infinite zoom); the editor keeps its own.
            m_initialOptimizeZoom = true;
        }
    }
}
