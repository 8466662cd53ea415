/*
 * Lets the user edit a TerminalOptions object through a dialog, with a two-line sample of sent and
 * received text drawn from those options. The constructor keeps the lookup, builds the controls,
 * applies the language through a CultureSwitcher if one is found, then copies the option values
 * into the controls and draws the preview. Each control handler writes its change straight into
 * the shared options object, so the object already holds the edits when the dialog closes,
 * whichever button closed it. All three colour buttons share one click handler, which picks a
 * getter and setter delegate based on the button's Tag.
 */
using System;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.I18N;
using Alrotra.CR50UI.Properties;
using Telnelin.LogService;
using System.Drawing;
using System.Windows.Forms;
namespace Alrotra.CR50UI.Process
{
    public partial class TerminalOptionsDialog : ExtendedForm
    {
        #region members

        /// <summary>
        /// Used only in the constructor, to find the CultureSwitcher.
        /// </summary>
        private Lookup m_lookup = null;

        /// <summary>
        /// Stays null when the lookup is null or has no CultureSwitcher, and then no language is
        /// applied.
        /// </summary>
        private CultureSwitcher m_cultureSwitcher = null;

        /// <summary>
        /// Shared with the caller and edited in place; almost every method dereferences it, so a
        /// null here throws in the constructor.
        /// </summary>
        private TerminalOptions m_options = null;

        #endregion;

        #region delegates

        /// <summary>
        /// Together with SetColorDelegate, lets one click handler read and write whichever colour
        /// option its button stands for.
        /// </summary>
        private delegate Color GetColorDelegate();

        private delegate void SetColorDelegate(Color color);

        #endregion

        #region ctors and dtors

        /// <summary>
        /// Value constructor.
        /// </summary>
        /// <param name="lookup">Object lookup.</param>
        public TerminalOptionsDialog(Lookup lookup, TerminalOptions options) : base(lookup)
        {            
            m_lookup = lookup;          

            // The controls must exist before the language is applied to them and before
            // InitializeContent fills them.
            InitializeComponent();

            // Get globally used objects first.
            if (m_lookup != null)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
            }
          
            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(this);
            }

