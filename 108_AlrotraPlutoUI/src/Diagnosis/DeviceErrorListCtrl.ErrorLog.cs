using Telnelin.TransactionService;

namespace Alrotra.PlutoUI.Diagnosis
{
    public partial class DeviceErrorListCtrl
    {
        /// <summary>
        /// Shows an error log reply that was read earlier (a service file's) as RequestData shows
        /// the device's: the list and its date filter are filled anew from <paramref name="data"/>.
        /// </summary>
        protected void ShowErrorLog(byte[] data)
        {
            this.m_dataTable.Rows.Clear();
            this.timestampMap = new BidirectionalMap<uint, string>();
            this.m_SelectDateFrom.Items.Clear();
            this.m_SelectDateTo.Items.Clear();
            this.OnTransactionCB(new TransactionCommandResp(null) { RecvData = data });
        }
    }
}
