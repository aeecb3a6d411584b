using WindowsPhone;
using Xunit;

namespace BettaLockScreen.Tests
{
    public class SettingsPageTests
    {
        readonly Phone phone = new Phone(typeof(App).Assembly);

        public SettingsPageTests()
        {
            phone.Start();
        }

        [Fact]
        public void StartsFromTheTileOnTheHelpTab()
        {
            var screen = phone.Screen();
            Assert.Contains("page BettaLockScreen.SettingsPage", screen);
            Assert.Contains("m_help background #FFE33B7C", screen);
            Assert.Contains("\"Open the settings tab and tap the install text", screen);
        }
    }
}
