/*
 * A transparent, auto-sized, top-docked bold label whose text is always read back in upper case,
 * while the assigned value keeps its original casing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Ixmerix.UIControlLibrary
{
    public class DtmColumnHeader : Label
    {
        #region public properties
        public override string Text
        {
            get
            {
                // Upper-casing happens on every read; base.Text keeps exactly what was assigned.
                return base.Text.ToUpper() ;
            }
            set
            {
                base.Text = value;
            }
        }
        #endregion

        #region construction, initialisation

        /// <summary>
        /// Constructor
        /// </summary>
        public DtmColumnHeader()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
            this.BackColor = Color.Transparent;
            this.ForeColor = Konstanten.colorText;
            this.AutoSize = true;
            this.Dock = DockStyle.Top;
            // Uses the shared caption font family one point larger, in bold.
            this.Font = new Font(Konstanten.captionFont.FontFamily, Konstanten.captionFont.Size + 1, FontStyle.Bold);
            this.Location = Point.Empty;
            this.Padding = new Padding(10, 8, 10, 6);
            this.UseCompatibleTextRendering = false;
            this.Text = String.Empty;
            // With mnemonics off, an ampersand in the text is shown as written instead of marking
            // an access key.
            this.UseMnemonic = false;
        }

        #endregion

    }
}
