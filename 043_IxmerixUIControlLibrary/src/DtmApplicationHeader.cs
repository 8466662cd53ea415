/*
 * A column header whose text can come from an encoded byte buffer run through a caller-supplied
 * decoder, falling back to the normal header text when no buffer is set.
 */
using System;

namespace Ixmerix.UIControlLibrary
{
    public class DtmApplicationHeader : DtmColumnHeader
    {
        #region properties
        public byte[] EncodedName { get; set; }
        public Func<byte[], String> DecodeBuffer { get; set; }


        /// <summary>
        /// With a buffer but no decoder the text is empty. Only the getter is replaced, so
        /// assigning Text still goes through the inherited setter.
        /// </summary>
        public override string Text
        {
            get
            {
                if (this.EncodedName != null)
                {
                    if (this.DecodeBuffer != null)
                        return this.DecodeBuffer(this.EncodedName).ToUpper();
                    else
                        return String.Empty;
                }
                else
                    return base.Text;
            }
        }
        #endregion

        #region construction, initialisation

        public DtmApplicationHeader()
        {
            this.Padding = new System.Windows.Forms.Padding(10, 8, 10, 6);
            this.Text = String.Empty;
        }

        #endregion

    }
}
