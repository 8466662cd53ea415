/*
 * Owner-drawn TreeView that paints each node's label itself. It draws through native GDI calls on
 * the device context, or through GDI+ when UseGdiPRendering is set, and hides the check box of
 * nodes that do not ask for one. OnDrawNode picks the font and colors from the node's state, fills
 * the label rectangle with a cached native brush and draws the text; if a native call throws, it
 * falls back to a GDI+ fill and TextRenderer. WndProc watches item-update messages and, through
 * HideCheckBox, sends a follow-up message that clears the state image of nodes that are not a
 * LeTreeNode with ShowCheckBox. The brush handle and its color are kept across paints and released
 * in Dispose.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Ixmerix.UIControlLibrary
{
    public class LeTreeView : TreeView
    {
        #region public structs
        // sictruct for win32 call
        public struct RECT
        {
            /// <summary>
            /// Field order matches the Win32 RECT layout that FillRect receives by reference.
            /// </summary>
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

        }

        // sictruct for win32 call
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct TV_ITEM
        {
            /// <summary>
            /// Fields follow the Win32 TVITEM layout in order; Mask selects which fields the
            /// control reads, e.g. TVIF_STATE for State and StateMask.
            /// </summary>
            public int Mask;
            public IntPtr ItemHandle;
            public int State;
            public int StateMask;
            public IntPtr TextPtr;
            public int TextMax;
            public int Image;
            public int SelectedImage;
            public int Children;
            public IntPtr LParam;
        }
        #endregion

        #region internal constants
        public const int TVIF_TEXT = 0x0001;
        public const int TVIF_STATE = 0x0008;
        /// <summary>
        /// The state image index sits in bits 12 to 15 of an item's state; writing 0 under this
        /// mask removes the state image, which is what shows the check box.
        /// </summary>
        public const int TVIS_STATEIMAGEMASK = 0xF000;
        public const int TVM_SETITEMA = (0x1100 + 13);
        public const int TVM_SETITEM = TVM_SETITEMA;
        public const int TVM_SETITEMW = (0x1100 + 63);
        public const int TVM_GETITEM = (0x1100 + 62);
        const int WM_ERASEBKGND = 0x0014;
        public const int TRANSPARENT = 1;
        public const int OPAQUE = 2;
        #endregion

        #region P/Invokes
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(HandleRef hWnd, int msg, int wParam, ref TV_ITEM lParam);

        [DllImport("user32.dll")]
        static extern int FillRect(IntPtr hDC, [In] ref RECT lprc, IntPtr hbr);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateSolidBrush(uint crColor);

        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern int SetTextColor(IntPtr hdc, int crColor);

        [DllImport("gdi32.dll")]
        public static extern int SetBkMode(IntPtr hdc, int iBkMode);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern bool TextOut(IntPtr hdc, int nXStart, int nYStart, string lpString, int cbString);

        [DllImport("gdi32.dll")]
        static extern bool GetTextExtentPoint(IntPtr hdc, string lpString, int cbString, ref Size lpSize);
        #endregion

        #region private fields
        StringFormat m_stringFormat;
        Color m_curBackColor;
        /// <summary>
        /// Native brush cached between paints together with m_curBackColor; it is recreated only
        /// when the background color to paint changes, and it is deleted in Dispose.
        /// </summary>
        IntPtr m_curBackBrush = IntPtr.Zero;
        #endregion

        #region public properties
        private bool m_useGdiPRendering;
        /// <summary>
        /// Setting true also raises ItemHeight to fit the text through InitGdiPRendering; either
        /// value triggers Refresh so nodes repaint with the chosen path.
        /// </summary>
        public bool UseGdiPRendering
        {
            get
            {
                return m_useGdiPRendering;
            }
            set
            {
                // Assignment inside the condition: the field takes the new value first, and
                // InitGdiPRendering runs only when that value is true.
                if((m_useGdiPRendering = value))
                {
                    InitGdiPRendering();
                }

                Refresh();
            }
        }
        #endregion

        #region life time
        public LeTreeView()
        {
            // Prevent flicker due to drawing
            DoubleBuffered = true;

            // All painting goes through WM_PAINT with double buffering; together with the
            // WM_ERASEBKGND that WndProc drops, no separate background erase happens.
            SetStyle(ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer,
                true);
            UpdateStyles();

            BorderStyle = BorderStyle.None;
            // The base font is the theme font enlarged by 1.5 points and made bold, e.g. a size of
            // 8.25 becomes 9.75.
            Font = new Font(Konstanten.basisFont.FontFamily, Konstanten.basisFont.Size + 1.5f, FontStyle.Bold);
            // Only the label text is owner-drawn; lines, plus/minus signs, images and check boxes
            // are still painted by the control.
            DrawMode = TreeViewDrawMode.OwnerDrawText;
            HotTracking = true;
            // Index 0 is the "Folder" image added below, used for nodes that set no image of their
            // own.
            ImageIndex = 0;
            SelectedImageIndex = 0;
            Location = new System.Drawing.Point(0, 0);
            Name = "LeTreeView";
            ImageList = new ImageList();
            ImageList.ColorDepth = ColorDepth.Depth8Bit;
            ImageList.ImageSize = new Size(16, 16);
            ImageList.TransparentColor = Color.Transparent;
            ImageList.Images.Add("Folder", Properties.Resources.FolderClosed16);
            ImageList.Images.Add("GraphicFolder", Properties.Resources.GraphicFolder16);
            // Check boxes are switched on for the whole tree; WndProc and HideCheckBox then strip
            // them from nodes that should not show one.
            CheckBoxes = true;
            // Two state images, unchecked first, then checked.
            StateImageList = new ImageList();
            StateImageList.Images.Add(Properties.Resources.NodeUnchecked);
            StateImageList.Images.Add(Properties.Resources.NodeChecked);
            ShowRootLines = true;
            ShowPlusMinus = true;
            BackColor = Konstanten.colorBackPanel;
            Dock = DockStyle.Fill;
            ForeColor = Konstanten.colorText;
            Scrollable = true;
            HideSelection = false;
            ShowLines = true;
            FullRowSelect = false;
            ShowNodeToolTips = true;

            // Cloned so the alignment and trimming changes below do not alter the shared
            // GenericDefault instance; only the GDI+ text path uses it.
            m_stringFormat = StringFormat.GenericDefault.Clone() as StringFormat;
            m_stringFormat.Alignment = StringAlignment.Near;
            m_stringFormat.LineAlignment = StringAlignment.Near;
            m_stringFormat.Trimming = StringTrimming.None;

        }

        protected override void Dispose(bool disposing)
        {
            // Releases the cached native brush before base disposal, since no managed wrapper
            // holds that handle.
            if(m_curBackBrush != IntPtr.Zero)
            {
                DeleteObject(m_curBackBrush);
            }

            base.Dispose(disposing);
        }
        #endregion

        #region private methods
        void InitGdiPRendering()
        {
            using (Graphics g = CreateGraphics())
            {
                // Name serves as sample text; ItemHeight is only raised, never lowered, to the
                // text height plus 2, e.g. a measured height of 15 gives at least 17.
                int textHeight = g.MeasureString(Name, Font).ToSize().Height;
                if (ItemHeight < textHeight + 2)
                {
                    ItemHeight = textHeight + 2;
                }
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message msg)
        {
            // The background erase is skipped entirely and the message is not passed on to the
            // base.
            if (msg.Msg == WM_ERASEBKGND)
            {
                return;
            }
            // With check boxes on, any item update other than the exact form HideCheckBox sends
            // (state mask only, state image bits, state 0) triggers a hide; the hide message
            // matches that form, so it does not loop.
            if (msg.Msg == TVM_SETITEM || msg.Msg == TVM_SETITEMA || msg.Msg == TVM_SETITEMW)
            {
                if (CheckBoxes)
                {
                    // LParam points to the caller's TVITEM; GetLParam copies it into a managed
                    // struct, so nothing changed here reaches the original message.
                    TV_ITEM tv_item = (TV_ITEM)msg.GetLParam(typeof(TV_ITEM));
                    if (tv_item.Mask != TVIF_STATE || tv_item.StateMask != TVIS_STATEIMAGEMASK || tv_item.State != 0)
                    {
                        HideCheckBox(tv_item);
                    }
                }
            }

            base.WndProc(ref msg);
        }

        protected void HideCheckBox(TV_ITEM tv_item)
        {
            // A zero handle names no item, so nothing is sent.
            if(tv_item.ItemHandle != IntPtr.Zero)
            { 
                //Get the underlying TreeNode and check it still exists.
                LeTreeNode tn = System.Windows.Forms.TreeNode.FromHandle(this, tv_item.ItemHandle) as LeTreeNode;
                // Nodes that are a LeTreeNode with ShowCheckBox keep their box; plain TreeNode
                // items, and handles that no longer map to a node, fall through and lose theirs.
                if (tn != null && tn.ShowCheckBox)
                {
                    return;
                }

                // A fresh item carrying only the state mask and a zero state image, so the control
                // clears the check box and leaves the text, images and other state bits as they
                // are.
                TV_ITEM item = new TV_ITEM();
                item.ItemHandle = tv_item.ItemHandle;
                item.Mask = TVIF_STATE;
                item.StateMask = TVIS_STATEIMAGEMASK;
                item.State = 0;
                item.SelectedImage = tv_item.SelectedImage;

                // Sent synchronously to this control; the message passes through WndProc again but
                // matches the exempt form there.
                SendMessage(new HandleRef(this, this.Handle), TVM_SETITEM, 0, ref item);
            }
        }


        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            // Right clicks, and clicks outside the label rectangle such as on the icon or indent
            // of the row, select the node explicitly before the base handles the click.
            if (!e.Node.Bounds.Contains(e.Location) || e.Button == MouseButtons.Right)
            {
                SelectedNode = e.Node;
            }

            base.OnNodeMouseClick(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            LeTreeNode node = SelectedNode as LeTreeNode;
            // Space is marked handled when the selected node has no visible check box, i.e. it is
            // not a LeTreeNode or has ShowCheckBox off; the base still receives the event.
            if (node == null || !node.ShowCheckBox)
            {
                if (e.KeyCode == Keys.Space)
                {
                    e.Handled = true;
                }
            }
            base.OnKeyDown(e);
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            Rectangle bounds = new Rectangle(e.Node.Bounds.Location, e.Node.Bounds.Size);

            // A node that is not laid out yet gives an empty rectangle; nothing is drawn and
            // DrawDefault stays as it came.
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }

            Font font = (e.Node.NodeFont != null) ? e.Node.NodeFont : Font;
            Color foreColor = !e.Node.ForeColor.Equals(Color.Empty) ? e.Node.ForeColor : ForeColor;
            Color backColor = !e.Node.BackColor.Equals(Color.Empty) ? e.Node.BackColor : BackColor;
            // Any of these states gives white text on colorToolBarBottom; Hot applies only when
            // none of them is set, adding an underline and colorHover while keeping the back
            // color.
            if ((e.State & TreeNodeStates.Selected) != 0
                || ((e.State & TreeNodeStates.Focused) != 0)
                || ((e.State & TreeNodeStates.Checked) != 0)
                || ((e.State & TreeNodeStates.Marked) != 0)
                || ((e.State & TreeNodeStates.Indeterminate) != 0))
            {
                foreColor = Color.White;
                backColor = Konstanten.colorToolBarBottom;
            }
            else if ((e.State & TreeNodeStates.Hot) != 0)
            {
                font = new Font(font, font.Style | FontStyle.Underline);
                foreColor = Konstanten.colorHover;
            }

            IntPtr m_hdc = IntPtr.Zero;
            IntPtr hFont = IntPtr.Zero;
            IntPtr oldFont = IntPtr.Zero;

            try
            {
                Size textSize = Size.Empty;
                // GDI+ measures before the HDC is taken, since the Graphics cannot be used while
                // GetHdc holds it; the native path measures after selecting the font into the DC.
                if (m_useGdiPRendering)
                {
                    textSize = e.Graphics.MeasureString(e.Node.Text, font).ToSize();
                }

                m_hdc = e.Graphics.GetHdc();

                if (!m_useGdiPRendering)
                {
                    // Selects the node font into the DC; the font that was selected before is
                    // restored and the node font deleted in the finally block.
                    hFont = font.ToHfont();
                    oldFont = SelectObject(m_hdc, hFont);
                    GetTextExtentPoint(m_hdc, e.Node.Text, e.Node.Text.Length, ref textSize);
                }

                // Two extra pixels of width; bounds then grow to at least the text size so the
                // fill covers the whole label, e.g. bounds 60x18 and text 70x16 give 72x18.
                textSize.Width += 2;

                bounds.Width = Math.Max(bounds.Width, textSize.Width);
                bounds.Height = Math.Max(bounds.Height, textSize.Height);

                RECT rect;
                rect.Top = bounds.Top;
                rect.Left = bounds.Left;
                rect.Right = bounds.Right;
                rect.Bottom = bounds.Bottom;
                // The brush is rebuilt only when it is missing or the color differs from the
                // cached one; the old handle is deleted first, so this class holds one native
                // brush at a time.
                if (m_curBackBrush == IntPtr.Zero || !m_curBackColor.Equals(backColor))
                {
                    if (m_curBackBrush != IntPtr.Zero)
                    {
                        DeleteObject(m_curBackBrush);
                    }

                    m_curBackBrush = CreateSolidBrush((uint)ColorTranslator.ToWin32(backColor));
                    m_curBackColor = backColor;
                }

                FillRect(m_hdc, ref rect, m_curBackBrush);

                if (m_useGdiPRendering)
                {
                    // The HDC must be released before drawing through e.Graphics; zeroing it keeps
                    // catch and finally from releasing it a second time.
                    if (m_hdc != IntPtr.Zero)
                    {
                        e.Graphics.ReleaseHdc(m_hdc);
                        m_hdc = IntPtr.Zero;
                    }
                    Point pos = Point.Empty;
                    pos.X = bounds.Location.X;
                    // Vertical centering: with a bounds height of 20 at Y 40 and a text height of
                    // 14, Y becomes 3 + 40 = 43; the offset is never negative because bounds were
                    // grown to the text height.
                    pos.Y = (bounds.Height - textSize.Height) / 2 + bounds.Location.Y;

                    using (SolidBrush brush = new SolidBrush(foreColor))
                    {
                        e.Graphics.DrawString(e.Node.Text, font, brush, pos, m_stringFormat);
                    }
                }
                else
                {
                    TextOut(m_hdc, e.Node, font, bounds, foreColor);
                }

                // Marks the label as fully drawn here so the control does not paint its default
                // text over it.
                e.DrawDefault = false;
            }
            catch (Exception)
            {
                // Where the native GDI calls are not there (Mono): the same fill and text through GDI+.
                if (m_hdc != IntPtr.Zero)
                {
                    e.Graphics.ReleaseHdc(m_hdc);
                    m_hdc = IntPtr.Zero;
                }
                using (SolidBrush brush = new SolidBrush(backColor))
                {
                    e.Graphics.FillRectangle(brush, bounds);
                }
                TextRenderer.DrawText(e.Graphics, e.Node.Text, font, bounds, foreColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            }
            finally
            {
                // Restores the previously selected font before the DC goes back to the Graphics;
                // on the GDI+ path m_hdc is already zero and oldFont was never set.
                if (m_hdc != IntPtr.Zero)
                {
                    if (oldFont != IntPtr.Zero)
                    {
                        SelectObject(m_hdc, oldFont);
                    }
                    e.Graphics.ReleaseHdc(m_hdc);
                }
                // Deleted only once it was selected: where the native calls are missing (Mono),
                // ToHfont hands out the Font's own handle and DeleteObject is not there.
                if (oldFont != IntPtr.Zero)
                {
                    DeleteObject(hFont);
                }
            }

        }

        /// <summary>
        /// Draws at the top-left of bounds with a transparent background mode so the fill from
        /// FillRect shows through; exceptions from these calls are caught here and do not reach the
        /// fallback in OnDrawNode.
        /// </summary>
        private void TextOut(IntPtr hdc, TreeNode node, Font font, Rectangle bounds, Color foreColor)
        {
            try
            {
                SetTextColor(hdc, ColorTranslator.ToWin32(foreColor));
                SetBkMode(hdc, TRANSPARENT);
                TextOut(hdc, bounds.X, bounds.Y, node.Text, node.Text.Length);
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
