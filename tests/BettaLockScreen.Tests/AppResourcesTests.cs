/*
 * Checks the app's resource strings: its title, language, flow direction and the app bar
 * placeholder texts. The assembly attribute below turns off parallel test runs for the whole test
 * assembly, because the phone stubs keep shared static state such as the current application, the
 * clock and the lock flags.
 */
using BettaLockScreen.Resources;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BettaLockScreen.Tests
{
    public class AppResourcesTests
    {
        [Fact]
        public void GivesTheAppsStrings()
        {
            Assert.Equal("BettaLockScreen", AppResources.ApplicationTitle);
            Assert.Equal("en-US", AppResources.ResourceLanguage);
            Assert.Equal("LeftToRight", AppResources.ResourceFlowDirection);
            Assert.Equal("button", AppResources.AppBarButtonText);
            Assert.Equal("menu item", AppResources.AppBarMenuItemText);
        }
    }
}
