/*
 * Builds a message panel with public accept and discard buttons, then applies the culture
 * switcher's language when one is set.
 */
using System.Windows.Forms;
using Telnelin.Services;

namespace Alrotra.PlutoUI.Fields
{
    public partial class AcceptContour : AutoContCtrlBase
    {
        public AcceptContour(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();
            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(this);
            }
        }
    }
}
