/*
 * Main menu page that sends each button to another page through the hosting Frame: an empty
 * editor, an editor filled with a chosen text file's contents, or the settings menu. Opening a
 * file waits on the picker and then on reading the file before it navigates.
 */
using System;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace PenCS_UWP_for_Windows_8
{
    public sealed partial class MainBasePenMenu1 : Page
    {
        public MainBasePenMenu1()
        {
            this.InitializeComponent();
        }

        private void NewDocument_Click(object sender, RoutedEventArgs e)
        {
            // No navigation parameter is passed, so the editor opens without text.
            Frame.Navigate(typeof(TypePage));
        }

        // open a text file in the editor

        private async void Open_Click(object sender, RoutedEventArgs e)
        {
            FileOpenPicker openPicker = new FileOpenPicker();
            openPicker.SuggestedStartLocation = PickerLocationId.DocumentsLibrary;
            // TypePage loads its parameter as plain text, so only .txt files are offered.
            openPicker.FileTypeFilter.Add(".txt");

            StorageFile file = await openPicker.PickSingleFileAsync();
            // A null file means the picker was cancelled, and the page stays on the menu.
            if (file != null)
            {
                string text = await FileIO.ReadTextAsync(file);
                // The file's full contents go to the editor as a string, not the StorageFile
                // itself.
                Frame.Navigate(typeof(TypePage), text);
            }
        }

        private void Settings_Click(object sender, RoutedEventArgs e)
        {
            Frame.Navigate(typeof(MainSettings1Menu));
        }
    }
}
