// The user command file dialog that TerminalCtrl opens under Unassigned.toolSerialTerm; it shows
// the dialog texts in Properties/Resources.
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Telnelin.Services;
using BelmeVioUI.Properties;
using Alrotra.FDT.CR1xxDTM.Constants;

namespace Unassigned.toolSerialTerm
{
    /// <summary>
    /// Chooses the user command file (.ini: one "name=command" line per command; ';' comments and
    /// [sections] are skipped) and holds its commands as a table of name, command and the shortcut
    /// key of the button's position.
    /// </summary>
    public class UserCommandFileDialog : Form
    {
        /// <summary>
        /// Each accepted line must split on '=' into exactly this many parts, so "a=b=c" gives 3
        /// parts and is reported and skipped.
        /// </summary>
        private const int ItemCount = 2;

        /// <summary>
        /// Shows the path of the file last passed to ReadFile; the user changes it only through the
        /// browse button.
        /// </summary>
        private readonly TextBox pathBox = new TextBox();
        private readonly DataGridView commandGrid = new DataGridView();

        /// <summary>
        /// Reads the given file at once, so UcfFilePath and DataTable are set before the dialog is
        /// shown; a null or empty path gives an empty table.
        /// </summary>
        public UserCommandFileDialog(Lookup lookup, string ucfFilePath)
        {
            Text = Resources.UserDefinedCommandErrorCaption;
            ClientSize = new Size(460, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;

            pathBox.SetBounds(10, 10, 400, 20);
            pathBox.ReadOnly = true;
            Button browseBtn = new Button { Text = "...", Bounds = new Rectangle(415, 9, 35, 22) };
            browseBtn.Click += OnBrowseClick;
            commandGrid.SetBounds(10, 40, 440, 215);
            commandGrid.ReadOnly = true;
            commandGrid.AllowUserToAddRows = false;
            // Setting DialogResult on these buttons closes the modal dialog with that result
            // without any click handler.
            Button okBtn = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(290, 265, 75, 23) };
            Button cancelBtn = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(375, 265, 75, 23) };
            Controls.AddRange(new Control[] { pathBox, browseBtn, commandGrid, okBtn, cancelBtn });
            AcceptButton = okBtn;
            CancelButton = cancelBtn;

            ReadFile(ucfFilePath);
        }

        /// <summary>
        /// Follows the last file read, from the constructor or from browsing, even when that file
        /// did not exist.
        /// </summary>
        public string UcfFilePath { get; private set; }

        /// <summary>
        /// Replaced by a new table on every read, never appended to; it is also the grid's data
        /// source.
        /// </summary>
        public DataTable DataTable { get; private set; }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Resources.UserCommandFileDialogText;
                // Cancelling the file dialog leaves the path and the table as they were.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ReadFile(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Reads the file into the table; a missing file gives an empty table, a line of another
        /// shape is reported and skipped.
        /// </summary>
        private void ReadFile(string ucfFilePath)
        {
            UcfFilePath = ucfFilePath;
            pathBox.Text = ucfFilePath;
            // A fresh table each time keeps rows of an earlier file from carrying over.
            DataTable = new DataTable("UserCommands");
            DataTable.Columns.Add("Name");
            DataTable.Columns.Add("Command");
            DataTable.Columns.Add("Shortcut");

            if (!string.IsNullOrEmpty(ucfFilePath) && File.Exists(ucfFilePath))
            {
                foreach (string line in File.ReadAllLines(ucfFilePath))
                {
                    string text = line.Trim();
                    // Trimming first lets indented comments and section headers be skipped as
                    // well.
                    if (text.Length == 0 || text.StartsWith(";") || text.StartsWith("["))
                    {
                        continue;
                    }

                    string[] items = text.Split('=');
                    if (items.Length != ItemCount)
                    {
                        MessageBox.Show(Resources.UserDefinedCommandErrorHeader + Environment.NewLine + text + Environment.NewLine +
                                        string.Format(Resources.UserDefinedCommandFormatError, ItemCount, items.Length),
                                        Resources.UserDefinedCommandErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        continue;
                    }

                    // The shortcut follows the position among accepted rows, not the file line, so
                    // skipped lines use up no key; if CommandShortcutsKeys had 12 entries, the
                    // 13th command would get an empty shortcut.
                    int index = DataTable.Rows.Count;
                    string shortcut = index < Constants.CommandShortcutsKeys.Count ? Constants.CommandShortcutsKeys[index].ToString() : string.Empty;
                    // Both parts are trimmed, so "Reset = R" is stored as "Reset" and "R".
                    DataTable.Rows.Add(items[0].Trim(), items[1].Trim(), shortcut);
                }
            }

            // Binding the new table after each read makes the grid show it.
            commandGrid.DataSource = DataTable;
        }
    }
}
