using System.Windows.Forms;

namespace Alrotra.DCR80.Communication.UI
{
    /// <summary>
    /// The message box the DCR80 download and upload handlers show: a caption, a text and the
    /// buttons its type names. No folder holds Alrotra.DCR80.Communication.UI, so it stays beside
    /// its only callers.
    /// </summary>
    public class DialogBox
    {
        public enum DialogType
        {
            OK,
            YesNo,
            Info
        }

        private readonly DialogType type;
        private readonly string caption;
        private readonly string text;

        public DialogBox(DialogType type, string caption, string text)
        {
            this.type = type;
            this.caption = caption;
            this.text = text;
        }

        public DialogResult ShowDialog()
        {
            switch (type)
            {
                case DialogType.YesNo:
                    return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                case DialogType.Info:
                    return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                default:
                    return MessageBox.Show(text, caption, MessageBoxButtons.OK);
            }
        }
    }
}
