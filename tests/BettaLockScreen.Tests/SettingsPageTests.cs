/*
 * Drives the app's settings page through the simulated phone. The tests cover the tab shown at
 * start, tab taps and flicks, installing and removing the lock screen, the about buttons'
 * launchers, and Back and preview navigation. Each test gets a new Phone, which ends any app left
 * by an earlier test and resets the lock state, and then starts the app from its tile.
 */
using System;
using System.IO;
using Windows.Phone.System.LockScreenExtensibility;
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

        [Fact]
        public void TabsAndFlicksSelectThePivotItemAndColourItsTab()
        {
            phone.Tap("about");
            AssertSelected("m_about", "\"Betta Lock Screen 0.1 alpha\"");
            phone.Tap("settings");
            AssertSelected("m_set", "[preview]");
            phone.Tap("help");
            AssertSelected("m_help", "\"Open the settings tab");
            // A flick from the help tab moves on to settings, the next pivot item.
            phone.Swipe(1000);
            AssertSelected("m_set", "[preview]");
        }

        /// <summary>
        /// Checks the chosen tab's content and that only its header has the selected colour, while
        /// each of the other two has the unselected colour.
        /// </summary>
        void AssertSelected(string tab, string content)
        {
            var screen = phone.Screen();
            Assert.Contains(content, screen);
            foreach (var other in new[] { "m_help", "m_set", "m_about" })
                Assert.Contains(other + " background " + (other == tab ? "#FFE33B7C" : "#FFFC4EB0"), screen);
        }

        [Fact]
        public void InstallTextRegistersThenRemovesTheLockScreen()
        {
            phone.Tap("settings");
            phone.Tap("testoInstalla");
            Assert.True(ExtensibilityApp.IsLockScreenApplicationRegistered());
            phone.Tap("testoInstalla");
            Assert.False(ExtensibilityApp.IsLockScreenApplicationRegistered());
        }

        [Fact]
        public void AboutButtonsLaunchTheirTasks()
        {
            // Captures console output, where the launchers print each task they show, so the order
            // and arguments of the tasks can be checked.
            var output = new StringWriter();
            Console.SetOut(output);
            phone.Tap("about");
            foreach (var button in new[] { "website", "other apps", "feedback", "donate", "review" })
                phone.Tap(button);
            Assert.Equal(new[]
            {
                "WebBrowserTask Uri=http://lockscreen-maker.example/",
                "MarketplaceSearchTask SearchTerms=sample studio",
                "EmailComposeTask Subject=Betta Lock Screen 0.1 alpha - feedback",
                "WebBrowserTask Uri=http://lockscreen-maker.example/donate-me/",
                "MarketplaceReviewTask"
            }, output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void BackClosesTheApp()
        {
            // With nothing on the back stack, Back ends the app and leaves no page.
            phone.Back();
            Assert.Null(phone.Page);
        }

        [Fact]
        public void PreviewShowsMainPageUntilAFlickOrBack()
        {
            phone.Tap("settings");
            phone.Tap("preview");
            Assert.IsType<MainPage>(phone.Page);
            phone.Swipe(1000);
            Assert.IsType<SettingsPage>(phone.Page);
            // Back from the preview also returns to the settings page, as a flick does.
            phone.Tap("preview");
            phone.Back();
            Assert.IsType<SettingsPage>(phone.Page);
        }
    }
}
