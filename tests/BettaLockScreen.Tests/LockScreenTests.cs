/*
 * Drives the app through the simulated phone onto its lock screen and checks what that screen
 * shows as simulated time passes. The constructor starts the app, installs it as the lock screen
 * application from the settings tab, notes the time and locks the phone. The tests then expect
 * MainPage, read its elements by name and move the clock forward with Wait.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Windows.Phone.System;
using WindowsPhone;
using Xunit;

namespace BettaLockScreen.Tests
{
    public class LockScreenTests
    {
        readonly Phone phone = new Phone(typeof(App).Assembly);
        readonly DateTime locked;

        public LockScreenTests()
        {
            phone.Start();
            phone.Tap("settings");
            phone.Tap("testoInstalla");
            locked = DateTime.Now;
            phone.Lock();
        }

        TextBlock Text(string name)
        {
            return (TextBlock)phone.Page.FindName(name);
        }

        [Fact]
        public void ShowsTheTimeDayAndDateRefreshedEvery30Seconds()
        {
            // Either minute is accepted, because the clock may roll over between locking and this
            // check.
            Assert.Contains(Text("HourText").Text, new[] { locked.ToString("HH:mm"), DateTime.Now.ToString("HH:mm") });
            Assert.Equal(locked.ToString("dddd"), Text("DatePanel").Text);
            Assert.Equal(locked.Day + " " + locked.ToString("MMMM"), Text("DatePanel2").Text);
            // Blanking the text shows when the next refresh writes it: the text is still blank
            // after 29 simulated seconds and filled again at 30.
            Text("HourText").Text = "";
            phone.Wait(29);
            Assert.Equal("", Text("HourText").Text);
            phone.Wait(1);
            Assert.Matches(@"^\d\d:\d\d$", Text("HourText").Text);
        }

        [Fact]
        public void FishSwimsTurnsAndSwimsBack()
        {
            Assert.Contains("betta_0 X -120", phone.Screen());
            phone.Wait(15);
            Assert.Contains("betta_0 X 120", phone.Screen());
            phone.Wait(1);
            Assert.Contains("betta_0 X 120 RotationX 0 RotationY 180", phone.Screen());
            phone.Wait(16);
            Assert.Contains("betta_0 X -120 RotationX 0 RotationY 0", phone.Screen());
        }

        [Fact]
        public void FinsFlapAndTailWavesASecondAfterEachTick()
        {
            phone.Wait(3);
            var screen = phone.Screen();
            Assert.Contains("Path Angle -10", screen);
            Assert.Contains("Path_7 Angle 5", screen);
            Assert.Contains("coda RotationX 7", screen);
        }

        [Fact]
        public void OnlyAFlickUnlocks()
        {
            // Back is expected to leave the lock screen page in place, and a swipe with zero
            // velocity must not unlock the phone.
            phone.Back();
            phone.Swipe(0);
            Assert.True(SystemProtection.ScreenLocked);
            Assert.IsType<MainPage>(phone.Page);
            phone.Swipe(1000);
            Assert.False(SystemProtection.ScreenLocked);
            Assert.Equal(Visibility.Collapsed, ((FrameworkElement)phone.Page.FindName("LayoutRoot")).Visibility);
        }
    }
}
