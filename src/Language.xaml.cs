/*
 * Small dialog that sets the resource culture to Japanese or English; MainWindow opens it modally
 * when the saved language code is not one it knows.
 */
using MahApps.Metro.Controls;
using System.Globalization;
using System.Windows;
using System.Windows.Input;

namespace VBI
{
    public partial class Language : MetroWindow
    {
        public Language()
        {
            InitializeComponent();

            // Preselects Japanese only for a ja-JP UI culture; every other culture starts on
            // English.
            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                ComboBox.SelectedIndex = 0;
            }
            else
            {
                ComboBox.SelectedIndex = 1;
            }
            // Enter confirms the choice the same way as the button.
            KeyDown += (object sender, KeyEventArgs e) =>
            {
                if (e.Key != Key.Return)
                {
                    return;
                }
                Button_Click(sender, e);
            };
        }



        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Index 0 is Japanese and 1 is English; with no selection the culture is left
            // unchanged, but the window still closes.
            switch (ComboBox.SelectedIndex)
            {
                case 0:
                    Properties.Resources.Culture = CultureInfo.GetCultureInfo("ja-JP");
                    break;
                case 1:
                    Properties.Resources.Culture = CultureInfo.GetCultureInfo("en-US");
                    break;
            }
            Close();
        }

    }
}
