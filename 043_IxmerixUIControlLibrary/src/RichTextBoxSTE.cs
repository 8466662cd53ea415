using System;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// A RichTextBox that tells when it has been scrolled to its end (used by 102's SummaryForm,
    /// which enables its close button only once the text has been read).
    /// </summary>
    public class RichTextBoxSTE : RichTextBox
    {
        /// <summary>Raised when a scroll or resize leaves the end of the text visible.</summary>
        public event EventHandler ScrolledToBottom;

        /// <summary>True when the last character lies inside the visible area.</summary>
        public bool IsAtMaxScroll()
        {
            if (TextLength == 0)
            {
                return true;
            }
            return GetPositionFromCharIndex(TextLength - 1).Y + Font.Height <= ClientSize.Height;
        }

        protected override void OnVScroll(EventArgs e)
        {
            base.OnVScroll(e);
            CheckBottom();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            CheckBottom();
        }

        private void CheckBottom()
        {
            if (IsAtMaxScroll() && ScrolledToBottom != null)
            {
                ScrolledToBottom(this, EventArgs.Empty);
            }
        }
    }
}
