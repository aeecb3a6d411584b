namespace BettaLockScreen
{
    public partial class SettingsPage
    {
        internal System.Windows.Controls.Grid LayoutRoot;
        internal System.Windows.Controls.StackPanel m_help;
        internal System.Windows.Controls.StackPanel m_set;
        internal System.Windows.Controls.StackPanel m_about;
        internal System.Windows.Controls.Grid ContentPanel;
        internal Microsoft.Phone.Controls.Pivot thePivot;
        internal System.Windows.Controls.TextBlock testoInstalla;
        private bool _contentLoaded;

        /// <summary>
        /// Initializes the component.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;

            // Load the XAML
            System.Windows.Application.LoadComponent(this, new System.Uri("/BettaLockScreen;component/SettingsPage.xaml", System.UriKind.Relative));

            // Associate the local variable names with XAML instances
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.m_help = ((System.Windows.Controls.StackPanel)(this.FindName("m_help")));
            this.m_set = ((System.Windows.Controls.StackPanel)(this.FindName("m_set")));
            this.m_about = ((System.Windows.Controls.StackPanel)(this.FindName("m_about")));
            this.ContentPanel = ((System.Windows.Controls.Grid)(this.FindName("ContentPanel")));
            this.thePivot = ((Microsoft.Phone.Controls.Pivot)(this.FindName("thePivot")));
            this.testoInstalla = ((System.Windows.Controls.TextBlock)(this.FindName("testoInstalla")));
        }
    }
}
