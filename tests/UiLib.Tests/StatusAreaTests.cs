/*
 * Checks that the StatusArea indexer creates an item on first lookup, that setting a connection
 * state gives it an image, and that the item is placed before Message.
 */
using Ixmerix.UIControlLibrary;
using Xunit;

namespace UiLib.Tests
{
    public class StatusAreaTests
    {
        [Fact]
        public void ItemNamedByAViewIsCreatedAndShowsItsState()
        {
            var area = new StatusArea();

            // CR50View configures DeviceConnection, an item the area does not create itself.
            area[eStatusAreaItems.DeviceConnection].State = StatusItem.eConnectionState.Connected.ToString();

            Assert.NotNull(area[eStatusAreaItems.DeviceConnection].Image);
            Assert.True(area.Items.IndexOfKey("DeviceConnection") < area.Items.IndexOfKey("Message"));
        }
    }
}