            m_options = options;
            InitializeContent();
            // Draws the preview once, after every control holds its initial value.
            UpdateTerminalPreview();

        }

        #endregion
        #region properties

        /// <summary>
        /// Replacing the object here does not refresh the controls or the preview, which still show
        /// the values read in the constructor.
        /// </summary>
        public TerminalOptions Options
        {
            set { m_options = value; }
            get { return m_options; }
        }

        #endregion
        #region private methods

        private void InitializeContent()
        {
            // btnColorSelect_Click switches on these strings, so they must match its case labels.
            btnBackgroundColor.Tag = "BK";
            btnTxColor.Tag = "TX";
            btnRxColor.Tag = "RX";

            terminalPreview.BackColor  = m_options.BackgroundColor;
            terminalPreview.Font = m_options.TerminalFont;

            tbTxInfo.Text = m_options.TxPrefix;
            // The preview hook is attached only after the initial value is set, so setting it does
            // not redraw. The designer-wired handler still fires and stores the control's value in
            // the options.
            tbTxInfo.TextChanged += UpdatePreview_Event;
            
            tbRxInfo.Text = m_options.RxPrefix;
            tbRxInfo.TextChanged += UpdatePreview_Event;
            
            cbLineNumber.Checked = m_options.ShowLineNumber;
            cbLineNumber.CheckedChanged += UpdatePreview_Event;

            cbDate.Checked = m_options.ShowDate;
            cbDate.CheckedChanged += UpdatePreview_Event;

            cbTime.Checked = m_options.ShowTime;
            cbTime.CheckedChanged += UpdatePreview_Event;

            // Only the hex button is set. Setting it to true unchecks the ASCII button in the same
            // group box, and when it is false the ASCII button stays checked as the designer set
            // it.
            rbHexMode.Checked = m_options.HexDisplay;
            rbHexMode.CheckedChanged += UpdatePreview_Event;

            // This chained assignment sets both the checkbox and the preview's wrapping from the
            // option.
            cbWordWrap.Checked = terminalPreview.WordWrap = m_options.WordWrap;
            cbWordWrap.CheckedChanged += UpdatePreview_Event;

        }

        private void btnColorSelect_Click(object sender, EventArgs e)
        {
            GetColorDelegate getColorDelegate = null;
            SetColorDelegate setColorDelegate = null;

            // Identify which button was clicked.
            Button senderButton = sender as Button;
            // A missing or unknown Tag leaves both delegates null: the colour dialog still opens,
            // but its result is dropped.
            switch ((string)senderButton.Tag)
            {
                // Background color.
                case "BK":
                    {
                        getColorDelegate = delegate()
                        {
                            return m_options.BackgroundColor;
                        };

                        setColorDelegate = delegate(Color color)
                        {
                            m_options.BackgroundColor = color;
                        };
                    }
                    break;

                // Tx color.
                case "TX":
                    {
                        getColorDelegate = delegate()
                        {
                            return m_options.TxColor;
                        };

                        setColorDelegate = delegate(Color color)
                        {
                            m_options.TxColor = color;
                        };
                    }
                    break;

                // Rx color.
                case "RX":
                    {
                        getColorDelegate = delegate()
                        {
                            return m_options.RxColor;
                        };

                        setColorDelegate = delegate(Color color)
                        {
                            m_options.RxColor = color;
                        };
                    }
                    break;
            }           
            
            if (getColorDelegate != null)
            {
                // The dialog opens on the current setting; without a getter it keeps whatever
                // colour it had last.
                colorDialog.Color = getColorDelegate();
            }

            // Get new color from dialog and pass it to delegate.
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (setColorDelegate != null)
                {
                    setColorDelegate(colorDialog.Color);
                }
            }

            // Redraws whether or not a colour was chosen.
            UpdateTerminalPreview();
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            // The designer limits this dialog to fixed-pitch fonts.
            fontDialog.Font = m_options.TerminalFont;

            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                m_options.TerminalFont = fontDialog.Font;
            }

            UpdateTerminalPreview();
        }

        private void cbLineNumber_CheckedChanged(object sender, EventArgs e)
        {
            m_options.ShowLineNumber = cbLineNumber.Checked;
        }

        private void cbDate_CheckedChanged(object sender, EventArgs e)
        {
            m_options.ShowDate = cbDate.Checked;
        }

        private void cbTime_CheckedChanged(object sender, EventArgs e)
        {
            m_options.ShowTime = cbTime.Checked;
        }

        /// <summary>
        /// Both radio buttons are wired to this handler, and it reads only the hex button, so one
        /// toggle runs it twice with the same result.
        /// </summary>
        private void rbHexMode_CheckedChanged(object sender, EventArgs e)
        {
            m_options.HexDisplay = rbHexMode.Checked;
        }

        private void cbWordWrap_CheckedChanged(object sender, EventArgs e)
        {
            m_options.WordWrap = cbWordWrap.Checked;

            // This is applied here because UpdateTerminalPreview never touches WordWrap.
            terminalPreview.WordWrap = m_options.WordWrap;
        }

        /// <summary>
        /// Subscribed after the designer's handlers, so on each change the option is updated first
        /// and the redraw then reads the new value.
        /// </summary>
        private void UpdatePreview_Event(object sender, EventArgs e)
        {
            UpdateTerminalPreview();
        }


        private void tbTxInfo_TextChanged(object sender, EventArgs e)
        {
            m_options.TxPrefix = tbTxInfo.Text;
        }

        private void tbRxInfo_TextChanged(object sender, EventArgs e)
        {
            m_options.RxPrefix = tbRxInfo.Text;
        }

        /// <summary>
        /// Rebuilds the preview from scratch: a transmitted sample row in the Tx colour, then a
        /// received row in the Rx colour, each with an optional line number, date and time, then
        /// the prefix and the data as text or hex.
        /// </summary>
        private void UpdateTerminalPreview()
        {
            string txData = @"CMD";

            string rxData = @"Device XYZ V 1.00 2014/01/01 ";

            terminalPreview.BackColor = m_options.BackgroundColor;
            terminalPreview.Clear();
            terminalPreview.Font = m_options.TerminalFont;

            // Make first row (Transmitted information)
            terminalPreview.SelectionStart = terminalPreview.TextLength;
            // A zero-length selection at the end makes SelectionColor apply to the text appended
            // after it, until the colour is changed again.
            terminalPreview.SelectionLength = 0;
            terminalPreview.SelectionColor = m_options.TxColor;

            if (m_options.ShowLineNumber)
            {
                terminalPreview.AppendText("001: ");
            }

            if (m_options.ShowDate)
            {
                // Uses the current culture's short date ("d") and long time ("T") patterns at the
                // moment of redraw.
                terminalPreview.AppendText(DateTime.Now.ToString("d") + " ");
            }

            if (m_options.ShowTime)
            {
                terminalPreview.AppendText(DateTime.Now.ToString("T") + " ");
            }

            terminalPreview.AppendText(m_options.TxPrefix);

            if (m_options.HexDisplay)
            {
                foreach (char c in txData)
                {
                    // Each char is cast to a byte and written as two uppercase hex digits and a
                    // space, so "CMD" becomes "43 4D 44 ".
                    terminalPreview.AppendText(String.Format("{0:X2} ", (byte)c));
                }
            }
            else
            {
                terminalPreview.AppendText(txData);
            }


            // Ends the first row, so the received row starts on its own line.
            terminalPreview.AppendText(Environment.NewLine);

            // Make second row  (Received information)
            terminalPreview.SelectionStart = terminalPreview.TextLength;
            terminalPreview.SelectionLength = 0;
            // Changing the colour only now leaves the transmitted row in the Tx colour.
            terminalPreview.SelectionColor = m_options.RxColor;

            if (m_options.ShowLineNumber)
            {
                terminalPreview.AppendText("002: "); 
            }

            if (m_options.ShowDate)
            {
                terminalPreview.AppendText(DateTime.Now.ToString("d") + " ");
            }

            if (m_options.ShowTime)
            {
                terminalPreview.AppendText(DateTime.Now.ToString("T") + " ");
            }

            terminalPreview.AppendText(m_options.RxPrefix);

            if (m_options.HexDisplay)
            {
                foreach (char c in rxData)
                {
                    // Uses the same hex form as the transmitted row, applied to the received
                    // sample.
                    terminalPreview.AppendText(String.Format("{0:X2} ", (byte)c));
                }
            }
            else
            {
                terminalPreview.AppendText(rxData);
            }

        }

        #endregion

    }
}
