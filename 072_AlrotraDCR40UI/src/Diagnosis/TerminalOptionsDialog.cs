/*
 * Shows a private copy of the terminal options in a three-column table of prefix boxes, colour
 * buttons, a font button and checkboxes, and writes each edit straight into that copy. The
 * constructor builds the controls first and only then sets Options, because LoadControls writes
 * into them. The text boxes and checkboxes share OnValueChanged, which _loading mutes while
 * LoadControls fills them. Colours and the font change only through their own dialogs and are
 * redrawn by ShowColors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.I18N;
using Telnelin.Services;

namespace Alrotra.DCR40UI.Diagnosis
{
	/// <summary>
	/// Edits the terminal's display settings on a copy of the options handed in; the terminal
	/// takes Options back only when the dialog closes with OK, so Cancel leaves its settings as
	/// they were.
	/// </summary>
	public class TerminalOptionsDialog : ExtendedForm
	{
		private TerminalOptions _options;
		/// <summary>
		/// True while LoadControls fills the controls: each Text or Checked assignment raises
		/// OnValueChanged, which reads every control, so a control not yet filled would otherwise
		/// overwrite its value in the copy.
		/// </summary>
		private bool _loading;

		private TableLayoutPanel layout;
		private TextBox tb_requestPrefix;
		private TextBox tb_responsePrefix;
		private TextBox tb_processPrefix;
		private Button but_requestColor;
		private Button but_responseColor;
		private Button but_processColor;
		private Button but_bkColor;
		private Button but_font;
		private CheckBox cb_hex;
		private CheckBox cb_lineNumber;
		private CheckBox cb_date;
		private CheckBox cb_time;
		private CheckBox cb_wordWrap;
		private Button but_ok;
		private Button but_cancel;
		private ColorDialog colorDialog;
		private FontDialog fontDialog;

		public TerminalOptionsDialog(Lookup lookup, TerminalOptions options)
			: base(lookup)
		{
			InitializeComponent();
			if (lookup != null)
			{
				var cultureSwitcher = lookup.LookFor<CultureSwitcher>();
				if (cultureSwitcher != null)
				{
					cultureSwitcher.ApplyLanguage(this);
				}
			}
			Options = options;
		}

		/// <summary>
		/// Setting takes a copy of the given options and shows it; getting returns that edited copy.
		/// </summary>
		public TerminalOptions Options
		{
			get { return _options; }
			set
			{
				// The value must not be null; the three DataOptions are new objects, so edits
				// never reach the caller's, while TerminalFont stays the same Font object.
				_options = Copy(value);
				LoadControls();
			}
		}

		private static DataOptions Copy(DataOptions source)
		{
			return new DataOptions { Prefix = source.Prefix, Color = source.Color };
		}

		private static TerminalOptions Copy(TerminalOptions source)
		{
			return new TerminalOptions
			{
				RequestOptions = Copy(source.RequestOptions),
				ResponseOptions = Copy(source.ResponseOptions),
				ProcessOptions = Copy(source.ProcessOptions),
				BkColor = source.BkColor,
				TerminalFont = source.TerminalFont,
				HexDisplay = source.HexDisplay,
				ShowLineNumber = source.ShowLineNumber,
				ShowTime = source.ShowTime,
				ShowDate = source.ShowDate,
				WordWrap = source.WordWrap
			};
		}

		private void LoadControls()
		{
			_loading = true;
			tb_requestPrefix.Text = _options.RequestOptions.Prefix;
			tb_responsePrefix.Text = _options.ResponseOptions.Prefix;
			tb_processPrefix.Text = _options.ProcessOptions.Prefix;
			cb_hex.Checked = _options.HexDisplay;
			cb_lineNumber.Checked = _options.ShowLineNumber;
			cb_date.Checked = _options.ShowDate;
			cb_time.Checked = _options.ShowTime;
			cb_wordWrap.Checked = _options.WordWrap;
			_loading = false;
			ShowColors();
		}

		private void ShowColors()
		{
			but_requestColor.BackColor = _options.RequestOptions.Color;
			but_responseColor.BackColor = _options.ResponseOptions.Color;
			but_processColor.BackColor = _options.ProcessOptions.Color;
			but_bkColor.BackColor = _options.BkColor;
			// A 9-point font shows as its name followed by ", 9pt"; with no font set the button
			// reads "Font...".
			but_font.Text = _options.TerminalFont != null ? _options.TerminalFont.Name + ", " + _options.TerminalFont.SizeInPoints + "pt" : "Font...";
		}

		/// <summary>
		/// Whatever control raised the event, all prefixes and checkbox states are copied again.
		/// </summary>
		private void OnValueChanged(object sender, EventArgs e)
		{
			if (_loading)
			{
				return;
			}
			_options.RequestOptions.Prefix = tb_requestPrefix.Text;
			_options.ResponseOptions.Prefix = tb_responsePrefix.Text;
			_options.ProcessOptions.Prefix = tb_processPrefix.Text;
			_options.HexDisplay = cb_hex.Checked;
			_options.ShowLineNumber = cb_lineNumber.Checked;
			_options.ShowDate = cb_date.Checked;
			_options.ShowTime = cb_time.Checked;
			_options.WordWrap = cb_wordWrap.Checked;
		}

		private void OnColorClick(object sender, EventArgs e)
		{
			// The colour dialog opens on the clicked button's current colour; Cancel changes
			// nothing.
			colorDialog.Color = ((Button)sender).BackColor;
			if (colorDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			if (sender == but_requestColor)
			{
				_options.RequestOptions.Color = colorDialog.Color;
			}
			else if (sender == but_responseColor)
			{
				_options.ResponseOptions.Color = colorDialog.Color;
			}
			else if (sender == but_processColor)
			{
				_options.ProcessOptions.Color = colorDialog.Color;
			}
			else
			{
				// Any other sender is the background button, the only one left that ColorButton
				// creates.
				_options.BkColor = colorDialog.Color;
			}
			ShowColors();
		}

		private void OnFontClick(object sender, EventArgs e)
		{
			// Only fixed-pitch fonts are offered; with no TerminalFont the dialog keeps whatever
			// font it showed before.
			fontDialog.FixedPitchOnly = true;
			if (_options.TerminalFont != null)
			{
				fontDialog.Font = _options.TerminalFont;
			}
			if (fontDialog.ShowDialog(this) == DialogResult.OK)
			{
				_options.TerminalFont = fontDialog.Font;
				ShowColors();
			}
		}

		private void AddRow(string label, Control first, Control second)
		{
			// RowCount++ yields the old count as the new row's index: the first call fills row 0,
			// the third call row 2.
			int row = layout.RowCount++;
			layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			layout.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
			// A null control leaves its cell empty.
			if (first != null)
			{
				layout.Controls.Add(first, 1, row);
			}
			if (second != null)
			{
				layout.Controls.Add(second, 2, row);
			}
		}

		private Button ColorButton()
		{
			var button = new Button { Width = 60, FlatStyle = FlatStyle.Flat };
			button.Click += OnColorClick;
			return button;
		}

		private CheckBox Check(string text)
		{
			var box = new CheckBox { Text = text, AutoSize = true };
			box.CheckedChanged += OnValueChanged;
			return box;
		}

		private TextBox Prefix()
		{
			var box = new TextBox { Width = 120 };
			box.TextChanged += OnValueChanged;
			return box;
		}

		/// <summary>
		/// OK and Cancel carry their DialogResult, so a click closes the modal dialog with that
		/// result; AcceptButton and CancelButton tie them to Enter and Escape.
		/// </summary>
		private void InitializeComponent()
		{
			colorDialog = new ColorDialog();
			fontDialog = new FontDialog();
			layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, AutoSize = true, Padding = new Padding(8) };
			layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));

			tb_requestPrefix = Prefix();
			tb_responsePrefix = Prefix();
			tb_processPrefix = Prefix();
			but_requestColor = ColorButton();
			but_responseColor = ColorButton();
			but_processColor = ColorButton();
			but_bkColor = ColorButton();
			but_font = new Button { AutoSize = true };
			but_font.Click += OnFontClick;
			cb_hex = Check("Hex display");
			cb_lineNumber = Check("Line number");
			cb_date = Check("Date");
			cb_time = Check("Time");
			cb_wordWrap = Check("Word wrap");

			AddRow("Request", tb_requestPrefix, but_requestColor);
			AddRow("Response", tb_responsePrefix, but_responseColor);
			AddRow("Process data", tb_processPrefix, but_processColor);
			AddRow("Background", but_bkColor, null);
			AddRow("Font", but_font, null);
			AddRow(string.Empty, cb_hex, cb_wordWrap);
			AddRow(string.Empty, cb_lineNumber, cb_date);
			AddRow(string.Empty, cb_time, null);

			but_ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			but_cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			AddRow(string.Empty, but_ok, but_cancel);

			SuspendLayout();
			AcceptButton = but_ok;
			CancelButton = but_cancel;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "TerminalOptionsDialog";
			Text = "Terminal Options";
			Controls.Add(layout);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
