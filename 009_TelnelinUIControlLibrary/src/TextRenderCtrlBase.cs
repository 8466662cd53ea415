using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Telnelin.Common.Crypt;

namespace Telnelin.UIControlLibrary
{
    /// <summary>
    /// Base of the diverse display controls of safety values. A control holds a value twice:
    /// as plain Text and as encoded bytes (EncText) that the DTM's de-/encoder turns back into
    /// text. The panel toggles the data source regularly (ChangeDataSource); the control then
    /// shows the other form. A control that is visible but has not painted the new form within
    /// MaxRenderDelay makes CheckDataSourceChanged throw a ToggleDataSourceException, so a display
    /// that has stopped following the values is reported.
    /// </summary>
    public abstract class TextRenderCtrlBase : Control
    {
        /// <summary>Longest time a visible control may take to show a toggled data source.</summary>
        public static readonly TimeSpan MaxRenderDelay = TimeSpan.FromSeconds(3);

        private readonly object m_sync = new object();
        private byte[] m_encText = new byte[0];
        private IDeEncoder m_deEncoder;
        private eDataSource m_dataSource = eDataSource.RawValue;
        private DateTime m_changeTime = DateTime.MinValue;
        private bool m_rendered = true;
        private Point m_offsetText = Point.Empty;

        protected TextRenderCtrlBase()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            Id = string.Empty;
        }

        /// <summary>Id of the parameter the control shows.</summary>
        public string Id { get; set; }

