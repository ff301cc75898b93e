/*
 * A rich text editor page: toolbar and menu handlers change the character formatting of the
 * current selection in Editor, run undo and redo, and save the document as RTF or plain text. The
 * navigation parameter, when it is a non-empty string, becomes the editor's starting text. Each
 * format toggle reads the selection's current effect and flips it. Color menu items carry a hex
 * string in their Tag, which ConvertHexToColor turns into a color. Saving starts from a format
 * dialog in DiskImage_Tapped, which hands off to SaveAsRtf or SaveAsTxt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using Windows.UI.Popups;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace PenCS_UWP_for_Windows_8
{
    public sealed partial class TypePage : Page
    {
        public TypePage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Writes the editor content as RTF to a file the user picks; the picker returns null on
        /// cancel, so nothing is written then.
        /// </summary>
        private async void SaveAsRtf()
        {
            FileSavePicker savePicker = new FileSavePicker();
            savePicker.SuggestedStartLocation = PickerLocationId.DocumentsLibrary;

            savePicker.FileTypeChoices.Add("Rich Text Format", new List<string>() { ".rtf" });
            savePicker.SuggestedFileName = "Document";

            StorageFile file = await savePicker.PickSaveFileAsync();
            if (file != null)
            {
                using (IRandomAccessStream stream = await file.OpenAsync(FileAccessMode.ReadWrite))
                {
                    // Truncates the file before writing so a shorter document leaves no trailing
                    // bytes from earlier content.
                    stream.Size = 0;
                    Editor.Document.SaveToStream(TextGetOptions.FormatRtf, stream);
                }
            }
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // A parameter that is not a string becomes null through the as cast, and an empty
            // string is skipped too, so the editor keeps its default content in both cases.
            if (e.Parameter != null)
            {
                string envoye = e.Parameter as string;

                if (!string.IsNullOrEmpty(envoye))
                {
                    // TextSetOptions.None loads the string as plain text, so RTF markup in it
                    // would show up literally.
                    Editor.Document.SetText(TextSetOptions.None, envoye);
                }
            }
        }

        /// <summary>
        /// Same flow as SaveAsRtf, but TextGetOptions.None writes plain text and drops all
        /// formatting.
        /// </summary>
        private async void SaveAsTxt()
        {
            FileSavePicker savePicker = new FileSavePicker();
            savePicker.SuggestedStartLocation = PickerLocationId.DocumentsLibrary;
            savePicker.FileTypeChoices.Add("Text File", new List<string>() { ".txt" });
            savePicker.SuggestedFileName = "Document";

            StorageFile file = await savePicker.PickSaveFileAsync();
            if (file != null)
            {
                using (IRandomAccessStream stream = await file.OpenAsync(FileAccessMode.ReadWrite))
                {
                    stream.Size = 0;
                    Editor.Document.SaveToStream(TextGetOptions.None, stream);
                }
            }

        }

        private async void DiskImage_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var dialog = new MessageDialog("Choose the format:", "Save as...");

            // Each lambda runs when its command is chosen; the save methods are async void, so
            // this dialog does not wait for the file to be written.
            dialog.Commands.Add(new UICommand("RTF", (cmd) => SaveAsRtf()));
            dialog.Commands.Add(new UICommand("TXT", (cmd) => SaveAsTxt()));
            dialog.Commands.Add(new UICommand("Cancel"));

            // Enter picks RTF and Escape maps to Cancel; these indexes must follow the order of
            // the Commands.Add calls.
            dialog.DefaultCommandIndex = 0;
            dialog.CancelCommandIndex = 2;

            await dialog.ShowAsync();
        }

        private void Strikethrough_Click(object sender, RoutedEventArgs e)
        {
            var format = Editor.Document.Selection.CharacterFormat;
            // Any state other than On, including a mixed state on a partly formatted selection,
            // becomes On.
            format.Strikethrough = format.Strikethrough == FormatEffect.On
                ? FormatEffect.Off
                : FormatEffect.On;

        }

        /// <summary>
        /// Expects six hex digits in RRGGBB order once '#' is removed, e.g. "#FF8000" gives r=255,
        /// g=128, b=0, with alpha fixed at 255; characters past the sixth are ignored, fewer than
        /// six make Substring throw, and non-hex digits make byte.Parse throw.
        /// </summary>
        private Windows.UI.Color ConvertHexToColor(string hex)
        {
            hex = hex.Replace("#", "");
            byte r = byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
            byte g = byte.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
            byte b = byte.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);

            return Windows.UI.Color.FromArgb(255, r, g, b);
        }

        private void Highlight_Click(object sender, RoutedEventArgs e)
        {
            // The Tag holds either "none" or a hex color; "none" clears the highlight with
            // Transparent instead of parsing.
            string hex = (sender as MenuFlyoutItem).Tag.ToString();
            if (hex == "none")
            {
                Editor.Document.Selection.CharacterFormat.BackgroundColor = Windows.UI.Colors.Transparent;
                return;
            }
            Windows.UI.Color c = ConvertHexToColor(hex);
            Editor.Document.Selection.CharacterFormat.BackgroundColor = c;
        }

        private void Underline_Click(object sender, RoutedEventArgs e)
        {
            var format = Editor.Document.Selection.CharacterFormat;
            // Any underline other than Single, including other underline styles, is replaced by
            // Single.
            format.Underline = format.Underline == UnderlineType.Single
                ? UnderlineType.None
                : UnderlineType.Single;

        }

        private void TextColor_Click(object sender, RoutedEventArgs e)
        {
            string hex = (sender as MenuFlyoutItem).Tag.ToString();
            Windows.UI.Color c = ConvertHexToColor(hex);
            Editor.Document.Selection.CharacterFormat.ForegroundColor = c;
        }

        private void Italic_Click(object sender, RoutedEventArgs e)
        {
            var format = Editor.Document.Selection.CharacterFormat;
            format.Italic = format.Italic == FormatEffect.On
                ? FormatEffect.Off
                : FormatEffect.On;

        }

        private void Bold_Click(object sender, RoutedEventArgs e)
        {
            var format = Editor.Document.Selection.CharacterFormat;
            format.Bold = format.Bold == FormatEffect.On
                ? FormatEffect.Off
                : FormatEffect.On;
        }

        private async void BackButton_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var dialog = new MessageDialog("Modifications will not be saved.", "Warning");

            // Continue navigates away without saving, so the editor content is lost.
            dialog.Commands.Add(new UICommand("Continue", cmd => this.Frame.Navigate(typeof(MainBasePenMenu1))));
            dialog.Commands.Add(new UICommand("Cancel"));

            dialog.DefaultCommandIndex = 0;
            // Escape maps to Cancel, which only closes the dialog.
            dialog.CancelCommandIndex = 1;

            await dialog.ShowAsync();
        }

        private void UndoButton_Click(object sender, RoutedEventArgs e)
        {
            // The check skips Undo when the undo history is empty.
            if (Editor.Document.CanUndo())
            {
                Editor.Document.Undo();
            }
        }

        private void RedoButton_Click(object sender, RoutedEventArgs e)
        {
            if (Editor.Document.CanRedo())
            {
                Editor.Document.Redo();
            }
        }

        private void Font_Click(object sender, RoutedEventArgs e)
        {
            var item = sender as MenuFlyoutItem;

            // The font name comes from the item's visible label, so each label must be a valid
            // font family name.
            string nouvellePolice = item.Text;

            Editor.Document.Selection.CharacterFormat.Name = nouvellePolice;

        }

        private async void Bugged_Click(object sender, RoutedEventArgs e)
        {
          string to = "developer@example.com";
          // Subject and body are escaped so spaces and line breaks survive in the mailto query
          // string.
          string subject = Uri.EscapeDataString("Bug spotted in PenCS UWP for Windows 8 BETA");
          string body = Uri.EscapeDataString("Bonjour,\n\nJ'ai trouvé un bug.");
          await Windows.System.Launcher.LaunchUriAsync(new Uri($"mailto:{to}?subject={subject}&body={body}"));
        }

        private async void Website_Click(object sender, RoutedEventArgs e)
        {
            var uri = new Uri("https://vendor-site.example/");
            await Windows.System.Launcher.LaunchUriAsync(uri);
        }

        private async void About_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new MessageDialog("PenCS UWP for Windows 8\nVersion 2.7.0 BETA\nDeveloped by MideLia\n© 2025-2026 All rights reserved", "About");

            dialog.Commands.Add(new UICommand("Close"));

            dialog.DefaultCommandIndex = 0;
            // The only command serves as both the default and the cancel action.
            dialog.CancelCommandIndex = 0;

            await dialog.ShowAsync();
        }

        private void FontSize_Click(object sender, RoutedEventArgs e)
        {
            var item = sender as MenuFlyoutItem;
            double taille;

            // The size is parsed from the item's label; a label that does not parse is ignored and
            // the size stays unchanged.
            if (double.TryParse(item.Text, out taille))
            {
                // CharacterFormat.Size is a float, hence the cast from the parsed double.
                Editor.Document.Selection.CharacterFormat.Size = (float)taille;
            }
        }
    }
}
