/*
 * Draws a round LED that is lit, dark or blinking, in a transparent window where the parent shows
 * through around the circle. Setting Color derives three darker shades, and drawControl picks
 * among them on each paint. The State setter starts or stops a Windows Forms timer whose Tick
 * flips the private On flag, and every write to On repaints. A blink starts from whatever lit
 * phase the LED already has, and RestartBlinking realigns the cycle to a lit phase. NewBlinking
 * reports that blinking began and RestartBlinking has not been called since.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Telnelin.RS6045UI.Process
{
    public class LedCtrl : System.Windows.Forms.UserControl
    {
        public enum eLedState
        {
            Off,
            On,
            Blinking
        }

        private Color m_color;

        private eLedState m_state;
        /// <summary>
        /// m_on is the phase drawn right now, while m_state is the requested mode; in Blinking,
        /// m_on keeps toggling with the timer.
        /// </summary>
        private bool m_on;
        private bool m_newBlinking;

        private System.ComponentModel.IContainer components = null;

        public System.Drawing.Color Color
        {
            get { return m_color; }
            set
            {
                m_color = value;

                // DarkColorOn is the solid base under the lit gradient, and DarkColorOff and
                // DarkDarkColor are the unlit center and base. Because all three are replaced
                // here, a SpecialOffColor set earlier is lost, so set SpecialOffColor after Color.
                DarkColorOn = ControlPaint.Dark(m_color, 0.1f);
                DarkColorOff = ControlPaint.Dark(m_color);
                DarkDarkColor = ControlPaint.DarkDark(m_color);

                Invalidate();
            }
        }

        /// <summary>
        /// Replaces only the unlit shades: the unlit center becomes the value, and the unlit base
        /// becomes a slightly darker tone of it.
        /// </summary>
        public Color SpecialOffColor
        {
            get { return DarkColorOff; }
            set
            {
                DarkColorOff = value;
                DarkDarkColor = ControlPaint.Dark(DarkColorOff, 0.1f);
            }
        }

        public Color DarkColorOn { get; protected set; }

        public Color DarkColorOff { get; protected set; }

        public Color DarkDarkColor { get; protected set; }


        public eLedState State
        {
            get { return m_state; }
            // Entering Blinking only starts the timer and leaves On as it is, so the first visible
            // change comes one interval later. Setting Blinking again while the timer runs changes
            // nothing and keeps NewBlinking. On and Off stop the timer first, so no later Tick can
            // flip the steady state.
            set
            {
                m_state = value;
                if (m_state == eLedState.Blinking)
                {
                    if (!m_blinkTimer.Enabled)
                    {
                        m_blinkTimer.Start();
                        m_newBlinking = true;
                    }
                }
                else if (m_state == eLedState.On)
                {
                    if (m_blinkTimer.Enabled)
                    {
                        m_blinkTimer.Stop();
                    }
                    On = true;
                    m_newBlinking = false;
                }
                else
                {
                    if (m_blinkTimer.Enabled)
                    {
                        m_blinkTimer.Stop();
                    }
                    this.On = false;
                    m_newBlinking = false;
                }
            }
        }

        public int BlinkInterval
        {
            get { return m_blinkTimer.Interval; }
            // The value is in milliseconds. Zero or a negative value becomes 9999, so it never
            // reaches the timer, which throws for intervals below 1.
            set
            {
                if (value > 0)
                {
                    m_blinkTimer.Interval = value;
                }
                else
                {
                    m_blinkTimer.Interval = 9999;
                }
            }
        }

        /// <summary>
        /// Every write, even of the same value, invalidates the control so the next paint shows the
        /// phase.
        /// </summary>
        private bool On
        {
            get { return m_on; }
            set
            {
                m_on = value;
                Invalidate();
            }
        }

        /// <summary>
        /// True from the moment a Blinking state starts the timer until RestartBlinking, or a
        /// switch to On or Off, clears it.
        /// </summary>
        public bool NewBlinking
        {
            get
            {
                return m_newBlinking;
            }
        }

        /// <summary>
        /// While blinking, stopping and starting the timer restarts its interval count, and On =
        /// true makes the LED lit at that moment, so the next toggle to dark comes one full
        /// interval later. The flag is cleared even when the LED is not blinking.
        /// </summary>
        public void RestartBlinking()
        {
            if (m_blinkTimer.Enabled)
            {
                m_blinkTimer.Stop();
                On = true;
                m_blinkTimer.Start();
            }
            m_newBlinking = false;
        }

        #region Auto generated code

        /// <summary>
        /// Created as a field initializer, so it exists before the constructor body and before any
        /// State or BlinkInterval access.
        /// </summary>
        private System.Windows.Forms.Timer m_blinkTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Konstruktor
        /// </summary>
        public LedCtrl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            m_blinkTimer.Enabled = false;
            // 750 ms per phase gives one dark-and-lit cycle every 1.5 seconds.
            m_blinkTimer.Interval = 750;
            m_blinkTimer.Tick += new EventHandler(blinkTimer_Tick);
        }

        /// <summary>
        /// Windows Forms timer ticks run on the UI thread, so the toggle can invalidate the control
        /// directly.
        /// </summary>
        private void blinkTimer_Tick(object sender, EventArgs e)
        {
            On = !On;
        }

        #endregion

        /// <summary>
        /// Legt die Erstellungsparameter fest, die beim Erstellen des Controls gesetzt werden sollen.
        /// </summary>
        /// <value></value>
        /// <returns>
        /// Die erforderlichen Erstellungsparameter, wenn das Control ein <see cref="T:System.Windows.Forms.TextureBrush"/> erstellt wird.
        /// </returns>
        /// <PermissionSet>
        /// 	<IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="UnmanagedCode"/>
        /// 	<IPermission class="System.Security.Permissions.EnvironmentPermission, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true"/>
        /// 	<IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true"/>
        /// 	<IPermission class="System.Security.Permissions.UIPermission, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Window="AllWindows"/>
        /// </PermissionSet>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters and ORs in extended style 0x20 for the
                // transparent window that OnMove refers to, keeping every style bit the base class
                // set.
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle = createParams.ExStyle | 0x20;
                return createParams;
            }
        }

        /// <summary>
        /// Löst das <see cref="E:System.Windows.Forms.Control.Move"/>-Ereignis aus.
        /// </summary>
        /// <param name="e">Ein <see cref="T:System.EventArgs"/>, das die Ereignisdaten enthält. </param>
        protected override void OnMove(EventArgs e)
        {
            // The handle is recreated so the transparent window picks up the background at its new
            // position, once the move is done (Mono still uses the handle after raising Move).
            // base.OnMove is not called, so the Move event is not raised.
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(RecreateHandle));
        }

        /// <summary>
        /// Löst das <see cref="E:System.Windows.Forms.Control.PaintBackground"/>-Ereignis aus.
        /// </summary>
        /// <param name="e">Ein <see cref="T:System.Windows.Forms.PaintEventArgs"/>, das die Ereignisdaten enthält.</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //Do nothing here
        }

        /// <summary>
        /// Löst das <see cref="E:System.Windows.Forms.Control.Paint"/>-Ereignis aus.
        /// </summary>
        /// <param name="e">Ein <see cref="T:System.Windows.Forms.PaintEventArgs"/>, das die Ereignisdaten enthält. </param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Draws the layers into an off-screen bitmap of the client size and copies it in one
            // call, so a half-drawn LED never shows. A new Bitmap starts fully transparent, so
            // pixels outside the circle leave what lies behind as it was.
            using (Bitmap buffer = new Bitmap(ClientRectangle.Width, ClientRectangle.Height))
            using (Graphics g = Graphics.FromImage(buffer))
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                drawControl(g);
                e.Graphics.DrawImageUnscaled(buffer, 0, 0);
            }
        }

        /// <summary>
        /// Paints four layers on the same circle: a solid base in color2, a radial gradient from
        /// color1 at the center fading to transparent at the edge, a white highlight, and a faint
        /// black outline.
        /// </summary>
        private void drawControl(Graphics g)
        {
            Color color1 = On ? Color : DarkColorOff;
            Color color2 = On ? DarkColorOn : DarkDarkColor;
            int highlightFactor = On ? 40 : 20;

            Rectangle contentRect = new Rectangle(Padding.Left, Padding.Top,
                Width - (Padding.Left + Padding.Right), Height - (Padding.Top + Padding.Bottom));

            // The LED is a circle in the top-left corner of the padded area, sized to its shorter
            // side. For the default 50 by 53 size with no padding, diameter is 50 and ledRect is
            // (0, 0, 50, 50).
            int diameter = contentRect.Width < contentRect.Height ? contentRect.Width : contentRect.Height;

            Rectangle ledRect = new Rectangle(contentRect.X, contentRect.Y, diameter, diameter);
            // Padding larger than the control makes the diameter zero or negative, and clamping to
            // 1 keeps a drawable one-pixel circle.
            if (ledRect.Width < 1)
            {
                ledRect.Width = 1;
            }
            if (ledRect.Height < 1)
            {
                ledRect.Height = 1;
            }

            g.FillEllipse(new SolidBrush(color2), ledRect);


            GraphicsPath outlinePath = new GraphicsPath();
            outlinePath.AddEllipse(ledRect);

            PathGradientBrush controlLightBrush = new PathGradientBrush(outlinePath);
            controlLightBrush.CenterColor = color1;
            controlLightBrush.SurroundColors = new Color[] { Color.FromArgb(0, color1) };
            g.FillEllipse(controlLightBrush, ledRect);



            // Clipping to the LED circle keeps the highlight, which reaches beyond the circle up
            // and to the left, inside the LED.
            GraphicsPath clipPath = new GraphicsPath();
            clipPath.AddEllipse(ledRect);
            g.SetClip(clipPath);

            GraphicsPath highlightPath = new GraphicsPath();
            // The offset and size scale with the LED. For width 50 the offset is
            // Convert.ToInt32(7.5) = 8, since it rounds to even, and the size is 40, giving (-8,
            // -8, 40, 40).
            Rectangle highlightRect = new Rectangle(
                ledRect.X - Convert.ToInt32(ledRect.Width * 0.15f), ledRect.Y - Convert.ToInt32(ledRect.Width * 0.15f),
                Convert.ToInt32(ledRect.Width * 0.8f), Convert.ToInt32(ledRect.Height * 0.8f)
                );

            highlightPath.AddEllipse(highlightRect);
            PathGradientBrush highLightBrush = new PathGradientBrush(outlinePath);
            // Highlight alpha is 40 when lit and 20 when dark, so the glint dims with the LED.
            highLightBrush.CenterColor = Color.FromArgb(highlightFactor, 255, 255, 255);
            highLightBrush.SurroundColors = new Color[] { Color.FromArgb(0, 255, 255, 255) };

            g.FillEllipse(highLightBrush, highlightRect);

            // The clip is reset before the outline so the 1-pixel border, which straddles the
            // circle edge, is not cut by the circular clip.
            g.SetClip(this.ClientRectangle);

            Pen borderPen = new Pen(Color.FromArgb(85, Color.Black), 1);
            g.DrawEllipse(borderPen, ledRect);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LedCtrl";
            this.Size = new System.Drawing.Size(50, 53);
            this.ResumeLayout(false);
        }
    }
}
