/*
 * Page that asks the Store, each time it is shown, for pending updates to this app and its
 * optional packages, then writes the result into Status. A tap on the back button opens the
 * settings menu.
 */
using System;
using System.Collections.Generic;
using Windows.Services.Store;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Navigation;

namespace PenCS_UWP_for_Windows_8
{
    public sealed partial class Update : Page
    {
        public Update()
        {
            this.InitializeComponent();
        }

        // ask the Store whether a newer package is published

        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            IReadOnlyList<StorePackageUpdate> updates = await StoreContext.GetDefault().GetAppAndOptionalStorePackageUpdatesAsync();
            // Any entry counts as an update, whether for the app or for an optional package. An
            // empty list gives the up-to-date message.
            if (updates.Count > 0)
            {
                Status.Text = "An update is available in the Microsoft Store.";
            }
            else
            {
                Status.Text = "You have the latest version.";
            }
        }

        private void BackButton_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Navigate pushes a new settings menu page onto the frame's history instead of
            // returning to the earlier one.
            Frame.Navigate(typeof(MainSettings1Menu));
        }
    }
}
