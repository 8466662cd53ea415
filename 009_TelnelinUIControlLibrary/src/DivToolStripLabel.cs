/*
 * Shows a tool-strip label whose text is decoded from a byte buffer on each read.
 */
using System;
using Ixmerix.UIControlLibrary;
using Telnelin.Common.Crypt;

namespace Telnelin.UIControlLibrary
{
    public class DivToolStripLabel : LeToolStripLabel
    {
        private byte[] m_encodedName;

        public byte[] EncodedName
        {
            get { return m_encodedName; }
            // Raises TextChanged so that listeners re-read Text, which is derived rather than
            // stored.
            set { m_encodedName = value; OnTextChanged(new EventArgs()); }
        }

        public IDeEncoder DeEncoder { get; set; }

        public DivToolStripLabel()
        {
        }

        public override String Text
        {
            get
            {
                // The text is empty until both the encoded bytes and the decoder are set.
                if (EncodedName != null && DeEncoder != null)
                {
                    return TextRenderCtrlBase.DecodeBuffer(EncodedName, DeEncoder);
                }
                return String.Empty;
            }
        }

    } // class DivToolStripLabel
}
