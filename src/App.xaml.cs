/*
 * Starts the app: on launch it makes sure the window holds a Frame, shows the main menu in that
 * frame when nothing is loaded yet, and then activates the window.
 */
using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace PenCS_UWP_for_Windows_8
{
    sealed partial class App : Application
    {
        public App()
        {
            this.InitializeComponent();
        }

        // open the main menu in the window

        protected override void OnLaunched(LaunchActivatedEventArgs e)
        {
            Frame rootFrame = Window.Current.Content as Frame;

            if (rootFrame == null)
            {
                rootFrame = new Frame();
                Window.Current.Content = rootFrame;
            }

            // The check means a repeated launch keeps whatever page the frame already shows.
            if (rootFrame.Content == null)
            {
                rootFrame.Navigate(typeof(MainBasePenMenu1));
            }

            // Activation runs on every path, whether or not a page was loaded.
            Window.Current.Activate();
        }
    }
}
