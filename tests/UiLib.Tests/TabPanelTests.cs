/*
 * Tests the tab row of HeadArea's TabPanel under real WinForms layout, each test run on a UI
 * thread through UiThread.Run. The first builds and arranges the tabs before the view is docked
 * and sized, and expects every tab on the row and no overflow button once the form is shown. The
 * second uses a narrow form so that one tab overflows, picks it from the overflow menu, and
 * expects it selected and moved onto the row.
 */
using System.Linq;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using TestSupport;
using Xunit;

namespace UiLib.Tests
{
    public class TabPanelTests
    {
        [Fact]
        public void TabRowOfAViewInitialisedBeforeItIsDockedShowsEveryTabAtItsSize()
        {
            UiThread.Run(() =>
            {
                // As the frame does: the view builds its tab row and selects its second tab (its
                // Configuration function) before it is docked into its 1000x700 form.
                var view = new UserControl();
                var head = new HeadArea();
                view.Controls.Add(head);
                var tabs = new[] { new TabReiter("Identification"), new TabReiter("Configuration"), new TabReiter("Diagnosis") };
                foreach (TabReiter tab in tabs)
                    head.TabPanel.TabBar.AddItem(tab);
                // ArrangeItems runs while the view has no size yet; the test checks that the later
                // layout still puts every tab on the row.
                head.TabPanel.ArrangeItems();
                tabs[1].Checked = true;

                using (var form = new Form { Width = 1000, Height = 700 })
                {
                    view.Dock = DockStyle.Fill;
                    form.Controls.Add(view);
                    form.Show();
                    // DoEvents runs the pending layout and paint messages so positions are final
                    // before the asserts.
                    Application.DoEvents();

                    foreach (TabReiter tab in tabs)
                        Assert.True(tab.Visible && tab.Location.Y == 0, tab.Text + " is not on the tab row");
                    // At 1000 pixels all three tabs fit, so the overflow button stays hidden.
                    Assert.False(head.TabPanel.DropDownBtn.Visible);
                }
            });
        }

        [Fact]
        public void TabPickedFromTheOverflowMenuIsTheSelectedTab()
        {
            UiThread.Run(() =>
            {
                // Unlike the first test, the view is docked from the start.
                var view = new UserControl { Dock = DockStyle.Fill };
                var head = new HeadArea();
                view.Controls.Add(head);
                var tabs = new[] { new TabReiter("Identification"), new TabReiter("Configuration"), new TabReiter("Diagnosis"), new TabReiter("Maintenance") };
                foreach (TabReiter tab in tabs)
                    head.TabPanel.TabBar.AddItem(tab);
                tabs[0].Checked = true;

                // Too narrow for the four tabs: Maintenance wraps and is listed in the overflow menu.
                using (var form = new Form { Width = 500, Height = 700 })
                {
                    form.Controls.Add(view);
                    form.Show();
                    Application.DoEvents();

                    TabBarOverflowMenu menu = head.TabPanel.DropDownBtn.OverflowMenu;
                    menu.Show(head.TabPanel.DropDownBtn, 0, 0);
                    Application.DoEvents();
                    // The item the menu lists, clicked as the mouse does (Mono's PerformClick raises no ItemClicked).
                    ToolStripItem pick = menu.Items.Cast<ToolStripItem>().Single(item => item.Text == "MAINTENANCE");
                    head.TabPanel.TabBar.OverflowMenu_ItemClicked(menu, new ToolStripItemClickedEventArgs(pick));
                    Application.DoEvents();

                    Assert.Same(tabs[3], head.TabPanel.TabBar.GetSelectedItem());
                    // Picking the tab must also move it onto the visible row.
                    Assert.True(tabs[3].Visible && tabs[3].Location.Y == 0, "the picked tab is not on the tab row");
                }
            });
        }
    }
}
