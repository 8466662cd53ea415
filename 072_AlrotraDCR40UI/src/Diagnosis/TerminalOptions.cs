using System.Drawing;

namespace Alrotra.DCR40UI.Diagnosis
{
	/// <summary>
	/// Prefix and colour of one kind of terminal line (request, response or process data).
	/// </summary>
	public class DataOptions
	{
		public string Prefix
		{
			get;
			set;
		}

		public Color Color
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Display settings of the diagnosis terminal. Each kind of line has its own DataOptions, so
	/// WriteTerminal never finds them null; TerminalFont stays null until the terminal sets it.
	/// </summary>
	public class TerminalOptions
	{
		public TerminalOptions()
		{
			RequestOptions = new DataOptions { Prefix = "PC", Color = Color.Black };
			ResponseOptions = new DataOptions { Prefix = "DCR", Color = Color.Red };
			ProcessOptions = new DataOptions { Prefix = "DCR", Color = Color.Blue };
			BkColor = SystemColors.Window;
		}

		public DataOptions RequestOptions
		{
			get;
			set;
		}

		public DataOptions ResponseOptions
		{
			get;
			set;
		}

		public DataOptions ProcessOptions
		{
			get;
			set;
		}

		public Color BkColor
		{
			get;
			set;
		}

		public Font TerminalFont
		{
			get;
			set;
		}

		public bool HexDisplay
		{
			get;
			set;
		}

		public bool ShowLineNumber
		{
			get;
			set;
		}

		public bool ShowTime
		{
			get;
			set;
		}

		public bool ShowDate
		{
			get;
			set;
		}

		public bool WordWrap
		{
			get;
			set;
		}
	}
}
