/*
 * First installer page: shows the voicebank icon, name and description from the settings, then
 * moves on to the terms page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.IO;

namespace VBI
{
    public partial class Page1 : Page
    {
        public Page1()
        {
            InitializeComponent();
            string path = Path.Combine(MainWindow.curPath, "bin");
       
            try
            {
                // Falls back to noimage.png if loading icon.bmp throws.
                Icon.Source = new BitmapImage(new Uri(path + @"\icon.bmp"));
            }
            catch
            {
                Icon.Source = new BitmapImage(new Uri(path + @"\noimage.png"));
            }
            text1.Text = Setting.VBName;
            // A null VBInfo also passes this check and sets text2 to just a newline.
            if (Setting.VBInfo != "")
            {
                text2.Text = Setting.VBInfo + "\n";
            }

            // Registers itself so that Page2's Back can return here.
            if (!MainWindow.pages.ContainsKey("page1"))
            {
                MainWindow.pages.Add("page1", this);
            }
        }

        private void NextPage(object sender, RoutedEventArgs e)
        {
            if (!MainWindow.pages.ContainsKey("page2"))
            {
                MainWindow.pages.Add("page2", new Page2());
            }
            (Window.GetWindow(this) as MainWindow).MainFlame.Content = MainWindow.pages["page2"];
        }
    }
}
