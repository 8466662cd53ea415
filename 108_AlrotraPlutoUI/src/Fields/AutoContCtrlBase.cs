/*
 * Base user control holding one group box, whose caption GroupBoxText reads and writes. The Lookup
 * constructor first runs the parameterless one to build the layout, then fetches the culture
 * switcher.
 */
using System.Windows.Forms;
using Telnelin.I18N;
using Telnelin.Services;

namespace Alrotra.PlutoUI.Fields
{
    public partial class AutoContCtrlBase : UserControl
    {
        protected Lookup m_lookup;
        protected CultureSwitcher m_cultureSwitcher;



        public string GroupBoxText
        {
            get
            {
                return m_gbMessage.Text;
            }
            set
            {
                m_gbMessage.Text = value;
            }
        }

        public AutoContCtrlBase(Lookup lookup)
            : this()
        {
            m_lookup = lookup;
            // With a null lookup, both m_lookup and m_cultureSwitcher stay null.
            if (m_lookup != null)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
            }
        }

        public AutoContCtrlBase()
        {
            InitializeComponent();
        }
    }
}
