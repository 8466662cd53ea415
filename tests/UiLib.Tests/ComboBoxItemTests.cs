using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.Utils;
using Xunit;

namespace UiLib.Tests
{
    public class ComboBoxItemTests
    {
        [Fact]
        public void SelectedItemReturnsItsValue()
        {
            var comboBox = new ComboBox();
            comboBox.Items.Add(new ComboBoxItem<string>("on", "Active"));
            comboBox.Items.Add(new ComboBoxItem<string>("off", "Inactive"));

            // The views select by a new item that carries the value, as the model data service does.
            comboBox.SelectedItem = new ComboBoxItem<string>("off", "Inactive");

            Assert.Equal("off", comboBox.GetSelectedItem<string>().Content);
        }
    }
}
