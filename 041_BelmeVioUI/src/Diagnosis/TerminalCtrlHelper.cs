// The serial terminal helpers that TerminalCtrl calls under Unassigned.toolSerialTerm (066's and
// 092's terminals do the same inline).
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Alrotra.Serial.TransactionService;
using Alrotra.StdProtocol;
using Telnelin.Services;
using BelmeVioUI.Diagnosis;

namespace Unassigned.toolSerialTerm
{
    /// <summary>
    /// The save dialog the terminal output is written through.
    /// </summary>
    public class SaveFileDialogWrapper
    {
        private readonly SaveFileDialog dialog;

        public SaveFileDialogWrapper(SaveFileDialog dialog)
        {
            this.dialog = dialog;
        }

        public bool ShowDialog()
        {
            return dialog.ShowDialog() == DialogResult.OK && dialog.FileName.Length > 0;
        }

        public string FileName
        {
            get { return dialog.FileName; }
        }
    }

    /// <summary>
    /// The terminal output box, saved as plain text.
    /// </summary>
    public class RichTextBoxWrapper
    {
        private readonly RichTextBox box;

        public RichTextBoxWrapper(RichTextBox box)
        {
            this.box = box;
        }

        public void SaveFile(string fileName)
        {
            box.SaveFile(fileName, RichTextBoxStreamType.PlainText);
        }
    }

    public static class TerminalCtrlHelper
    {
        public static void ClearTerminalOutput(RichTextBox terminalOutput)
        {
            if (terminalOutput.TextLength > 0)
            {
                terminalOutput.Clear();
            }
        }

        public static void SaveToFile(SaveFileDialogWrapper saveFileDialog, RichTextBoxWrapper terminalOutput)
        {
            if (saveFileDialog.ShowDialog())
            {
                terminalOutput.SaveFile(saveFileDialog.FileName);
            }
        }

        public static void SetEnabled(List<Control> controls, bool enabled)
        {
            foreach (Control control in controls)
            {
                control.Enabled = enabled;
            }
        }

        /// <summary>
        /// Sends the command the button carries in its Tag.
        /// </summary>
        public static void CommandButtonClick(Button button, ISerialTransactionService transactionService, Lookup lookup)
        {
            if (button != null)
            {
                SendButtonClick(button.Tag as string, transactionService, lookup);
            }
        }

        /// <summary>
        /// Sends the text as it stands; the device's answer reaches the terminal through its
        /// subscribed channel, so the request itself takes no callback.
        /// </summary>
        public static void SendButtonClick(string command, ISerialTransactionService transactionService, Lookup lookup)
        {
            if (string.IsNullOrEmpty(command))
            {
                return;
            }

            transactionService.TransactionRequest(Guid.NewGuid().ToString("D"),
                                                  Encoding.ASCII.GetBytes(command),
                                                  lookup,
                                                  null,
                                                  10,
                                                  eRequestType.Default);
        }

        /// <summary>
        /// One button per row of the command table (name, command, shortcut), replacing the old
        /// ones.
        /// </summary>
        public static void CreateUserDefinedCommandButtonFromDataTable(DataTable dataTable, Panel ucfButtons, TerminalCtrl terminalCtrl)
        {
            ucfButtons.Controls.Clear();
            if (dataTable == null)
            {
                return;
            }

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow row = dataTable.Rows[i];
                ucfButtons.Controls.Add(terminalCtrl.CreateUserDefinedCommandButton((string)row[0], (string)row[1], i, (string)row[2]));
            }
        }
    }
}
