/*
 * Shows a lock-screen page with a clock, the date and an animated fish drawing, and unlocks it on
 * a swipe. The constructor loads the XAML and fills in the time. It then starts two
 * DispatcherTimers: one refreshes the clock text every 30 seconds, and the other starts short fin
 * and tail animations every 2 seconds. A separate chain of storyboards moves the betta_0 canvas
 * back and forth: inizia_movimento slides it, MyStory_CompletedTR flips it about Y, and
 * MyStory3_CompletedTR reverses the direction fields and calls inizia_movimento again, so the loop
 * restarts itself. Navigation, back-key and unlock behaviour depend on App.isPreview.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Windows.Phone.System;
using System.ComponentModel;

using System.Globalization;


namespace BettaLockScreen
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// These fields are assigned by InitializeComponent through FindName on the loaded XAML and
        /// stay null until it runs.
        /// </summary>
        internal System.Windows.Controls.Grid LayoutRoot;
        internal System.Windows.Controls.Grid LockScreenPanel;
        internal System.Windows.Controls.Border BackgroundImage;
        internal System.Windows.Controls.Grid OverlayInformationPanel;
        internal System.Windows.Controls.Canvas betta_0;
        internal System.Windows.Shapes.Path Path;
        internal System.Windows.Shapes.Path Path_1;
        internal System.Windows.Shapes.Path Path_2;
        internal System.Windows.Shapes.Path Path_3;
        internal System.Windows.Shapes.Path Path_4;
        internal System.Windows.Shapes.Path Path_5;
        internal System.Windows.Shapes.Path Path_6;
        internal System.Windows.Shapes.Path Path_7;
        internal System.Windows.Shapes.Path Path_8;
        internal System.Windows.Shapes.Path Path_9;
        internal System.Windows.Controls.Canvas coda;
        internal System.Windows.Shapes.Path Path_10;
        internal System.Windows.Shapes.Path Path_11;
        internal System.Windows.Shapes.Path Path_12;
        internal System.Windows.Shapes.Path Path_13;
        internal System.Windows.Shapes.Path Path_14;
        internal System.Windows.Controls.StackPanel ClockPanel;
        internal System.Windows.Controls.TextBlock HourText;
        internal System.Windows.Controls.TextBlock DatePanel;
        internal System.Windows.Controls.TextBlock DatePanel2;
        internal System.Windows.Controls.TextBlock NotificationTextPanel;
        internal System.Windows.Controls.ItemsControl NotificationIconsPanel;
        private bool _contentLoaded;

        /// <summary>
        /// Attached as the RenderTransform of OverlayInformationPanel in the constructor.
        /// </summary>
        CompositeTransform transform = new CompositeTransform();
        /// <summary>
        /// Half of betta_0's horizontal travel in pixels. inizia_movimento animates X from -to to
        /// to, and MyStory3_CompletedTR negates it after each pass, so 120 gives -120→120 and then
        /// 120→-120.
        /// </summary>
        public int to = 120;
        /// <summary>
        /// Y rotation in degrees at which betta_0 rests after each flip. It toggles between 180 and
        /// 0, and each flip animates from dx+180 down to dx.
        /// </summary>
        public int dx = 180;

        /// <summary>
        /// InitializeComponent must run first, because the following lines use
        /// OverlayInformationPanel and the text blocks it looks up.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
            this.OverlayInformationPanel.RenderTransform = transform;
            // Sets the clock immediately so the text is filled before the first 30-second tick.
            aggiorna_orario();


            System.Windows.Threading.DispatcherTimer dt = new System.Windows.Threading.DispatcherTimer();
            // Every 2 seconds dt_Tick restarts the fin and tail animations, each of which finishes
            // within that interval.
            dt.Interval = new TimeSpan(0, 0, 2);
            dt.Tick += new EventHandler(dt_Tick);
            dt.Start();

            System.Windows.Threading.DispatcherTimer timeUpd = new System.Windows.Threading.DispatcherTimer();
            // A 30-second interval keeps the shown minute at most about 30 seconds late.
            timeUpd.Interval = new TimeSpan(0, 0, 30);
            timeUpd.Tick += new EventHandler(timeUpd_Tick);
            timeUpd.Start();

        // Starts the swim loop, which keeps going through Completed handlers rather than a timer.
        inizia_movimento();

     
        }

        void timeUpd_Tick(object sender, EventArgs e)
        {
         aggiorna_orario();
        }

        /// <summary>
        /// Builds a 24-hour HH:mm string by padding single digits by hand, so 9:05 becomes "09:05".
        /// It also sets the day and month names from the current culture.
        /// </summary>
        void aggiorna_orario()
        {
            String ora, minuti, orario,nomegiorno, datadioggi;

            ora = DateTime.Now.Hour.ToString();
            // int.Parse of the string just made only compares the value with 10, so "7" becomes
            // "07".
            if (int.Parse(ora) < 10)
            {
                ora = "0" + ora;
            }
            minuti = DateTime.Now.Minute.ToString();
            if (int.Parse(minuti) < 10)
            {
                minuti = "0" + minuti;
            }
            orario = ora + ":" + minuti;


            // DayOfWeek numbers Sunday as 0, which matches the order of DayNames.
            nomegiorno = DateTimeFormatInfo.CurrentInfo.DayNames[(int)DateTime.Now.DayOfWeek];
            // Month runs 1–12 while MonthNames is zero-based, hence the -1. For example, the 5th
            // of March gives "5 March" in an English culture.
            datadioggi = DateTime.Now.Day.ToString()+" "+ DateTimeFormatInfo.CurrentInfo.MonthNames[DateTime.Now.Month-1];

            DatePanel.Text = nomegiorno;
            DatePanel2.Text = datadioggi;
            HourText.Text = orario;


        }

        /// <summary>
        /// Each tick builds three new storyboards. The first rotates Path, Path_1 and Path_2 to
        /// -10°, and MyStory_Completed then brings them back to 0°. The second rotates Path_7 to
        /// Path_9 to +5° and back through MyStory2_Completed. The third tilts the coda canvas with
        /// a PlaneProjection.
        /// </summary>
        void dt_Tick(object sender, EventArgs e)
        {
            Duration duration = new Duration(TimeSpan.FromSeconds(1));
            Storyboard st = new Storyboard();
            st.Duration = duration;

            DoubleAnimation da = new DoubleAnimation();
            da.Duration = duration;
            st.Children.Add(da);

            // One new RotateTransform is shared by three paths so a single animation turns them
            // together. With no center set, it rotates about each path's top-left origin.
            RotateTransform rt = new RotateTransform();
            Storyboard.SetTarget(da, rt);
            Storyboard.SetTargetProperty(da, new PropertyPath("Angle"));
            // No From is set, so the animation starts from the new transform's Angle of 0.
            da.To = -10;

            this.Path.RenderTransform = rt;
            this.Path_1.RenderTransform = rt;
            this.Path_2.RenderTransform = rt;

            st.Completed += new EventHandler(MyStory_Completed);
            st.Begin();


            Storyboard st2 = new Storyboard();
            st2.Duration = duration;

            DoubleAnimation da2 = new DoubleAnimation();
            da2.Duration = duration;
            st2.Children.Add(da2);

            RotateTransform rt2 = new RotateTransform();
            Storyboard.SetTarget(da2, rt2);
            Storyboard.SetTargetProperty(da2, new PropertyPath("Angle"));
            da2.To = +5;

            this.Path_7.RenderTransform = rt2;
            this.Path_8.RenderTransform = rt2;
            this.Path_9.RenderTransform = rt2;

            st2.Completed += new EventHandler(MyStory2_Completed);
            st2.Begin();

           

            //coda
            PlaneProjection myplan = new PlaneProjection();
            // A fresh PlaneProjection replaces the previous one on every tick. CenterOfRotationY
            // of 0 puts the hinge of the X rotation at coda's top edge.
            coda.Projection = myplan;
            myplan.CenterOfRotationY = 0;
            
 
            // The storyboard lasts 1 second while the key frames run to 2 seconds, so playback
            // stops at 1 s. That point falls between the 0.75 s (7°) and 1.5 s (3°) frames, and
            // HoldEnd keeps the resulting angle until the next tick installs a new projection.
            Duration duration3 = new Duration(TimeSpan.FromSeconds(1));
            Storyboard st3 = new Storyboard();
            st3.Duration = duration3;
 
            DoubleAnimationUsingKeyFrames da3 = new DoubleAnimationUsingKeyFrames();
            da3.KeyFrames.Add(new EasingDoubleKeyFrame { KeyTime = TimeSpan.FromSeconds(0), Value = 0, EasingFunction = new QuinticEase { EasingMode = EasingMode.EaseInOut } });
            da3.KeyFrames.Add(new EasingDoubleKeyFrame { KeyTime = TimeSpan.FromSeconds(.75), Value = 7, EasingFunction = new QuinticEase { EasingMode = EasingMode.EaseInOut } });
            da3.KeyFrames.Add(new EasingDoubleKeyFrame { KeyTime = TimeSpan.FromSeconds(1.5), Value = 3, EasingFunction = new QuinticEase { EasingMode = EasingMode.EaseInOut } });
            da3.KeyFrames.Add(new EasingDoubleKeyFrame { KeyTime = TimeSpan.FromSeconds(2), Value = 0, EasingFunction = new QuinticEase { EasingMode = EasingMode.EaseInOut } });

            Storyboard.SetTarget(da3, myplan);
            Storyboard.SetTargetProperty(da3, new PropertyPath("PlaneProjection.RotationX"));
            st3.Children.Add(da3);
            st3.FillBehavior = FillBehavior.HoldEnd;
            st3.Begin();
            
        }

        /// <summary>
        /// Swings coda's X rotation from -10° to 10° over 0.5 s on a new projection. It subscribes
        /// itself to the new storyboard's Completed, so once started, each swing starts the next.
        /// </summary>
        void MyStory3_Completed(object sender, EventArgs e)
        {
            PlaneProjection myplan = new PlaneProjection();
            coda.Projection = myplan;
            myplan.CenterOfRotationY = 0;

            Duration duration3 = new Duration(TimeSpan.FromSeconds(1));
            Storyboard st3 = new Storyboard();
            st3.Duration = duration3;

            DoubleAnimationUsingKeyFrames da3 = new DoubleAnimationUsingKeyFrames();
            da3.KeyFrames.Add(new EasingDoubleKeyFrame { KeyTime = TimeSpan.FromSeconds(0), Value = -10, EasingFunction = new QuinticEase { EasingMode = EasingMode.EaseInOut } });
            da3.KeyFrames.Add(new EasingDoubleKeyFrame { KeyTime = TimeSpan.FromSeconds(.5), Value = 10, EasingFunction = new QuinticEase { EasingMode = EasingMode.EaseInOut } });

            Storyboard.SetTarget(da3, myplan);
            Storyboard.SetTargetProperty(da3, new PropertyPath("PlaneProjection.RotationX"));
            st3.Children.Add(da3);

            st3.Completed += new EventHandler(MyStory3_Completed);
            st3.Begin();

        }
        /// <summary>
        /// Returns Path, Path_1 and Path_2 from -10° to 0° over 1 second. From is explicit because
        /// the new RotateTransform starts at Angle 0, not where the first half ended.
        /// </summary>
        void MyStory_Completed(object sender, EventArgs e)
        {
            Duration duration = new Duration(TimeSpan.FromSeconds(1));
            Storyboard st = new Storyboard();
            st.Duration = duration;

            DoubleAnimation da = new DoubleAnimation();
            da.Duration = duration;
            st.Children.Add(da);

            RotateTransform rt = new RotateTransform();
            Storyboard.SetTarget(da, rt);
            Storyboard.SetTargetProperty(da, new PropertyPath("Angle"));
            da.To = 0;
            da.From = -10;

            this.Path.RenderTransform = rt;
            this.Path_1.RenderTransform = rt;
            this.Path_2.RenderTransform = rt;

            st.Begin();
        }
        /// <summary>
        /// Same return step for Path_7 to Path_9, from +5° back to 0°.
        /// </summary>
        void MyStory2_Completed(object sender, EventArgs e)
        {
            Duration duration = new Duration(TimeSpan.FromSeconds(1));
            Storyboard st = new Storyboard();
            st.Duration = duration;

            DoubleAnimation da = new DoubleAnimation();
            da.Duration = duration;
            st.Children.Add(da);

            RotateTransform rt = new RotateTransform();
            Storyboard.SetTarget(da, rt);
            Storyboard.SetTargetProperty(da, new PropertyPath("Angle"));
            da.To = 0;
            da.From = 5;

            this.Path_7.RenderTransform = rt;
            this.Path_8.RenderTransform = rt;
            this.Path_9.RenderTransform = rt;

            st.Begin();
        }

        /// <summary>
        /// Slides betta_0 horizontally over 15 seconds from -to to to. HoldEnd keeps it at the end
        /// position until the Completed handler starts the flip.
        /// </summary>
        public void inizia_movimento()
        {
            Duration duration = new Duration(TimeSpan.FromSeconds(15));
            Storyboard st = new Storyboard();
            st.Duration = duration;

            DoubleAnimation da = new DoubleAnimation();
            da.Duration = duration;
            st.Children.Add(da);

            TranslateTransform rt = new TranslateTransform();
            Storyboard.SetTarget(da, rt);
            Storyboard.SetTargetProperty(da, new PropertyPath("X"));
            da.From = (to * -1);
            da.To = to;
            // Replacing the RenderTransform with a new TranslateTransform means the start position
            // comes only from From, not from the previous transform.
            this.betta_0.RenderTransform = rt;

            st.Completed += new EventHandler(MyStory_CompletedTR);

            st.FillBehavior = FillBehavior.HoldEnd;
            st.Begin();
        }

        /// <summary>
        /// Flips betta_0 over 1 second by rotating a new PlaneProjection about Y from dx+180 to dx.
        /// With dx = 180 that is 360→180, and with dx = 0 it is 180→0. Completion chains to
        /// MyStory3_CompletedTR.
        /// </summary>
        void MyStory_CompletedTR(object sender, EventArgs e)
       {
            PlaneProjection myplan = new PlaneProjection();
            this.betta_0.Projection = myplan;


            Duration duration3 = new Duration(TimeSpan.FromSeconds(1));
            Storyboard st3 = new Storyboard();
            st3.Duration = duration3;

            DoubleAnimationUsingKeyFrames da3 = new DoubleAnimationUsingKeyFrames();
            da3.KeyFrames.Add(new EasingDoubleKeyFrame { KeyTime = TimeSpan.FromSeconds(0), Value = dx+180 , EasingFunction = new QuinticEase { EasingMode = EasingMode.EaseInOut } });
            da3.KeyFrames.Add(new EasingDoubleKeyFrame { KeyTime = TimeSpan.FromSeconds(1), Value = dx, EasingFunction = new QuinticEase { EasingMode = EasingMode.EaseInOut } });

            Storyboard.SetTarget(da3, myplan);
            Storyboard.SetTargetProperty(da3, new PropertyPath("PlaneProjection.RotationY"));
            st3.Children.Add(da3);
            st3.FillBehavior = FillBehavior.HoldEnd;
            st3.Completed += new EventHandler(MyStory3_CompletedTR);
            st3.Begin();
       }

        /// <summary>
        /// Reverses direction and resting angle before the next pass. After the first pass, to is
        /// -120 and dx is 0, so the next slide runs 120→-120 and the next flip runs 180→0.
        /// </summary>
        void MyStory3_CompletedTR(object sender, EventArgs e)
        {
            to = to * -1;
            if (dx == 180)
            {
                dx = 0;
            }
            else
            {
                dx = 180;
            }
            inizia_movimento();
        }



        /// <summary>
        /// Outside preview, navigates to SettingsPage when the screen is not locked.
        /// base.OnNavigatedTo is called only in the non-preview branch.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            App current = App.Current as App;
            if (!current.isPreview)
            {
                if (!SystemProtection.ScreenLocked)
                {
                    NavigationService.Navigate(new Uri("/SettingsPage.xaml", UriKind.Relative));
                }


                base.OnNavigatedTo(e);
            }
        }

        private void Button_click(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Loads MainPage.xaml from a different component path and looks up only three elements.
        /// Unlike the parameterless overload, it does not check _contentLoaded first.
        /// </summary>
        public void InitializeComponent(int n)
        {
            // Load the XAML
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/LockScreenTest;component/MainPage.xaml", System.UriKind.Relative));

            // Associate the local variable names with XAML instances
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.LockScreenPanel = ((System.Windows.Controls.Grid)(this.FindName("LockScreenPanel")));
            this.HourText = ((System.Windows.Controls.TextBlock)(this.FindName("HourText")));
        }
        //Drag drop manipulation
        private void OverlayInformationPanel_ManipulationDelta(object sender, ManipulationDeltaEventArgs e)
        {

        }
        private void OverlayInformationPanel_ManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
        {
            App current = App.Current as App;
            // Sums the absolute X and Y release speeds, so any nonzero speed in either axis counts
            // as a swipe. A drag that stops before release gives 0 and does nothing.
            var velocities = System.Math.Abs(e.FinalVelocities.LinearVelocity.X) + System.Math.Abs(e.FinalVelocities.LinearVelocity.Y);
            if (velocities > 0)
            {
                if (!current.isPreview)
                {
                    // Outside preview, the layout is collapsed and then the system is asked to
                    // unlock. In preview, the page simply navigates back.
                    LayoutRoot.Visibility = Visibility.Collapsed;
                    SystemProtection.RequestScreenUnlock();
                }
                else
                {
                    NavigationService.GoBack();
                }
            }
        }


        private void OverlayInformationPanel_SizeChanged(object sender, SizeChangedEventArgs e)
        {

        }
        private void OverlayInformationPanel_ManipulationStarted(object sender, ManipulationStartedEventArgs e)
        {

        }

        private void PlayPrev(object sender, RoutedEventArgs e)
        {

        }
        private void PlayPause(object sender, RoutedEventArgs e)
        {

        }
        private void PlayNext(object sender, RoutedEventArgs e)
        {

        }

        //catch backbutton
        private void PhoneApplicationPage_BackKeyPress(object sender, System.ComponentModel.CancelEventArgs e)
        {
            App current = App.Current as App;
            if (!current.isPreview)
            {
                // Outside preview, cancelling the back key keeps the hardware back button from
                // leaving the page. In preview, back navigates normally.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;
            


            // Load the XAML
            System.Windows.Application.LoadComponent(this, new System.Uri("/BettaLockScreen;component/MainPage.xaml", System.UriKind.Relative));

            // Associate the local variable names with XAML instances
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.LockScreenPanel = ((System.Windows.Controls.Grid)(this.FindName("LockScreenPanel")));
            this.BackgroundImage = ((System.Windows.Controls.Border)(this.FindName("BackgroundImage")));
            this.OverlayInformationPanel = ((System.Windows.Controls.Grid)(this.FindName("OverlayInformationPanel")));
            this.betta_0 = ((System.Windows.Controls.Canvas)(this.FindName("betta_0")));
            this.Path = ((System.Windows.Shapes.Path)(this.FindName("Path")));
            this.Path_1 = ((System.Windows.Shapes.Path)(this.FindName("Path_1")));
            this.Path_2 = ((System.Windows.Shapes.Path)(this.FindName("Path_2")));
            this.Path_3 = ((System.Windows.Shapes.Path)(this.FindName("Path_3")));
            this.Path_4 = ((System.Windows.Shapes.Path)(this.FindName("Path_4")));
            this.Path_5 = ((System.Windows.Shapes.Path)(this.FindName("Path_5")));
            this.Path_6 = ((System.Windows.Shapes.Path)(this.FindName("Path_6")));
            this.Path_7 = ((System.Windows.Shapes.Path)(this.FindName("Path_7")));
            this.Path_8 = ((System.Windows.Shapes.Path)(this.FindName("Path_8")));
            this.Path_9 = ((System.Windows.Shapes.Path)(this.FindName("Path_9")));
            this.coda = ((System.Windows.Controls.Canvas)(this.FindName("coda")));
            this.Path_10 = ((System.Windows.Shapes.Path)(this.FindName("Path_10")));
            this.Path_11 = ((System.Windows.Shapes.Path)(this.FindName("Path_11")));
            this.Path_12 = ((System.Windows.Shapes.Path)(this.FindName("Path_12")));
            this.Path_13 = ((System.Windows.Shapes.Path)(this.FindName("Path_13")));
            this.Path_14 = ((System.Windows.Shapes.Path)(this.FindName("Path_14")));
            this.ClockPanel = ((System.Windows.Controls.StackPanel)(this.FindName("ClockPanel")));
            this.HourText = ((System.Windows.Controls.TextBlock)(this.FindName("HourText")));
            this.DatePanel = ((System.Windows.Controls.TextBlock)(this.FindName("DatePanel")));
            this.DatePanel2 = ((System.Windows.Controls.TextBlock)(this.FindName("DatePanel2")));
            this.NotificationTextPanel = ((System.Windows.Controls.TextBlock)(this.FindName("NotificationTextPanel")));
            this.NotificationIconsPanel = ((System.Windows.Controls.ItemsControl)(this.FindName("NotificationIconsPanel")));
        }
    }
}
