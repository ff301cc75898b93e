/*
 * Settings page whose buttons navigate the hosting Frame to another page, open a web address in
 * the default browser, or show a modal about dialog.
 */
using System;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Windows.System;

namespace PenCS_UWP_for_Windows_8
{
    public sealed partial class MainSettings1Menu : Page
    {
        public MainSettings1Menu()
        {
            this.InitializeComponent();
        }

        // check updates

        private void Update_Click(object sender, RoutedEventArgs e)
        {
            Frame.Navigate(typeof(Update));
        }



        // open the website in the browser

        private async void Website_Click(object sender, RoutedEventArgs e)
        {
            await Launcher.LaunchUriAsync(new Uri("https://pen-vendor.example"));
        }




        // show about pop up stating versions okay
        private async void About_Click(object sender, RoutedEventArgs e)
        {
            MessageDialog dialog = new MessageDialog("PenCS UWP for Windows 8" + "\nVersion 2.7.0 BETA" + "\nDeveloped by Example Software" + "\n© 2025-2026 All rights reserved", "About");
            dialog.Commands.Add(new UICommand("Close"));
            // The single Close command sits at index 0 and is both the default and the cancel
            // command, so Enter and Escape both dismiss the dialog.
            dialog.DefaultCommandIndex = 0;
            dialog.CancelCommandIndex = 0;
            await dialog.ShowAsync();
        }


        private void BackButton_Tapped(object sender, RoutedEventArgs e)
        {
            // This navigates forward to the base menu instead of calling GoBack, so each back
            // press adds a new entry to the Frame's back stack.
            Frame.Navigate(typeof(MainBasePenMenu1));
        }

    }
}
