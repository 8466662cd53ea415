using System.Drawing;
using System.Windows.Forms;

namespace Telnelin.UIControlLibrary.MessageExtras
{
    /// <summary>
    /// Message box that stays above all windows (the DTM runs inside a frame application whose
    /// windows would otherwise cover it): it is owned by an invisible top-most form.
    /// </summary>
    public static class TopMostMessageBox
    {
        public static DialogResult Show(string text)
        {
            return Show(text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxIcon icon)
        {
            return Show(text, caption, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton)
        {
            using (Form owner = new Form())
            {
                owner.TopMost = true;
                owner.ShowInTaskbar = false;
                owner.FormBorderStyle = FormBorderStyle.None;
                owner.StartPosition = FormStartPosition.Manual;
                owner.Size = new Size(1, 1);
                owner.Opacity = 0;
                Rectangle screen = Screen.PrimaryScreen.WorkingArea;
                owner.Location = new Point(screen.Left + screen.Width / 2, screen.Top + screen.Height / 2);
                owner.Show();
                owner.Activate();
                return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
            }
        }
    }
}