        /// <summary>Encoded form of the value (null is taken as empty).</summary>
        [Browsable(false)]
        public byte[] EncText
        {
            get { return m_encText; }
            set
            {
                m_encText = value ?? new byte[0];
                Invalidate();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDeEncoder DeEncoder
        {
            get { return m_deEncoder; }
            set
            {
                m_deEncoder = value;
                Invalidate();
            }
        }

        /// <summary>Offset of the text from the control's top left corner.</summary>
        public Point OffsetText
        {
            get { return m_offsetText; }
            set
            {
                m_offsetText = value;
                Invalidate();
            }
        }

        public eDataSource DataSource
        {
            get { return m_dataSource; }
        }

        /// <summary>
        /// The text the control shows now: the plain text, or the decoded encoded value.
        /// </summary>
        public string RenderText
        {
            get
            {
                if (m_dataSource == eDataSource.EncodedValue)
                {
                    return DecodeBuffer(m_encText, m_deEncoder);
                }
                return Text ?? string.Empty;
            }
        }

        /// <summary>
        /// Shows the given data source from now on; a change must be painted within
        /// MaxRenderDelay.
        /// </summary>
        public void ChangeDataSource(eDataSource dataSource, DateTime now)
        {
            lock (m_sync)
            {
                if (m_dataSource == dataSource)
                {
                    return;
                }
                m_dataSource = dataSource;
                m_changeTime = now;
                m_rendered = false;
            }
            Invalidate();
        }

        /// <summary>
        /// Throws a ToggleDataSourceException when the control is shown but has not painted the
        /// data source it was switched to within MaxRenderDelay.
        /// </summary>
        public void CheckDataSourceChanged(DateTime now)
        {
            bool late;
            lock (m_sync)
            {
                late = !m_rendered && (now - m_changeTime) > MaxRenderDelay;
            }
            if (late && IsHandleCreated && Visible)
            {
                throw new ToggleDataSourceException(Id);
            }
        }

        /// <summary>
        /// Forgets a pending change (for example after the panel was hidden), counting from now.
        /// </summary>
        public void ResetDataSourceRecorder(DateTime now)
        {
            lock (m_sync)
            {
                m_changeTime = now;
                m_rendered = true;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            eDataSource painted;
            lock (m_sync)
            {
                painted = m_dataSource;
            }
            Color color = Enabled ? ForeColor : DisabledTextColor(BackColor);
            RenderTextTo(e.Graphics, RenderTextOf(painted), color);
            lock (m_sync)
            {
                if (m_dataSource == painted)
                {
                    m_rendered = true;
                }
            }
        }

        private string RenderTextOf(eDataSource dataSource)
        {
            return (dataSource == eDataSource.EncodedValue) ? DecodeBuffer(m_encText, m_deEncoder) : (Text ?? string.Empty);
        }

        /// <summary>Draws the text in the control's own way (GDI or GDI+).</summary>
        protected abstract void RenderTextTo(Graphics g, string text, Color color);

        /// <summary>
        /// The text an encoded buffer stands for: a copy is decoded with the DTM's decoder and
        /// read as UTF-8. Empty without buffer or decoder.
        /// </summary>
        public static string DecodeBuffer(byte[] encBuffer, IDeEncoder deEncoder)
        {
            if (encBuffer == null || deEncoder == null || encBuffer.Length == 0)
            {
                return string.Empty;
            }
            byte[] buffer = (byte[])encBuffer.Clone();
            CryptTool.DecodeBuffer(buffer, deEncoder);
            return Encoding.UTF8.GetString(buffer);
        }

        /// <summary>
        /// Colour for the text of a disabled control: a grey that stands out from the back colour
        /// (the system grey text colour on a transparent back).
        /// </summary>
        public static Color DisabledTextColor(Color backColor)
        {
            if (backColor.A == 0)
            {
                return SystemColors.GrayText;
            }
            return (backColor.GetBrightness() > 0.5f)
                ? ControlPaint.Dark(backColor, 0.4f)
                : ControlPaint.Light(backColor, 0.6f);
        }
    }

    /// <summary>
    /// Label of a diverse display (the parameter's name), drawn with GDI (TextRenderer) on a
    /// transparent back; the text wraps within the control's width.
    /// </summary>
    public class GdiLabel : TextRenderCtrlBase
    {
        public GdiLabel()
        {
            BackColor = Color.Transparent;
            ForeColor = SystemColors.ControlText;
            TabStop = false;
            Margin = Padding.Empty;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            int width = (MaximumSize.Width > 0) ? MaximumSize.Width : int.MaxValue;
            Size text = TextRenderer.MeasureText(RenderText, Font, new Size(width, int.MaxValue),
                TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
            return new Size(text.Width + OffsetText.X, text.Height + OffsetText.Y);
        }

        protected override void RenderTextTo(Graphics g, string text, Color color)
        {
            Rectangle rc = new Rectangle(OffsetText.X, OffsetText.Y,
                Math.Max(0, ClientSize.Width - OffsetText.X), Math.Max(0, ClientSize.Height - OffsetText.Y));
            TextRenderer.DrawText(g, text, Font, rc, color,
                TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>
    /// Value field of a diverse display, looking like a read-only text box; the text is drawn
    /// with GDI+ (Graphics.DrawString). Entering it (click or tab) lets the parameter control
    /// switch to its edit control.
    /// </summary>
    public class GdiPTextField : TextRenderCtrlBase
    {
        public GdiPTextField()
        {
            SetStyle(ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            ForeColor = SystemColors.ControlText;
            TabStop = true;
        }

        private const int WM_LBUTTONDOWN = 0x0201;

        /// <summary>
        /// A left click enters the field as Tab does, before the click is handled further: the
        /// row may then replace and dispose the field, and the click ends there (Mono would
        /// otherwise go on to capture the mouse for the disposed field).
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN && CanSelect)
            {
                Select();
                if (IsDisposed)
                {
                    return;
                }
            }
            base.WndProc(ref m);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }

        protected override void RenderTextTo(Graphics g, string text, Color color)
        {
            Rectangle rc = ClientRectangle;
            using (SolidBrush back = new SolidBrush(Enabled ? BackColor : SystemColors.Control))
            {
                g.FillRectangle(back, rc);
            }
            ControlPaint.DrawBorder3D(g, rc, Border3DStyle.SunkenOuter);

            RectangleF textRc = new RectangleF(OffsetText.X, OffsetText.Y,
                Math.Max(0, rc.Width - 2 * OffsetText.X), Math.Max(0, rc.Height - OffsetText.Y));
            using (SolidBrush brush = new SolidBrush(color))
            using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
            {
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.FormatFlags |= StringFormatFlags.NoWrap;
                g.DrawString(text, Font, brush, textRc, format);
            }
            if (Focused)
            {
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rc, -2, -2));
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
    }
}
