namespace Telnelin.Parameter
{
	/// <summary>
	/// Help page names of a parameter or set (see HelpAccessTool).
	/// </summary>
	public interface IHelpAccess
	{
		string HelpID { get; }
		string QuickHelpID { get; }
	}
}
