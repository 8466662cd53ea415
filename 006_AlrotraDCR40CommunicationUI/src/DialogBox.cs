/*
 * Builds a fixed-size modal message box in code. An icon chosen from the dialog type sits at the
 * top left, the text sits beside it, and a bottom strip holds buttons. Each button carries a
 * DialogResult, so pressing it closes the dialog with that result when it is shown with
 * ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alrotra.DCR40.Communication.UI
{
    /// <summary>
    /// The message dialog of the DCR40 transfers (097's DeviceDownload and DeviceUpload): a caption,
    /// a text and the icon of its type; a question is answered with Yes or No, every other type is
    /// closed with OK. ShowDialog returns the button pressed.
    /// </summary>
    public class DialogBox : Ixmerix.UIControlLibrary.ExtendedForm
    {
        public enum DialogType
        {
            Information,
            Question,
            Warning,
            Error
        }

        private readonly PictureBox m_icon = new PictureBox();
        private readonly Label m_text = new Label();
        private readonly FlowLayoutPanel m_buttons = new FlowLayoutPanel();

        public DialogBox(DialogType type, string caption, string message)
        {
            Type = type;
            Text = caption;
            m_text.Text = message;

            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 140);

            // IconOf picks a system icon, and ToBitmap converts it for the PictureBox, whose
            // AutoSize takes the icon's size.
            m_icon.Image = IconOf(type).ToBitmap();
            m_icon.SizeMode = PictureBoxSizeMode.AutoSize;
            m_icon.Location = new Point(12, 12);

            // The text starts at x 60 to clear the icon placed at x 12, and 60 + 308 = 368 keeps
            // it inside the 380-wide client area.
            m_text.Location = new Point(60, 12);
            m_text.Size = new Size(308, 80);

            // Docked at the bottom and filled right to left, so the first button added sits at the
            // right edge.
            m_buttons.Dock = DockStyle.Bottom;
            m_buttons.FlowDirection = FlowDirection.RightToLeft;
            m_buttons.Height = 36;

            if (type == DialogType.Question)
            {
                // right to left: No is the rightmost button
                AcceptButton = AddButton("&No", DialogResult.No);
                // The second assignment replaces the first, so Enter presses Yes.
                AcceptButton = AddButton("&Yes", DialogResult.Yes);
            }
            else
            {
                // Enter presses OK.
                AcceptButton = AddButton("OK", DialogResult.OK);
            }

            Controls.Add(m_icon);
            Controls.Add(m_text);
            Controls.Add(m_buttons);
        }

        /// <summary>
        /// Kept so callers can read the type back after the dialog closes.
        /// </summary>
        public DialogType Type { get; private set; }

        public string Message
        {
            get { return m_text.Text; }
        }

        private Button AddButton(string text, DialogResult result)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            m_buttons.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Information is also returned for any value outside the four named cases.
        /// </summary>
        private static Icon IconOf(DialogType type)
        {
            switch (type)
            {
                case DialogType.Question:
                    return SystemIcons.Question;
                case DialogType.Warning:
                    return SystemIcons.Warning;
                case DialogType.Error:
                    return SystemIcons.Error;
                default:
                    return SystemIcons.Information;
            }
        }
    }
}
