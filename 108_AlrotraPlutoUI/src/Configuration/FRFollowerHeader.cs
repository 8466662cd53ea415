/*
 * Shows a transparent, auto-sized label whose text is the template filled with the decoded name
 * bytes. Text is rebuilt only when TemplateText is set, so EncFRName and DeEncoder need setting
 * before it.
 */
using Telnelin.Common.Crypt;
using Telnelin.UIControlLibrary;
using System;
using System.Windows.Forms;

namespace Alrotra.PlutoUI.Configuration
{
    public class FRFollowerHeader : GdiPLabel
    {
        #region members
        public string m_templateText = string.Empty;
        protected byte[] m_encFRName = new byte[0];
        #endregion members

        #region construction
        public FRFollowerHeader()
        {
            AutoSize = true;           // always AutoSize

            // A transparent BackColor is accepted only after SupportsTransparentBackColor is
            // enabled and the styles are applied.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            UpdateStyles();
            BackColor = System.Drawing.Color.Transparent;
        }

        public void ResetContent()
        {
            TemplateText = string.Empty;
            EncFRName = new byte[0];
        }
        #endregion construction

        #region properties
        public string TemplateText
        {
            get { return m_templateText; }
            set
            {
                m_templateText = value == null ? string.Empty : value;
                // Placeholder {0} in the template receives the decoded name; an empty template
                // gives an empty Text.
                Text = String.Format(m_templateText,
                    TextRenderCtrlBase.DecodeBuffer(m_encFRName, DeEncoder));
            }
        }

        public IDeEncoder DeEncoder { get; set; }

        public byte[] EncFRName
        {
            get { return m_encFRName; }
            set
            {
                // Null is stored as an empty array, and Text is not refreshed here.
                m_encFRName = value == null ? new byte[0] : value;
            }
        }
        #endregion properties
    }
}
