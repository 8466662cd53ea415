/*
 * Checks that PermissionTabReiter shows its tab only once the user level reaches VisibleUserLevel;
 * setting UserLevel on PermissionObject updates Visible at once.
 */
using Telnelin.UIControlLibrary;
using Xunit;

namespace UiLib.Tests
{
    public class PermissionTabReiterTests
    {
        [Fact]
        public void TabIsHiddenBelowItsLevelAndShownAtIt()
        {
            var tab = new PermissionTabReiter<int>(null);
            tab.PermissionObject.VisibleUserLevel = 3;

            tab.PermissionObject.UserLevel = 2;
            Assert.False(tab.Visible);

            tab.PermissionObject.UserLevel = 3;
            Assert.True(tab.Visible);
        }
    }
}
