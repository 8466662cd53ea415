/*
 * TabBar lays TabReiter tabs out left to right in a wrapping flow panel. It treats a tab that
 * wrapped below the first row (Location.Y > 0), or that was scroll-hidden, as overflow.
 * ScrollToItem hides tabs left of a chosen tab so that it fits in the first row, and ShowAllItems
 * brings hidden tabs back while room remains. The overflow-menu handlers list the overflowed tabs
 * and select the one clicked. TabTrenner is a 2-pixel strip that paints white except for its
 * bottom padding.
 */
namespace Ixmerix.UIControlLibrary
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TabTrenner : Panel
    {
        public TabTrenner()
            : base()
        {
            Dock = DockStyle.Left;
            Width = 2;
            BorderStyle = BorderStyle.None;
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer
                | ControlStyles.OptimizedDoubleBuffer,
                true);
            UpdateStyles();
            BackColor = Color.Transparent;
            Margin = Padding.Empty;
            // The bottom padding of 3 is the height left unpainted by OnPaintBackground, in line
            // with TabPanel.BottomBorderHeight.
            Padding = new Padding(0, 0, 0, 3);
        }

        /// <summary>
        /// Empty on purpose: everything this control shows is drawn in OnPaintBackground.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            using (SolidBrush brush = new SolidBrush(Color.White))
                e.Graphics.FillRectangle(brush, 0, 0, Width, Height - Padding.Bottom); // to simulate GenericToolbarItem for statusbar!
        }
    }

    public class TabBar : FlowLayoutPanel
    {
        /// <summary>
        /// Sums the widths of all TabReiter children, hidden ones included, giving the width needed
        /// to show every tab in one row.
        /// </summary>
        public int MinWidth
        {
            get
            {
                int width = 0;
                TabReiter item = null;
                for (int i = 0; i < Controls.Count; i++)
                {
                    item = Controls[i] as TabReiter;
                    if (item != null)
                        width += item.Width;
                }
                return width;
            }
        }

        public TabBar()
            : base()
        {
            Dock = DockStyle.Fill;
            WrapContents = true;
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer
                | ControlStyles.OptimizedDoubleBuffer,
                true);
            UpdateStyles();
            BackColor = Color.Transparent;
            ForeColor = Color.Transparent;
            FlowDirection = FlowDirection.LeftToRight;
            Margin = Padding.Empty;
            Padding = Padding.Empty;
            BorderStyle = BorderStyle.None;
            RightToLeft = RightToLeft.No;
            AutoSize = true;
            AutoScroll = false;
        }

        public void ScrollToItem(TabReiter tabItem)
        {
            int selectedItemIndex = 0;
            int width = 0;
            int scrollableWidth = 0;
            TabReiter item = null;

            //breite und index des selectesitems finden
            for (int i = 0; i < Controls.Count; i++)
            {
                item = Controls[i] as TabReiter;

                if (item != null)
                {
                    if (item == tabItem)
                    {
                    	selectedItemIndex = i;
                        break;
                    }
                    else
                    {
                    	width += item.Width;
                    }
                }                
            }

            // Total width minus the tabs before and the tab itself leaves the width of the tabs to
            // its right.
            scrollableWidth = MinWidth - width - item.Width;

            // If the tabs on the left take no more room than those on the right, every tab before
            // the selected one is hidden and the rest are shown.
            if (width <= scrollableWidth)
            {
                for (int i = 0; i < Controls.Count; i++)
                {
                    item = Controls[i] as TabReiter;

                    //alle items entweder einblenden oder ausblenden
                    if (item != null)
                    {
                        if (i < selectedItemIndex)
                            item.ScrollHide();
                        else
                            item.ScrollShow();
                    }
                }
            }
            else //linke Seite ausblenden wenn Overflow
            {
                //von rechts nach links prüfen von selectedItem weg bis platz rausgeht
                //die ausgelassenen ausblenden
                int scrollWidth = 0;
                
                // Tabs at or right of the selected one are always shown, but only the selected
                // tab's width is counted. Left tabs are then taken nearest first while they fit.
                // Width 300, selected 100, left tabs 120, 90, 80: 220 shown, 310 hidden, 300
                // shown, since no break stops the loop.
                for (int i = Controls.Count - 1; i >= 0; i--)
                {
                    item = Controls[i] as TabReiter;

                    if (item != null)
                    {
                        //Ist TabItem rechts oder ist es das Selecte?
                        if (i >= selectedItemIndex)
                        {
                            item.ScrollShow();
                            if (i == selectedItemIndex)                        
                                scrollWidth += item.Width;
                        }
                        else
                        {
                            //sonst andere blenden sich platzabhängig aus / ein
                            if (this.Width >= scrollWidth + item.Width)
                            {
                                item.ScrollShow();
                                scrollWidth += item.Width;
                            }
                            else
                            {
                                item.ScrollHide();
                            }
                        }
                    }
                }
            }
        }

        public void ShowAllItems()
        {
            int scrollWidth = 0;

            TabReiter item = null;

            // Walks right to left, summing the tabs already in the first row and not
            // scroll-hidden. Wrapped or hidden tabs seen before any such width is summed are left
            // as they are. After that, each one is shown while it still fits in Width, and the
            // first that does not fit ends the walk.
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                item = Controls[i] as TabReiter;

                if (item != null)
                {
                    if (item.Location.Y == 0 && !item.ScrollInvisible)
                    {
                        scrollWidth += item.Width;
                    }
                    else
                    {
                        //from here out should hidden
                        if (scrollWidth != 0)
                        {
                            if (this.Width < scrollWidth + item.Width)
                            {
                                break;
                            }
                            else
                            {
                                item.ScrollShow();
                                scrollWidth += item.Width;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Checks the picked tab as a click on it does, its veto asked first (Select checks no radio
        /// button under Mono), then scrolls it onto the visible row (the tab bar's resize while it
        /// scrolls brings back the tab that is selected then) and gives it the focus.
        /// </summary>
        public void OverflowMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            TabBarMenuItem item = e.ClickedItem as TabBarMenuItem;

            if (item != null)
            {
                // tabReiter is the tab stored on the menu item when OverflowMenu_Opening built the
                // menu.
                TabReiter tabReiter = item.tabReiter;

                if (tabReiter != null)
                {
                    tabReiter.Checked = true;
                    ScrollToItem(tabReiter);
                    tabReiter.Select();
                }
            }
        }

        public void OverflowMenu_Opening(Object sender, CancelEventArgs e)
        {
            TabBarOverflowMenu menu = sender as TabBarOverflowMenu;

            if (menu == null)
            {
                e.Cancel = true;
                return;
            }

            // The menu is rebuilt on every opening, so it reflects the current layout.
            menu.Items.Clear();

            //items holen die fehlen
            int count = 0;
            TabReiter item = null;
            for (int i = 0; i < Controls.Count; i++)
            {
                item = Controls[i] as TabReiter;

                if (item != null)
                {
                    // A tab is listed if it is scroll-hidden, or if it is visible and wrapped
                    // below the first row. The same test is repeated in the second loop and in
                    // IsFlowBreak.
                    if ((!item.Visible || item.Location.Y <= 0) && !item.ScrollInvisible)
                        continue;

                    count++;
                }
            }

            // Cancelling keeps an empty menu from opening.
            if (count == 0)
            {
                e.Cancel = true;
                return;
            }

            //create menu items for missing tabReiter's
            TabBarMenuItem[] menuItems = new TabBarMenuItem[count];
            int j = 0;
            for (int i = 0; i < Controls.Count; i++)
            {
                item = Controls[i] as TabReiter;

                if (item != null)
                {
                    if ((!item.Visible || item.Location.Y <= 0) && !item.ScrollInvisible)
                        continue;

                    if (j < menuItems.Length)
                    {
                        menuItems[j] = new TabBarMenuItem();
                        menuItems[j].Text = item.Text;
                        menuItems[j].tabReiter = item;
                        menuItems[j].Enabled = item.Enabled;
                        j++;
                    }
                }
            }
            
            e.Cancel = false;
            menu.Items.AddRange(menuItems);
        }

        /// <summary>
        /// True as soon as any tab passes the overflow test used for the menu; TabPanel uses it to
        /// show or hide the chevron.
        /// </summary>
        public bool IsFlowBreak()
        {
            bool flowBreak = false;

            TabReiter item = null;
            for (int i = 0; i < Controls.Count; i++)
            {
                item = Controls[i] as TabReiter;

                if (item != null)
                {
                    if ((!item.Visible || item.Location.Y <= 0) && !item.ScrollInvisible)
                        continue;

                    flowBreak = true;
                }
            }

            return flowBreak;
        }

        public void AddItem(TabReiter item)
        {
            // Appended at the end, so the new tab flows in as the rightmost one.
            Controls.Add(item);
        }

        public void RemoveItem(TabReiter item)
        {
			for (int i = 0; i < Controls.Count; i++)
            {
                // Compared by reference; only the first match is removed, and an absent tab
                // changes nothing.
                if (Controls[i] == item)
                {
                    Controls.RemoveAt(i);
                    break;
                }   
            }
        }

        public TabReiter FindItem(string key)
        {
            // Searches only direct children by Name. Null when there is no match or the first
            // match is not a TabReiter.
            var result = Controls.Find(key, false);
            if (result.Length > 0)
                return result[0] as TabReiter;
            
            return null;
        }

        public TabReiter GetSelectedItem()
        {
            TabReiter result = null;
            TabReiter item = null;
            
            for (int i = 0; i < Controls.Count; i++)
            {
                item = Controls[i] as TabReiter;
				// Non-TabReiter controls give null and are skipped; the first checked tab in
				// control order is returned.
				result = item;
                if ((item != null) && (result.Checked == true))
                    return result;
            }
            
            return null;
        }
    }
}
