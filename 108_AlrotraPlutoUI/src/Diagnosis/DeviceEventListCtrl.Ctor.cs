using Aga.Controls.Tree;

namespace Alrotra.PlutoUI.Diagnosis
{
	public partial class DeviceEventListCtrl
	{
		/// <summary>
		/// Constructs the DTM content. With data (an event log response read earlier, e.g. from a
		/// service file) the list shows that data and RequestData asks the device for nothing.
		/// </summary>
		public DeviceEventListCtrl(Telnelin.Services.Lookup lookup, byte[] data)
			: base(lookup)
		{
			InitializeComponent();
			m_data = data;
			m_treeModel = new TreeModel();
			m_eventListTreeView.Model = m_treeModel;
			_ioManager = new Alrotra.PlutoUI.Configuration.IOManager(lookup);
			AddSignalsToTreeView();

			if (m_data != null)
			{
				InterpretAndDisplayData(m_data);
			}
		}

		/// <summary>The event list (one column per signal after the tree column).</summary>
		protected TreeViewAdv EventListTreeView
		{
			get { return m_eventListTreeView; }
		}
	}
}
