using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls.IpControl
{
    /// <summary>
    /// Editor of an IPv4 address: four number fields of 0 to 255 between dots. Typing a dot or
    /// the third digit moves on to the next field. Key presses in the fields are raised as this
    /// control's KeyPress first, so a handler may take them (e.g. Enter).
    /// </summary>
    public class IpAddressControl : UserControl
    {
        private const int FieldCount = 4;

        private readonly TextBox[] _fields = new TextBox[FieldCount];
        private const int DotWidth = 8;

        private bool _readOnly;

        /// <summary>
        /// Initializes a new instance of the <see cref="IpAddressControl"/> class.
        /// </summary>
        public IpAddressControl()
        {
            SuspendLayout();

            for (int i = 0; i < FieldCount; i++)
            {
                TextBox field = new TextBox();
                field.BorderStyle = BorderStyle.None;
                field.MaxLength = 3;
                field.TextAlign = HorizontalAlignment.Center;
                field.Name = "_field" + i.ToString(CultureInfo.InvariantCulture);
                field.TabIndex = i;
                field.KeyPress += HandleFieldKeyPress;
                field.TextChanged += HandleFieldTextChanged;
                field.Leave += HandleFieldLeave;
                _fields[i] = field;
                Controls.Add(field);
            }

            BackColor = SystemColors.Window;
            ResumeLayout(false);
            LayoutFields();
        }

        /// <summary>
        /// Gets or sets the address; an empty field counts as 0. Null, or an address that is not
        /// IPv4, empties the fields.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IPAddress IpAddress
        {
            get
            {
                byte[] bytes = new byte[FieldCount];
                for (int i = 0; i < FieldCount; i++)
                {
                    bytes[i] = (byte)GetFieldValue(i);
                }

                return new IPAddress(bytes);
            }

            set
            {
                if (value == null || value.AddressFamily != AddressFamily.InterNetwork)
                {
                    foreach (TextBox box in _fields)
                    {
                        box.Text = string.Empty;
                    }

                    return;
                }

                byte[] bytes = value.GetAddressBytes();
                for (int i = 0; i < FieldCount; i++)
                {
                    _fields[i].Text = bytes[i].ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the fields can be edited.
        /// </summary>
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }

            set
            {
                _readOnly = value;
                foreach (TextBox box in _fields)
                {
                    box.ReadOnly = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the address as dotted text; text that is no IPv4 address empties the
        /// fields.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return string.Join(".", Array.ConvertAll(_fields, f => f.Text));
            }

            set
            {
                IPAddress address;
                IpAddress = IPAddress.TryParse(value ?? string.Empty, out address) ? address : null;
            }
        }

        /// <summary>
        /// Gives the fields the background of the control.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);

            foreach (TextBox box in _fields)
            {
                box.BackColor = BackColor;
            }
        }

        /// <summary>
        /// Draws the dots between the fields.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            for (int i = 0; i < FieldCount - 1; i++)
            {
                Rectangle gap = new Rectangle(_fields[i].Right, _fields[i].Top, DotWidth, _fields[i].Height);
                TextRenderer.DrawText(e.Graphics, ".", Font, gap, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom | TextFormatFlags.NoPadding);
            }
        }

        /// <summary>
        /// Spreads the fields and dots over the width of the control.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutFields();
            Invalidate();
        }

        /// <summary>
        /// Moves the focus to the first field when the control itself gets it.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _fields[0].Focus();
        }

        private int GetFieldValue(int index)
        {
            int value;
            if (!int.TryParse(_fields[index].Text, NumberStyles.None, CultureInfo.InvariantCulture, out value))
            {
                return 0;
            }

            return Math.Min(value, 255);
        }

        private void LayoutFields()
        {
            Size client = ClientSize;
            int fieldWidth = Math.Max(0, (client.Width - (DotWidth * (FieldCount - 1))) / FieldCount);
            int fieldHeight = _fields[0].PreferredHeight;
            int top = Math.Max(0, (client.Height - fieldHeight) / 2);
            int left = 0;

            for (int i = 0; i < FieldCount; i++)
            {
                _fields[i].SetBounds(left, top, fieldWidth, fieldHeight);
                left += fieldWidth;

                left += DotWidth;
            }
        }

        private void MoveToField(int index)
        {
            if (index < FieldCount)
            {
                _fields[index].Focus();
                _fields[index].SelectAll();
            }
        }

        private void HandleFieldKeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
            if (e.Handled)
            {
                return;
            }

            int index = Array.IndexOf(_fields, sender);

            if (e.KeyChar == '.')
            {
                if (_fields[index].TextLength > 0 && _fields[index].SelectionLength == 0)
                {
                    MoveToField(index + 1);
                }

                e.Handled = true;
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void HandleFieldTextChanged(object sender, EventArgs e)
        {
            TextBox field = (TextBox)sender;
            OnTextChanged(EventArgs.Empty);

            if (field.Focused && field.TextLength == field.MaxLength)
            {
                MoveToField(Array.IndexOf(_fields, field) + 1);
            }
        }

        /// <summary>
        /// A field left with a number above 255 is set to 255.
        /// </summary>
        private void HandleFieldLeave(object sender, EventArgs e)
        {
            int index = Array.IndexOf(_fields, sender);
            if (_fields[index].TextLength > 0)
            {
                string clamped = GetFieldValue(index).ToString(CultureInfo.InvariantCulture);
                if (_fields[index].Text != clamped)
                {
                    _fields[index].Text = clamped;
                }
            }
        }
    }
}
