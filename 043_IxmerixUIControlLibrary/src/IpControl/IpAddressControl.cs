using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary.IpControl
{
    /// <summary>
    /// Edit box for an IPv4 address: takes digits and dots only, at most four parts of 0..255,
    /// and gives the text as IPAddress (IpAddress is null while the text is not a full address).
    /// </summary>
    public class IpAddressControl : TextBox
    {
        public IpAddressControl()
        {
            this.MaxLength = 15;
            this.TextAlign = HorizontalAlignment.Center;
            this.Text = "0.0.0.0";
        }

        [Browsable(true)]
        public IPAddress IpAddress
        {
            get
            {
                IPAddress address;
                if (IsComplete(this.Text) && IPAddress.TryParse(this.Text, out address))
                {
                    return address;
                }
                return null;
            }
            set
            {
                this.Text = (value == null) ? "0.0.0.0" : value.ToString();
            }
        }

        private static bool IsComplete(string text)
        {
            string[] parts = text.Split('.');
            if (parts.Length != 4)
            {
                return false;
            }
            foreach (string part in parts)
            {
                int n;
                if (part.Length == 0 || part.Length > 3 || !int.TryParse(part, out n) || n > 255)
                {
                    return false;
                }
            }
            return true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar))
            {
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
                else
                {
                    string text = this.Text.Remove(this.SelectionStart, this.SelectionLength)
                        .Insert(this.SelectionStart, e.KeyChar.ToString());
                    if (!IsPartial(text))
                    {
                        e.Handled = true;
                    }
                }
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// True for a text that can still become an address: up to four parts of at most three
        /// digits each, each at most 255.
        /// </summary>
        private static bool IsPartial(string text)
        {
            string[] parts = text.Split('.');
            if (parts.Length > 4)
            {
                return false;
            }
            foreach (string part in parts)
            {
                int n;
                if (part.Length > 3 || (part.Length > 0 && (!int.TryParse(part, out n) || n > 255)))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
