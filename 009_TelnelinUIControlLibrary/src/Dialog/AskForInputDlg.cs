using System.Drawing;
using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.I18N;

namespace Telnelin.UIControlLibrary.Dialog
{
    public partial class AskForInputDlg : Ixmerix.UIControlLibrary.ExtendedForm
    {
        /// <summary>
        /// Dialog title (form caption).
        /// </summary>
        public string Caption
        {
            get
            {
                return this.Text;
            }

            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// Input label (before text box for input).
        /// </summary>
        public string InputLabel
        {
            get
            {
                return m_lblInput.Text;
            }

            set
            {
                // shift and shrink the input box by the change of the label width
                int oldLabelWidth = m_lblInput.Size.Width;
                // The input box moves and shrinks by the label's width change, which keeps its
                // right edge fixed. For example, a 60 px label with new text measuring 90 px gives
                // a delta of 30. The box moves 30 right and becomes 30 narrower. Shorter text
                // gives a negative delta, which moves the box left and widens it.
                int widthDelta = TextRenderer.MeasureText(value, m_lblInput.Font).Width - oldLabelWidth;
                m_tbInput.Location = new Point(m_tbInput.Location.X + widthDelta, m_tbInput.Location.Y);
                m_tbInput.Size = new Size(m_tbInput.Size.Width - widthDelta, m_tbInput.Size.Height);

                // set the text
                m_lblInput.Text = value;
            }
        }

        public string Explanation
        {
            get
            {
                return m_tbExplanation.Text;
            }

            set
            {
                m_tbExplanation.Text = value;
            }
        }

        public bool UseSystemPasswordCharForInput
        {
            get
            {
                return m_tbInput.UseSystemPasswordChar;
            }
            set
            {
                m_tbInput.UseSystemPasswordChar = value;
            }
        }
                
        /// <summary>
        /// Input (as the user enters).
        /// </summary>
        public string InputValue
        {
            get
            {
                // Read-only. It returns the plain text even when the password character masks it.
                return m_tbInput.Text;
            }
        }

        private Lookup m_lookup;
        private CultureSwitcher m_cultureSwitcher;

        public AskForInputDlg(Lookup lookup)
            : base(lookup)
        {
            // Controls must exist before help binding and language application touch them.
            InitializeComponent();

            // bind help to the control
            this.HelpSupport.BindHelpToControl(this);

            m_lookup = lookup;

            // Without a lookup, the texts stay as the designer resources set them.
            if (m_lookup != null)
            {
                // get the culture switcher
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();

                // set the language
                m_cultureSwitcher.ApplyLanguage(this);
            }
        }
    }
}
