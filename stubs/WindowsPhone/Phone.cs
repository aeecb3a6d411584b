// Stands in for a Windows Phone 8 device: it runs one app, takes its user's gestures and tells what its screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.Phone.Controls;
using Windows.Phone.System;
using Windows.Phone.System.LockScreenExtensibility;

namespace WindowsPhone
{
    public class Phone
    {
        readonly Type appType;
        readonly string startPage;
        bool lockScreenApp;

        public Phone(Assembly app)
        {
            appType = app.GetTypes().First(type => type.IsSubclassOf(typeof(Application)));
            startPage = Application.Resource(app, "Properties/WMAppManifest.xml").Descendants().First(task => task.Name.LocalName == "DefaultTask").Attribute("NavigationPage").Value;
            Application.Current?.Terminate();
            SystemProtection.ScreenLocked = false;
            ExtensibilityApp.UnregisterLockScreenApplication();
        }

        public PhoneApplicationPage Page => PhoneLockScreen ? null : Frame?.Content as PhoneApplicationPage;

        bool PhoneLockScreen => SystemProtection.ScreenLocked && !lockScreenApp;

        PhoneApplicationFrame Frame => Application.Current?.RootVisual as PhoneApplicationFrame;

        public void Start()
        {
            SystemProtection.ScreenLocked = false;
            Launch();
        }

        public void Lock()
        {
            SystemProtection.ScreenLocked = true;
            lockScreenApp = ExtensibilityApp.IsLockScreenApplicationRegistered();
            if (lockScreenApp)
                Launch();
        }

        public bool Tap(string nameOrText)
        {
            var element = Visible(Page).FirstOrDefault(shown => shown.Name == nameOrText || (shown as TextBlock)?.Text == nameOrText || Equals((shown as Button)?.Content, nameOrText));
            if (element == null)
                return false;
            (element as Button)?.RaiseClick();
            for (; element != null; element = element.Parent)
                element.RaiseTap();
            return true;
        }

        public void Swipe(double velocity)
        {
            if (!PhoneLockScreen)
                Visible(Page).FirstOrDefault(shown => shown.HandlesManipulation)?.RaiseManipulationCompleted(velocity);
            else if (velocity != 0)
                SystemProtection.RequestScreenUnlock();
        }

        public void Back()
        {
            if (Page == null || Page.RaiseBackKeyPress())
                return;
            if (Frame.CanGoBack)
                Frame.GoBack();
            else
                Application.Current.Terminate();
        }

        public void Wait(double seconds)
        {
            Clock.Run(TimeSpan.FromSeconds(seconds));
        }

        public string Screen()
        {
            var lines = new List<string>
            {
                (SystemProtection.ScreenLocked ? "locked" : "unlocked") + (ExtensibilityApp.IsLockScreenApplicationRegistered() ? "; the app is" : "; the app is not") + " the lock screen application"
            };
            if (Page == null)
                lines.Add(PhoneLockScreen ? "the phone's own lock screen: swipe to unlock" : "the phone's start screen");
            else
            {
                lines.Add("page " + Page.GetType());
                lines.AddRange(Visible(Page).Select(Describe).Where(line => line != null));
            }
            return string.Join(Environment.NewLine, lines);
        }

        void Launch()
        {
            Clock.Clear();
            Activator.CreateInstance(appType);
            Frame.Navigate(new Uri("/" + startPage, UriKind.Relative));
        }

        static IEnumerable<FrameworkElement> Visible(FrameworkElement element)
        {
            if (element == null || element.Visibility == Visibility.Collapsed)
                yield break;
            yield return element;
            var children = element is Pivot pivot ? element.Children.Skip(pivot.SelectedIndex).Take(1) : element.Children;
            foreach (var shown in children.SelectMany(Visible))
                yield return shown;
        }

        static string Describe(FrameworkElement element)
        {
            var shown = new List<string>();
            if (!string.IsNullOrEmpty((element as TextBlock)?.Text))
                shown.Add("\"" + ((TextBlock)element).Text + "\"");
            if (element is Button button)
                shown.Add("[" + button.Content + "]");
            if ((element as Panel)?.Background is SolidColorBrush brush)
                shown.Add("background " + brush.Color);
            if (element.RenderTransform is TranslateTransform translate)
                shown.Add("X " + translate.X);
            if (element.RenderTransform is RotateTransform rotate)
                shown.Add("Angle " + rotate.Angle);
            if (element.Projection is PlaneProjection plane)
                shown.Add("RotationX " + plane.RotationX + " RotationY " + plane.RotationY);
            return shown.Count == 0 ? null : string.Join(" ", element.Name == null ? shown : shown.Prepend(element.Name));
        }
    }
}
