/*
 * Mutable settings object for the terminal display, holding prefixes and colours for Rx and Tx
 * lines plus font, background and display flags.
 */
using System.Drawing;

namespace Alrotra.DCR80UI.Diagnosis
{
	public class TerminalOptions
	{
		public TerminalOptions()
		{
			this.RxPrefix = "DCR";
			this.TxPrefix = "PC";
			this.RxColor = Color.Red;
			this.TxColor = Color.Black;
		}

		public string RxPrefix
		{
			get;
			set;
		}

		public string TxPrefix
		{
			get;
			set;
		}

		public Color RxColor
		{
			get;
			set;
		}

		public Color TxColor
		{
			get;
			set;
		}

		/// <summary>
		/// The constructor leaves this as Color.Empty and TerminalFont as null; only the prefixes
		/// and the Rx and Tx colours get defaults.
		/// </summary>
		public Color BackgroundColor 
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
