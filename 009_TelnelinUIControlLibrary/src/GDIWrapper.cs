/*
 * Draws polylines, fills polygons and measures text through raw GDI calls on a Graphics object's
 * device context. Each method borrows the HDC and selects a newly created pen, brush or font. In a
 * finally block it selects the previous object back, deletes the new one and releases the HDC so
 * the Graphics can be used again. The LinkDemand requires callers to hold unmanaged-code
 * permission.
 */
using System;
using System.Drawing;
using System.Security.Permissions;

namespace Telnelin.UIControlLibrary
{
    /// <summary>
    /// GDIWrapper class wrapping some of Windows GDI functions (P/Invoke).
    /// </summary>
    public class GDIWrapper
    {
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static void DrawPolyline(Graphics g, Point[] ptList, Color foreColor)
        {
            // Draws with a 1-pixel pen.
            DrawPolyline(g, ptList, foreColor, 1);
        }

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static void DrawPolyline(Graphics g, Point[] ptList, Color foreColor, Int32 nWidth)
        {
            // At least two points are needed for a line segment; shorter arrays draw nothing. A
            // null array throws.
            if (ptList.Length < 2)
            {
                return;
            }

            IntPtr hdc = IntPtr.Zero;
            IntPtr oldPen = IntPtr.Zero;

            try
            {
                hdc = g.GetHdc();
                // ToWin32 converts the Color into the COLORREF value that the pen needs; any alpha
                // is dropped.
                IntPtr newPen = GDI.CreatePen((int)GDI.PenStyle.Solid, nWidth, (UInt32)ColorTranslator.ToWin32(foreColor));
                oldPen = GDI.SelectObject(hdc, newPen);
                GDI.Polyline(hdc, ptList, ptList.Length);
            }
            finally
            {
                if (hdc != IntPtr.Zero)
                {
                    if (oldPen != IntPtr.Zero)
                    {
                        // Selecting the old pen back returns the new pen, which is then deleted. A
                        // pen still selected into a DC should not be deleted, so the order
                        // matters.
                        GDI.DeleteObject(GDI.SelectObject(hdc, oldPen));
                    }
                    g.ReleaseHdc(hdc);
                }
            }
        }

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static void FillPolygon(Graphics g, Color color, Point[] ptList)
        {
            // Fewer than two points draws nothing.
            if (ptList.Length < 2)
            {
                return;
            }

            IntPtr hdc = IntPtr.Zero;
            IntPtr oldBrush = IntPtr.Zero;

            try
            {
                hdc = g.GetHdc();
                IntPtr newBrush = GDI.CreateSolidBrush((UInt32)ColorTranslator.ToWin32(color));
                oldBrush = GDI.SelectObject(hdc, newBrush);
                GDI.Polygon(hdc, ptList, ptList.Length);
            }
            finally
            {
                if (hdc != IntPtr.Zero)
                {
                    if (oldBrush != IntPtr.Zero)
                    {
                        // Restoring the original brush returns the one created above, which is
                        // deleted here.
                        GDI.DeleteObject(GDI.SelectObject(hdc, oldBrush));
                    }
                    g.ReleaseHdc(hdc);
                }
            }
        }

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static Size MeasureText(Graphics g, String text, Font scaleFont)
        {
            Size textSize = new Size();
            IntPtr hdc = IntPtr.Zero;
            IntPtr hfontPrev = IntPtr.Zero;
            try
            {
                hdc = g.GetHdc();
                // ToHfont creates a new GDI font handle, which the finally block deletes after
                // restoring the previous font.
                hfontPrev = GDI.SelectObject(hdc, scaleFont.ToHfont());
                // Fills textSize with the text's width and height in the DC's logical units. The
                // text must not be null.
                GDI.GetTextExtentPoint(hdc, text, text.Length, ref textSize);
            }
            finally
            {
                if (hdc != IntPtr.Zero)
                {
                    if (hfontPrev != IntPtr.Zero)
                    {
                        GDI.DeleteObject(GDI.SelectObject(hdc, hfontPrev));
                    }
                    g.ReleaseHdc(hdc);
                }
            }
            return textSize;
        }
    }
}
