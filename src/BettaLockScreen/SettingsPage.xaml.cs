/*
 * Settings page for a lock-screen app: it toggles the app's lock-screen registration, opens a
 * preview of MainPage, launches web, store, email and review tasks, and keeps three header tabs in
 * step with a three-item pivot. Header taps set the pivot index, and pivot swipes recolour the
 * headers, so tap and swipe give the same result. The two brushes are shared by every handler that
 * recolours the tabs.
 */
using System;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Notification;
using Microsoft.Phone.Tasks;


namespace BettaLockScreen
{
    public partial class SettingsPage : PhoneApplicationPage
    {
        /// <summary>
        /// The shared App instance; the preview flag set on it is how this page tells MainPage to
        /// open in preview mode.
        /// </summary>
        App app = Application.Current as App;

        /// <summary>
        /// scb_sel goes on the tab whose index matches the pivot and scb_dsel on the other two, so
        /// exactly one of the three tabs is highlighted after any handler here runs.
        /// </summary>
        public SolidColorBrush scb_dsel = new SolidColorBrush(Color.FromArgb(255, 252, 78, 176));
        public SolidColorBrush scb_sel = new SolidColorBrush(Color.FromArgb(255, 227, 59, 124));

        public SettingsPage()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

        }

        private void Button_Click2(object sender, RoutedEventArgs e)
        {

        }

        private void testoInstalla_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Each tap flips the registration: an unregistered app gets registered, and a
            // registered one gets unregistered.
            if (!Windows.Phone.System.LockScreenExtensibility.ExtensibilityApp.IsLockScreenApplicationRegistered())
                Windows.Phone.System.LockScreenExtensibility.ExtensibilityApp.RegisterLockScreenApplication();
            else
                Windows.Phone.System.LockScreenExtensibility.ExtensibilityApp.UnregisterLockScreenApplication();

        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // The flag is set before navigating, so it is already in place when MainPage loads.
            app.isPreview = true;
            NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }

        private void PhoneApplicationPage_BackKeyPress(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the back navigation and then terminating means the back key closes the
            // app from this page instead of returning to an earlier page.
            e.Cancel = true;
            Application.Current.Terminate();
        }

        private void go_website(object sender, RoutedEventArgs e)
        {
            WebBrowserTask wbt = new WebBrowserTask();
            wbt.Uri = new Uri("http://lockscreen-maker.example/");
            wbt.Show();
        }

        private void go_store(object sender, RoutedEventArgs e)
        {
            MarketplaceSearchTask mst = new MarketplaceSearchTask();

            mst.SearchTerms = "sample studio";
            mst.Show();
        }

        private void go_email(object sender, RoutedEventArgs e)
        {
            EmailComposeTask emailComposeTask = new EmailComposeTask();

            emailComposeTask.Subject = "Betta Lock Screen 0.1 alpha - feedback";
            emailComposeTask.Show();
        }

        private void go_donate(object sender, RoutedEventArgs e)
        {
            WebBrowserTask task = new WebBrowserTask();
            task.Uri = new Uri("http://lockscreen-maker.example/donate-me/");
            task.Show();
        }

        private void go_review(object sender, RoutedEventArgs e)
        {
            MarketplaceReviewTask task = new MarketplaceReviewTask();
            task.Show();
        }

        private void m_help_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Setting the index normally raises thePivot_SelectionChanged, which applies the same
            // colours; setting them here as well covers a tap on the tab that is already selected,
            // where the index does not change.
            thePivot.SelectedIndex = 0;

            m_help.Background = scb_sel;
            m_about.Background = scb_dsel;
            m_set.Background = scb_dsel;
        }

        private void m_set_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            thePivot.SelectedIndex = 1;

            m_help.Background = scb_dsel;
            m_about.Background = scb_dsel;
            m_set.Background = scb_sel;
        }

        private void m_about_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            thePivot.SelectedIndex = 2;

            m_help.Background = scb_dsel;
            m_about.Background = scb_sel;
            m_set.Background = scb_dsel;
        }

        private void thePivot_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 highlights m_help, 1 highlights m_set and 2 highlights m_about, matching the
            // tap handlers; any other index leaves the colours as they were.
            switch (thePivot.SelectedIndex)
            {
                case 0:
                    m_help.Background = scb_sel;
                    m_about.Background = scb_dsel;
                    m_set.Background = scb_dsel;
                    break;
                case 1:
                    m_help.Background = scb_dsel;
                    m_about.Background = scb_dsel;
                    m_set.Background = scb_sel;
                    break;
                case 2:
                    m_help.Background = scb_dsel;
                    m_about.Background = scb_sel;
                    m_set.Background = scb_dsel;
                    break;
            }
        }
    }
}
