/*
 * Draws a frame on every printed page. At the top it puts a logo and a right-aligned title above a
 * rule; at the bottom it puts a rule, with the print time and a serial text below the bottom
 * margin. OnPrintPage then records in DataArea the rectangle between the top rule and the bottom
 * margin. A subclass must call base.OnPrintPage first and then draw its content inside DataArea.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Alrotra.PlutoUI.Diagnosis
{
    public class LePrintDocument : PrintDocument
    {
        private string m_title;
        private string m_snr;

        private Rectangle m_dataArea;
        public Rectangle DataArea
        {
            get { return m_dataArea; }
        }

        public LePrintDocument(string title, string snr)
        {
            m_title = title;
            m_snr = snr;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            Font font = new Font("Arial", 10);
            int iTop = e.MarginBounds.Top;
            float realHeight = font.GetHeight(e.Graphics);

            Image imgLogo = Ixmerix.UIControlLibrary.Properties.Resources.LogoForPrintDocument;
            float fTopMargin = 0.5f;
            // Keeps the logo's top edge no higher than half the top margin. Example: a top margin
            // of 100 and a logo height of 60 give iMaxHeight 50. Since 100 - 60 = 40 is below 50,
            // iTop becomes 110 and the logo spans 50 to 110, which pushes the top rule below the
            // margin. A 30-high logo fits (70 >= 50), so the rule stays at 100.
            int iMaxHeight = Convert.ToInt32((1d - fTopMargin) * e.MarginBounds.Top);
            if (e.MarginBounds.Top - imgLogo.Height < iMaxHeight)
            {
                iTop = iMaxHeight + imgLogo.Height;
            }
            Rectangle rcImage = new Rectangle(e.MarginBounds.Left, iTop - imgLogo.Height, imgLogo.Width, imgLogo.Height);
            e.Graphics.DrawImage(imgLogo, rcImage);

            // title and line after logo
            string szTitle = m_title;
            SizeF szf = e.Graphics.MeasureString(szTitle, font);
            // The title's baseline area sits one font line above the top rule, and its right edge
            // is aligned to the right margin.
            e.Graphics.DrawString(szTitle, font, Brushes.Black, e.MarginBounds.Right - szf.Width, iTop - Convert.ToInt32(realHeight));
            e.Graphics.DrawLine(Pens.Black, e.MarginBounds.Left, iTop, e.MarginBounds.Right, iTop);

            // footer
            e.Graphics.DrawLine(Pens.Black, e.MarginBounds.Left, e.MarginBounds.Bottom, e.MarginBounds.Right, e.MarginBounds.Bottom);
            int footerSpace = Convert.ToInt32(0.5f * realHeight);
            DateTime now = DateTime.Now;
            // The footer text starts half a line below the bottom rule, so it prints inside the
            // bottom margin.
            e.Graphics.DrawString(now.ToString("g"), font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Bottom + footerSpace);

            string szELNR = m_snr;
            szf = e.Graphics.MeasureString(szELNR, font);
            e.Graphics.DrawString(szELNR, font, Brushes.Black, e.MarginBounds.Right - szf.Width, e.MarginBounds.Bottom + footerSpace);

            m_dataArea.Y = iTop;
            m_dataArea.Height = (e.MarginBounds.Bottom - iTop);

            m_dataArea.X = e.MarginBounds.Left;
            m_dataArea.Width = e.MarginBounds.Width;

            base.OnPrintPage(e);
        }

        protected override void OnEndPrint(PrintEventArgs e)
        {
            base.OnEndPrint(e);
        }

    }

}
