/*
 * Creates one phone frame when the app starts and makes it the root visual, so every page is shown
 * inside it.
 */
using System.Windows;
using Microsoft.Phone.Controls;

namespace BettaLockScreen
{
    public class App : Application
    {
        public bool isPreview;

        public static PhoneApplicationFrame RootFrame { get; private set; }

        public App()
        {
            RootFrame = new PhoneApplicationFrame();
            RootVisual = RootFrame;
        }
    }
}
