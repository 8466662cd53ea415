/*
 * A dialog with an error icon and an OK button that lists validation messages in a read-only rich
 * text box. Messages are set either as plain lines through MessageListLines or as MessageEntry
 * items through FormatedMessageListLines. The latter clears the box and writes each entry at the
 * caret in turn: headlines in bold, bullet items with a bullet, and others in regular text. The
 * constructor builds the controls, binds help, and applies the lookup's language only when a
 * lookup is given.
 */
using System.Drawing;
using Telnelin.Services;
using Telnelin.I18N;

namespace Telnelin.UIControlLibrary.Dialog
{
    public partial class ValidateParameterMessageDlg : Ixmerix.UIControlLibrary.ExtendedForm
    {
        public string[] MessageListLines
        {
            get
            {
                return m_rtbMessageList.Lines;
            }
            set
            {
                m_rtbMessageList.Lines = value;
            }
        }

        /// <summary>
        /// Write-only; the box is rebuilt from the given entries each time this is set.
        /// </summary>
        public MessageEntry[] FormatedMessageListLines
        {
            set 
            {
                m_rtbMessageList.SelectionIndent = 2;
                // BulletIndent is the gap between a bullet and its text; SelectionIndent is the
                // left indent of the text.
                m_rtbMessageList.BulletIndent = 10;

                m_rtbMessageList.Clear();

                // An empty array leaves the box empty; a null array throws on enumeration.
                foreach (MessageEntry me in value)
                {
                    switch (me.EntryType)
                    {
                        case MessageEntry.eEntryType.Headline:
                            // Every headline except one at the very start is preceded by a blank
                            // line; e.g. Headline A, Bullet b, Headline C yields bold A, bulleted
                            // b, an empty line, then bold C.
                            if (m_rtbMessageList.TextLength > 0)
                            {
                                m_rtbMessageList.SelectedText = "\n";
                            }

                            // The font is set before the text is inserted so that the inserted
                            // text takes it; the caret then moves past the new text.
                            m_rtbMessageList.SelectionFont = new Font(m_rtbMessageList.Font, FontStyle.Bold);
                            m_rtbMessageList.SelectedText = me.Text + "\n";
                            break;
                        case MessageEntry.eEntryType.Bullet:
                            m_rtbMessageList.SelectionFont = new Font(m_rtbMessageList.Font, FontStyle.Regular);
                            m_rtbMessageList.SelectionBullet = true;
                            m_rtbMessageList.SelectedText = me.Text + "\n";
                            // Bulleting is switched off again so the next entry is not bulleted.
                            m_rtbMessageList.SelectionBullet = false;
                            break;
                        case MessageEntry.eEntryType.Standard:
                        // Standard entries and any undefined enum value are written as regular
                        // text.
                        default:
                            m_rtbMessageList.SelectionFont = new Font(m_rtbMessageList.Font, FontStyle.Regular);
                            m_rtbMessageList.SelectedText = me.Text + "\n";
                            break;
                    }
                }
            }
        }

        private Lookup m_lookup;
        private CultureSwitcher m_cultureSwitcher;

        public ValidateParameterMessageDlg(Lookup lookup)
            : base(lookup)
        {
            m_lookup = lookup;
            InitializeComponent();

            // bind help to the control
            this.HelpSupport.BindHelpToControl(this);

            if (m_lookup != null)
            {
                // get the culture switcher
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();

                // set the language
                m_cultureSwitcher.ApplyLanguage(this);
            }
        }
    }

    /// <summary>
    /// One message line whose EntryType selects how FormatedMessageListLines renders its Text.
    /// </summary>
    public class MessageEntry
    {
        public string Text
        {
            get;
            set;
        }

        public eEntryType EntryType
        {
            get;
            set;
        }

        public enum eEntryType
        {
            Standard,
            Bullet,
            Headline
        }

        public MessageEntry(string text, eEntryType type)
        {
            Text = text;
            EntryType = type;
        }

        public MessageEntry(string text)
            :this(text, eEntryType.Standard)
        {}
    }
}
