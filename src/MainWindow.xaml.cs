/*
 * Main window that loads the settings, applies the color theme and the UI language, and holds the
 * page registry that the installer pages share for navigation.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using MahApps.Metro.Controls;
using System.Globalization;

namespace VBI
{
    public partial class MainWindow : MetroWindow
    {
        /// <summary>
        /// Pages stored by key, page1 to page4; each page adds the next one once and reuses it, so
        /// going back keeps its state.
        /// </summary>
        public static Dictionary<string, Page> pages;
        /// <summary>
        /// Taken once from the working directory when the type loads; every bin path in the program
        /// is built from it.
        /// </summary>
        public static string curPath = Directory.GetCurrentDirectory();

        public MainWindow()
        {
            InitializeComponent();
            pages = new Dictionary<string, Page>();

            try
            {
                Setting.Read();
            }
            catch
            {
                MessageBox.Show(
                    "設定ファイルを読み込めないため、起動できません。\nA setting file can't be read.",
                    "",
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning
                );
                // Shutdown does not end the constructor, so the return keeps it from using
                // settings that were never read.
                Application.Current.Shutdown();

                return;
            }


            ChangeTheme(Setting.Color);

            // Any other value lets the user choose the culture in the Language window.
            switch (Setting.Language)
            {
                case 0:
                    Properties.Resources.Culture = CultureInfo.GetCultureInfo("ja-JP");
                    break;

                case 1:
                    Properties.Resources.Culture = CultureInfo.GetCultureInfo("en-US");
                    Title = "UTAU Voicebank Installer";
                    break;

                case 2:
                    Properties.Resources.Culture = CultureInfo.GetCultureInfo("es-ES");
                    Title = "El UTAU sonido instalador";
                    break;

                default:
                    new Language().ShowDialog();
                    break;
            }
        }
        
        public void ChangeTheme(string themeName)
        {
            // Adds a new dictionary on each call and then points it at the MaterialDesignColors
            // primary palette named by themeName; for example, "Blue" loads
            // MaterialDesignColor.Blue.xaml.
            ResourceDictionary theme = new ResourceDictionary();
            Application.Current.Resources.MergedDictionaries.Add(theme);
            var uri = string.Format(@"pack://application:,,,/MaterialDesignColors;component/Themes/Recommended/Primary/MaterialDesignColor.{0}.xaml" , themeName);
            theme.Source = new Uri(uri);

        }
    }
}
