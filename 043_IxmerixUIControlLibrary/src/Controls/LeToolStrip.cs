using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Drawing;
using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.Properties;

namespace Ixmerix.UIControlLibrary
{
    public class LeToolStripSeparator : ToolStripSeparator
    {
        public LeToolStripSeparator()
        {
        }
    }

    public class LeToolStripLabel : ToolStripLabel
    {
        protected int m_minWidth;
        public int MinWidth
        {
            get { return m_minWidth; }
            set { m_minWidth = value; }
        }

        public LeToolStripLabel()
            : base()
        {
            AutoSize = true;
            ForeColor = Color.White;
            Font = new Font(Font.FontFamily, Font.Size + 2, FontStyle.Bold);
            DisplayStyle = ToolStripItemDisplayStyle.Text;
            TextAlign = ContentAlignment.MiddleLeft;
        }

        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size constrainingSize)
        {
            System.Drawing.Size size = base.GetPreferredSize(constrainingSize);
            // MinWidth only raises the preferred width and never lowers it; the default 0 leaves
            // the base size unchanged.
            if (size.Width < m_minWidth) { size.Width = m_minWidth; }

            return size;
        }

    }

    public class LeToolStripButton : ToolStripButton
    {
        /// <summary>
        /// Padding is a struct, so a modified copy is returned and must be assigned back to Margin.
        /// </summary>
        internal static Padding SetMarginLeft(Padding margin)
        {
            margin.Left = margin.Left + 2;
            return margin;
        }

        public LeToolStripButton()
        {
            AutoSize = true;
            ImageScaling = ToolStripItemImageScaling.None;
            ForeColor = Color.White;
            Font = new Font(Font, FontStyle.Bold);
            Margin= SetMarginLeft(Margin);
        }
    }

    public class LeToolStripDropDownButton : ToolStripDropDownButton
    {
        public LeToolStripDropDownButton()
        {
            AutoSize = true;
            ImageScaling = ToolStripItemImageScaling.None;
            DropDown = new LeToolStripDropDownMenu();
            DropDown.ItemClicked += DropDown_ItemClicked;
            ForeColor = Color.White;
            Font = new Font(Font, FontStyle.Bold);
            Margin = LeToolStripButton.SetMarginLeft(Margin);
        }

        /// <summary>
        /// Mono links no owner item to the items of a drop-down given through the DropDown setter,
        /// so their clicks never reach OnDropDownItemClicked; the drop-down's ItemClicked stands in
        /// for those. Where the item knows its owner (.NET) this does nothing.
        /// </summary>
        private void DropDown_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem != null && e.ClickedItem.OwnerItem != this)
            { OnDropDownItemClicked(e); }
        }

        /// <summary>
        /// the image and the text will be changed on mouse click on the submenu item
        /// this dropdown button shows the last selected submenu item
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDropDownItemClicked(ToolStripItemClickedEventArgs e)
        {
            // The button takes over the clicked item's image and text, and Tag keeps the item
            // itself so handlers can find out what was last chosen.
            Image = e.ClickedItem.Image;
            Text = e.ClickedItem.Text;
            Tag = e.ClickedItem;
            base.OnDropDownItemClicked(e);
        }
    }

    /// <summary>
    /// the image and the text will not be changed on mouse click on the submenu item
    /// this splitbutton does not show the last selected submenu item
    /// this implementation supports checkable submenu items
    /// </summary>
    public class LeSimpleToolStripSplitButton : ToolStripSplitButton
    {
        /// <summary>
        /// the checkable state of the menu item
        /// menu item checkedchanged --> splitbutton checkedchanged
        /// </summary>
        protected bool m_bChecked = false;
        public bool Checked
        {
            get { return m_bChecked; }
            set
            {
                // CheckedChanged is raised and the button repainted only on a real change, so
                // feedback from a menu item cannot loop.
                if (m_bChecked != value)
                {
                    m_bChecked = value;
                    OnCheckedChanged();
                    this.Invalidate();
                }
            }
        }

        public event EventHandler<EventArgs> CheckedChanged;
        protected virtual void OnCheckedChanged()
        {
            if (CheckedChanged != null)
            {
                CheckedChanged(this, new EventArgs());
            }
        }

        public LeSimpleToolStripSplitButton()
            : base()
        {
            DropDown = new LeToolStripDropDownMenu();
            DropDown.ItemClicked += DropDown_ItemClicked;
            AutoSize = true;
            ImageScaling = ToolStripItemImageScaling.None;
            ForeColor = Color.White;
            Font = new Font(Font, FontStyle.Bold);
            Margin = LeToolStripButton.SetMarginLeft(Margin);
        }

        /// <summary>
        /// Mono links no owner item to the items of a drop-down given through the DropDown setter,
        /// so their clicks never reach OnDropDownItemClicked; the drop-down's ItemClicked stands in
        /// for those. Where the item knows its owner (.NET) this does nothing.
        /// </summary>
        private void DropDown_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem != null && e.ClickedItem.OwnerItem != this)
            { OnDropDownItemClicked(e); }
        }

        protected override void OnButtonClick(EventArgs e)
        {
            // The open drop-down is closed first, so clicking the button part never leaves the
            // menu open while the button action runs.
            if (DropDown.Visible) 
            { DropDown.Close(); }

            base.OnButtonClick(e);
        }

        /// <summary>
        /// get notification of the checkstate of the subitem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MenuItem_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem mnu = sender as ToolStripMenuItem;
            if (mnu != null)
            {
                Checked = mnu.Checked;
            }
        }

        /// <summary>
        /// every menu item may have it's own action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CallMenuItemAction(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = null;
            Action a = null;

            // Only an LeToolStripSplitButton sender is handled; its Tag must hold the last clicked
            // ToolStripMenuItem, and that item's Tag must hold an Action. Anything else quietly
            // does nothing.
            LeToolStripSplitButton btn = sender as LeToolStripSplitButton;
            if (btn != null)
            {
                tsmi = btn.Tag as ToolStripMenuItem;
            }
            if (tsmi != null)
            {
                a = tsmi.Tag as System.Action;
            }
            if (a != null)
            {
                a();
            }
        }
        public void CallMenuItemEventHandler(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = null;
            EventHandler ev = null;

            LeToolStripSplitButton btn = sender as LeToolStripSplitButton;
            if (btn != null)
            {
                tsmi = btn.Tag as ToolStripMenuItem;
            }
            if (tsmi != null)
            {
                // The item's Tag must hold an EventHandler, which then receives the split button
                // as sender, not the menu item.
                ev = tsmi.Tag as System.EventHandler;
            }
            if (ev != null)
            {
                ev(sender, e);
            }
        }

    }

    /// <summary>
    /// this split button shows the last selected submenu item
    /// </summary>
    public class LeToolStripSplitButton : LeSimpleToolStripSplitButton
    {
        /// <summary>
        /// true --> the click on a submenu item is forwarded to the split button ...
        /// ...its owner will be instructed with this item
        /// </summary>
        protected bool m_bForwardClick = false;

        public LeToolStripSplitButton()
            : base()
        {
        }

        /// <summary>
        /// This overload does not chain to the parameterless constructor explicitly, but the base
        /// constructor still runs, so the drop-down and styling are set up the same way.
        /// </summary>
        public LeToolStripSplitButton(bool forwardClick)
        {
            m_bForwardClick = forwardClick;
        }


        /// <summary>
        /// the image and the text will changed on every menu item selection
        /// the button shows the last selected menu item
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDropDownItemClicked(ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem prevtsm = null;
            // Unsubscribing from the previously shown item keeps Checked following only the item
            // currently shown on the button.
            if ((prevtsm = Tag as ToolStripMenuItem) != null) // move the current action
            { prevtsm.CheckedChanged -= MenuItem_CheckedChanged; }

            Image = e.ClickedItem.Image;
            Text = e.ClickedItem.Text;
            Tag = e.ClickedItem;
            // Under Mono the new text moves the button over its right-aligned neighbour, whose item
            // then takes the clicks on the arrow, until the tool strip is laid out again.
            if (Owner != null) { Owner.PerformLayout(); }

            ToolStripMenuItem tsm = e.ClickedItem as ToolStripMenuItem;
            if (tsm != null)
            {
                // Writing the field directly takes over the item's state without raising
                // CheckedChanged and without a repaint.
                m_bChecked = tsm.Checked;
                tsm.CheckedChanged += MenuItem_CheckedChanged;
            }

            base.OnDropDownItemClicked(e);
            // When forwarding is on, picking an item also runs the button's action, so a single
            // selection both selects and executes.
            if (m_bForwardClick) { base.OnButtonClick(e); }
        }
    }


    public class LeToolStripDropDownMenu : ToolStripDropDownMenu
    {
        public LeToolStripDropDownMenu()
            : base()
        {
            BackColor = Konstanten.colorBackPanel;
            Renderer = new LeToolStripMenuRenderer(new LeToolStripMenuColorTable());
        }
    }

    public class LeToolStripMenuItem : ToolStripMenuItem
    {
        public LeToolStripMenuItem()
            : base()
        {
            BackColor = Konstanten.colorBackPanel;
            ForeColor = Color.Black;
            Font = new Font(Konstanten.basisFont, FontStyle.Regular);
            DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            ImageScaling = ToolStripItemImageScaling.None;
        }
    }

    public class LeToolStripAreaVisibilityMenuItem : LeToolStripMenuItem
    {
        public LeToolStripAreaVisibilityMenuItem()
            : base()
        {

        }

        public virtual void Area_VisibleChanged(object obj, EventArgs e)
        {
            Control ctrl = obj as Control;
            if (ctrl != null)
            {
                // The item is checked while the watched control is hidden, so the check mark means
                // the area is hidden.
                Checked = !ctrl.Visible;
            }
        }
    }



    public class LeToolStripMenuRenderer : LeToolStripRenderer
    {
        public LeToolStripMenuRenderer(ProfessionalColorTable colorTable)
            : base(colorTable)
        { }
    }

    // HINT the ProfessionalColorTable is used to style ToolStripMenus as in visual studio
    public class LeToolStripRenderer : ToolStripProfessionalRenderer
    {
        public LeToolStripRenderer(ProfessionalColorTable colorTable)
            : base(colorTable)
        {
          RoundedEdges = false;
        }

        public LeToolStripRenderer()
            : base(new LeToolStripColorTableBase())
        {
          RoundedEdges = false;
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // The overflow drop-down shares the three-line bottom border, so it matches the
            // toolstrip it belongs to.
            if (e.ToolStrip is LeToolStrip || e.ToolStrip is ToolStripOverflow)
            {
                // The same three border colours as the checked tab are drawn bottom-up on the last
                // three rows, so the toolbar edge lines up with the tab frame.
                Pen pen = new Pen(Konstanten.colorToolBarBorderOuter, 1);
                e.Graphics.DrawLine(pen, e.AffectedBounds.Left, e.AffectedBounds.Bottom - 1, e.AffectedBounds.Right, e.AffectedBounds.Bottom - 1);
                pen.Color = Konstanten.colorToolBarBorderMiddle;
                e.Graphics.DrawLine(pen, e.AffectedBounds.Left, e.AffectedBounds.Bottom - 2, e.AffectedBounds.Right, e.AffectedBounds.Bottom - 2);
                pen.Color = Konstanten.colorToolBarBorderInner;
                e.Graphics.DrawLine(pen, e.AffectedBounds.Left, e.AffectedBounds.Bottom - 3, e.AffectedBounds.Right, e.AffectedBounds.Bottom - 3);
            }
            else
            {
                base.OnRenderToolStripBorder(e);
            }
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
					base.OnRenderArrow(e);
      }

        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item.Pressed)
            {
                // The pressed gradient is drawn before the base rendering, so the base background
                // and arrow paint on top of it.
                using (LinearGradientBrush brush = new LinearGradientBrush(Point.Empty, new Point(0, e.Item.Height), ColorTable.ButtonPressedGradientBegin, ColorTable.ButtonPressedGradientEnd))
                {
                    e.Graphics.FillRectangle(brush, 0, 0, e.Item.Width, e.Item.Height);
                }
            }
            base.OnRenderDropDownButtonBackground(e);
        }

        protected override void OnRenderSplitButtonBackground(ToolStripItemRenderEventArgs e)
        {
            base.OnRenderSplitButtonBackground(e);
            LeToolStripSplitButton sb = e.Item as LeToolStripSplitButton;
            if (sb != null)
            {
                if (sb.Checked)
                {
                    // The gradient and frame stop one pixel short of the bottom so the toolbar
                    // border under the button stays visible.
                    using (LinearGradientBrush brush = new LinearGradientBrush(Point.Empty, new Point(0, sb.ButtonBounds.Height - 1), ColorTable.ButtonCheckedGradientBegin, ColorTable.ButtonCheckedGradientEnd))
                    {
                        e.Graphics.FillRectangle(brush, 0, 0, sb.ButtonBounds.Width, sb.ButtonBounds.Height - 1);
                        e.Graphics.DrawRectangle(new Pen(Konstanten.colorHover), 0, 0, sb.ButtonBounds.Width, sb.ButtonBounds.Height - 1);
                    }
                }
            }
        }

        protected override void OnRenderOverflowButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // The chevron is a fixed 10x10 image at x = 3 and is not scaled to the button size.
            Rectangle imgRc = new Rectangle(3, 0, 10, 10);
            if (e.Item.Selected)
            {
                e.Graphics.DrawImageUnscaledAndClipped(Resources.ChevronRed, imgRc);
            }
            else
            {
                e.Graphics.DrawImageUnscaledAndClipped(Resources.ChevronBlack, imgRc);
            }
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is ToolStripOverflow)
            {
                // Setting BackColor during rendering changes the overflow control's own property,
                // which then stays set after this paint.
                e.ToolStrip.BackColor = Konstanten.colorToolBarBottom;
            }
            base.OnRenderToolStripBackground(e);
        }
    }

    public class LeToolStripMenuColorTable : LeToolStripColorTableBase
    {
        public override Color MenuBorder
        {
            get
            {
                return Color.Transparent;
            }
        }
        public LeToolStripMenuColorTable() { }
    }

    // see https://msdn.microsoft.com/de-de/library/system.windows.forms.professionalcolortable(v=VS.90).aspx
    public class LeToolStripColorTableBase : ProfessionalColorTable
    {
        public override Color ButtonCheckedHighlightBorder
        {
            get { return Konstanten.colorHover; }
        }
        public override Color ButtonPressedBorder
        {
            get
            {
                return Konstanten.colorHover;
            }
        }
        public override Color ButtonPressedHighlightBorder
        {
            get { return Konstanten.colorHover; }
        }
        public override Color ButtonSelectedBorder
        {
            get { return Konstanten.colorHover; }
        }
        public override Color ButtonSelectedHighlightBorder
        {
            get { return Konstanten.colorHover; }
        }
        public override Color MenuBorder
        {
            get { return Konstanten.colorHover; }
        }
        public override Color MenuItemBorder
        {
            get { return Konstanten.colorHover; }
        }


        public override Color ButtonPressedGradientBegin
        {
            // Each pair blends two palette colours at the same alpha (140 pressed, 120 checked, 80
            // selected), so stronger states look more opaque; the Middle colours are Empty and are
            // not used.
            get { return Color.FromArgb(140, Konstanten.colorSFBackgroundDark); }
        }
        public override Color ButtonPressedGradientMiddle
        {
            get { return Color.Empty; }
        }
        public override Color ButtonPressedGradientEnd
        {
            get { return Color.FromArgb(140, Konstanten.colorBackPanel); }
        }

        public override Color ButtonCheckedGradientBegin
        {
            get { return Color.FromArgb(120, Konstanten.colorBackPanel); }
        }
        public override Color ButtonCheckedGradientMiddle
        {
            get { return Color.Empty; }
        }
        public override Color ButtonCheckedGradientEnd
        {
            get { return Color.FromArgb(120, Konstanten.colorSFBackgroundDark); }
        }

        public override Color ButtonSelectedGradientBegin
        {
            get { return Color.FromArgb(80, Konstanten.colorBackPanel); }
        }
        public override Color ButtonSelectedGradientMiddle
        {
            get { return Color.Empty; }
        }
        public override Color ButtonSelectedGradientEnd
        {
            get { return Color.FromArgb(80, Konstanten.colorSFBackgroundDark); }
        }

        public override Color MenuItemPressedGradientBegin
        {
            get { return Color.Empty; }
        }
        public override Color MenuItemPressedGradientMiddle
        {
            get { return Color.Empty; }
        }
        public override Color MenuItemPressedGradientEnd
        {
            get { return Color.Empty; }
        }

        public override Color MenuItemSelected
        {
            get { return Color.FromArgb(120, Konstanten.colorSFBackgroundDark); }
        }

        public override Color CheckBackground
        {
            get { return Color.FromArgb(140, Konstanten.colorBackPanel); }
        }

        public override Color CheckSelectedBackground
        {
            get { return Color.FromArgb(180, Konstanten.colorBackPanel); }
        }

        public override Color CheckPressedBackground
        {
            get { return Color.FromArgb(180, Konstanten.colorBackPanel); }
        }


        public override Color ImageMarginGradientBegin
        {
            get { return Konstanten.colorToolBarBottom; }
        }
        public override Color ImageMarginGradientMiddle
        {
            get { return Konstanten.colorToolBarBottom; }
        }
        public override Color ImageMarginGradientEnd
        {
            get { return Konstanten.colorToolBarBottom; }
        }

        /// <summary>
        /// REMOVE Border from LeToolStrip and from MenuStrip; don't remove from TabsContent
        /// </summary>
        public override Color ToolStripBorder
        {
            get { return Color.Empty; }
        }

        public override Color ToolStripDropDownBackground
        {
            get { return System.Drawing.Color.Transparent; }
        }

        /// <summary>
        /// Gets the starting color of the gradient used when the
        /// ToolStripOverflowButton is in the selected state.
        /// </summary>
        public override Color OverflowButtonGradientBegin
        {
            get { return Color.Empty; }
        }
        /// <summary>
        /// Gets the middle color of the gradient used when the
        /// ToolStripOverflowButton is in the selected state.
        /// </summary>
        public override Color OverflowButtonGradientMiddle
        {
            get { return Color.Empty; }
        }
        /// <summary>
        /// Gets the ending color of the gradient used when the
        /// ToolStripOverflowButton is in the selected state.
        /// </summary>
        public override Color OverflowButtonGradientEnd
        {
            get { return Color.Empty; }
        }

        public override Color SeparatorDark
        {
            get { return Color.Black; }
        }
        public override Color SeparatorLight
        {
            get { return Konstanten.colorToolBarSeparator; }
        }

        public LeToolStripColorTableBase()
        {
            // Without this the professional renderer would use system colours and ignore the
            // overrides above.
            this.UseSystemColors = false;
        }

    }


    public class LeToolStrip : ToolStrip
    {
        public LeToolStrip()
         : base()
        {
            BackgroundImage = Resources.ToolStripBG;
            this.GripMargin = new Padding(0);
            // The grip is hidden so every toolstrip has the same height; together with MinimumSize
            // 41 this keeps toolbars aligned.
            this.GripStyle = ToolStripGripStyle.Hidden; // we have to take care that every toolstrip has the same height
            Dock = DockStyle.Top;
            AutoSize = true;
            Margin = Padding.Empty; // to close to the tab reiter
            Padding = new Padding(7, 0, 7, 2);
            CanOverflow = true;
            OverflowButton.Overflow = ToolStripItemOverflow.AsNeeded;
            // With overflow enabled, items that do not fit go into the chevron menu, which the
            // renderer draws with the custom images.
            LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow; // show chevron button if width of controls is not enough
            Name = "LeToolStrip";
            Renderer = new LeToolStripRenderer();
            this.ShowItemToolTips = true;

            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            this.OverflowButton.ShowDropDownArrow = true;
            MinimumSize = new Size(0, 41);
        }
    }

    /// <summary>
    /// Collection of TOOLSTRIP items
    /// will created using the "Icon" template in el-DMS.xml
    /// </summary>
    public class LeToolStripItemCollection : Dictionary<string, ToolStripItem>
    {
        public LeToolStripItemCollection() : base() { }

        public LeToolStripItemCollection(int capacity) : base(capacity) { }
    }
}
