using Aga.Controls.Tree;

namespace Telnelin.RS6045UI.Diagnosis
{
    public partial class DeviceEventListCtrl
    {
        /// <summary>
        /// Constructs the DTM content; the one-argument constructor calls it.
        /// With data (an event log response read earlier, e.g. from a service file) the list shows
        /// that data at once. The DTM's settings give the event log request its timeout.
        /// </summary>
        public DeviceEventListCtrl(Telnelin.Services.Lookup lookup, byte[] data)
            : base(lookup)
        {
            InitializeComponent();
            m_data = data;
            if (lookup != null)
                _dtmUserConfig = lookup.LookFor<Telnelin.Common.Data.DataStorage>();
            m_treeModel = new TreeModel();
            m_eventListTreeView.Model = m_treeModel;
            if (m_data != null)
            {
                InterpretAndDisplayData(m_data);
            }
        }
    }
}
