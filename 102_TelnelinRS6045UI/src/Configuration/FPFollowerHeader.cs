/*
 * Displays a transparent, auto-sized label whose Text is a format template filled with a name
 * decoded from an encoded byte buffer. Only the TemplateText setter renders Text, passing the
 * stored bytes and DeEncoder to TextRenderCtrlBase.DecodeBuffer. EncFPName and DeEncoder must
 * therefore be set before the template for the label to show them.
 */
using System.Windows.Forms;
using Telnelin.UIControlLibrary;
using Telnelin.Common.Crypt;

namespace Telnelin.RS6045UI.Configuration
{
    public class FPFollowerHeader : GdiPLabel
    {
        //-------------------------------------------------------------------
        #region public attributes

        public string TemplateText
        {
            get { return m_templateText; }
            set
            {
                m_templateText = value == null ? string.Empty : value;
                // Formatting passes one argument, so the template may use only {0}; a higher index
                // makes string.Format throw a FormatException.
                Text = string.Format(m_templateText, TextRenderCtrlBase.DecodeBuffer(m_encFPName, DeEncoder));
            }
        }

        public IDeEncoder DeEncoder { get; set; }

        public byte[] EncFPName
        {
            get { return m_encFPName; }
            // Null becomes an empty array. Changing the bytes does not refresh Text until
            // TemplateText is set again.
            set { m_encFPName = value == null ? new byte[0] : value; }
        }

        #endregion
        //-------------------------------------------------------------------
        #region protected attributes

        public string m_templateText = string.Empty;
        protected byte[] m_encFPName = new byte[0];

        #endregion
        //-------------------------------------------------------------------
        #region construction and destruction

        public FPFollowerHeader()
        {
            AutoSize = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            UpdateStyles();
            BackColor = System.Drawing.Color.Transparent;
        }

        #endregion
        //-------------------------------------------------------------------
        #region public methods

        public void ResetContent()
        {
            // The template is cleared first, so the formatting it triggers yields an empty Text
            // before the bytes are emptied.
            TemplateText = string.Empty;
            EncFPName = new byte[0];
        }

        #endregion
    } // class FPFollowerHeader
} // namespace Telnelin.RS6045UI.Configuration
