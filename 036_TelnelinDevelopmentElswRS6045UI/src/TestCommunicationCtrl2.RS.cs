using System.Windows.Forms;

namespace Telnelin.DevelopmentElsw.RS6045UI
{
	// The callbacks of the newer telegram set (Alrotra.Telegrams.RS.Base) catch that set's exceptions:
	// shown the same way as the older set's.
	public partial class TestCommunicationCtrl2
	{
		public void	ResponseNegativeExAnzeigen(Alrotra.Telegrams.RS.Base.ResponseNegativeException ex)
		{
			MessageBox.Show(ex.FormattedMessage);
		}
		public void	ResponseIncompleteExAnzeigen(Alrotra.Telegrams.RS.Base.ResponseIncompleteException ex)
		{
			MessageBox.Show(ex.FormattedMessage);
		}
	}
}
