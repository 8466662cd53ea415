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
                head.TabPanel.ArrangeItems();
                tabs[1].Checked = true;

                using (var form = new Form { Width = 1000, Height = 700 })
                {
                    view.Dock = DockStyle.Fill;
                    form.Controls.Add(view);
                    form.Show();
                    Application.DoEvents();

                    foreach (TabReiter tab in tabs)
                        Assert.True(tab.Visible && tab.Location.Y == 0, tab.Text + " is not on the tab row");
                    Assert.False(head.TabPanel.DropDownBtn.Visible);
                }
            });
        }
    }
}
