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
        public int SelectedIndex { get; set; }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
    }

    public class PivotItem : FrameworkElement
    {
    }
}

namespace Microsoft.Phone.Tasks
{
    public sealed class WebBrowserTask
    {
        public Uri Uri { get; set; }

        public void Show()
        {
        }
    }

    public sealed class MarketplaceSearchTask
    {
        public string SearchTerms { get; set; }

        public void Show()
        {
        }
    }

    public sealed class EmailComposeTask
    {
        public string Subject { get; set; }

        public void Show()
        {
        }
    }

    public sealed class MarketplaceReviewTask
    {
        public void Show()
        {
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
        }
    }
}

namespace Windows.Phone.System.LockScreenExtensibility
{
    public static class ExtensibilityApp
    {
        public static bool IsLockScreenApplicationRegistered()
        {
            return false;
        }

        public static void RegisterLockScreenApplication()
        {
        }

        public static void UnregisterLockScreenApplication()
        {
        }
    }
}
