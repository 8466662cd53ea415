using Alrotra.Telegrams.RS.Common;

namespace Telnelin.DevelopmentElsw.RS6045UI
{
	/// <summary>
	/// One entry of the diagnostic request list: the text shown in the list (and in the tree's command
	/// column), the request to send and the response object that decodes its reply.
	/// </summary>
	public class DiagBlock
	{
		public DiagBlock(string text, TeleDiagDataReq request, TeleDiagDataRes response)
		{
			Text = text;
			Request = request;
			Response = response;
		}

		public string Text { get; private set; }

		public TeleDiagDataReq Request { get; private set; }

		public TeleDiagDataRes Response { get; private set; }

		public override string ToString()
		{
			return Text;
		}
	}
}
