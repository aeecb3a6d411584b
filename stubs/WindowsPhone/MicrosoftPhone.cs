// Stands in for the Windows Phone 8 platform: Microsoft.Phone's page, frame, pivot and launchers, and Windows.Phone.System.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : Page
    {
        public event EventHandler<CancelEventArgs> BackKeyPress;

        internal bool RaiseBackKeyPress()
        {
            var args = new CancelEventArgs();
            BackKeyPress?.Invoke(this, args);
            return args.Cancel;
        }
    }

    public class PhoneApplicationFrame : FrameworkElement
    {
        readonly Stack<PhoneApplicationPage> backStack = new Stack<PhoneApplicationPage>();
        readonly NavigationService navigationService;

        public PhoneApplicationFrame()
        {
            navigationService = new NavigationService(this);
        }

        public object Content { get; private set; }

        public bool CanGoBack => backStack.Count > 0;

        public bool Navigate(Uri source)
        {
            var assembly = Application.Current.GetType().Assembly;
            var page = Application.Resource(assembly, source.OriginalString.TrimStart('/')).Attribute(Application.X + "Class").Value;
            if (Content != null)
                backStack.Push((PhoneApplicationPage)Content);
            Show((PhoneApplicationPage)Activator.CreateInstance(assembly.GetType(page)));
            return true;
        }

        public void GoBack()
        {
            Show(backStack.Pop());
        }

        void Show(PhoneApplicationPage page)
        {
            Content = page;
            page.NavigationService = navigationService;
            page.OnNavigatedTo(new NavigationEventArgs());
        }
    }

    public class Pivot : ItemsControl
    {
        int selectedIndex;

        public Pivot()
        {
            // Unlike the real Pivot, which goes back on a flick the other way, any nonzero
            // horizontal velocity here moves to the next item and wraps from the last item to the
            // first.
            ManipulationCompleted += (sender, e) =>
            {
                if (e.FinalVelocities.LinearVelocity.X != 0)
                    SelectedIndex = (SelectedIndex + 1) % Children.Count;
            };
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex)
                    return;
                selectedIndex = value;
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            }
        }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
    }

    public class PivotItem : FrameworkElement
    {
    }
}

namespace Microsoft.Phone.Tasks
{
    /// <summary>
    /// This launcher, like the others below, only prints a line to the console, where the platform
    /// opens the browser, the store or the mail app.
    /// </summary>
    public sealed class WebBrowserTask
    {
        public Uri Uri { get; set; }

        public void Show()
        {
            Console.WriteLine("WebBrowserTask Uri=" + Uri);
        }
    }

    public sealed class MarketplaceSearchTask
    {
        public string SearchTerms { get; set; }

        public void Show()
        {
            Console.WriteLine("MarketplaceSearchTask SearchTerms=" + SearchTerms);
        }
    }

    public sealed class EmailComposeTask
    {
        public string Subject { get; set; }

        public void Show()
        {
            Console.WriteLine("EmailComposeTask Subject=" + Subject);
        }
    }

    public sealed class MarketplaceReviewTask
    {
        public void Show()
        {
            Console.WriteLine("MarketplaceReviewTask");
        }
    }
}

namespace Microsoft.Phone.Notification
{
    public class HttpNotificationChannel
    {
    }
}

namespace Windows.Phone.System
{
    public static class SystemProtection
    {
        public static bool ScreenLocked { get; internal set; }

        public static void RequestScreenUnlock()
        {
            ScreenLocked = false;
        }
    }
}

namespace Windows.Phone.System.LockScreenExtensibility
{
    public static class ExtensibilityApp
    {
        static bool registered;

        public static bool IsLockScreenApplicationRegistered()
        {
            return registered;
        }

        public static void RegisterLockScreenApplication()
        {
            registered = true;
        }

        public static void UnregisterLockScreenApplication()
        {
            registered = false;
        }
    }
}
