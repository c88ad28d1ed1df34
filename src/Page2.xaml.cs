/*
 * Terms page: the consent checkbox is enabled only after the terms are scrolled to the end, and
 * ticking it enables Next.
 */
using System.Windows;
using System.Windows.Controls;

namespace VBI
{
    public partial class Page2 : Page
    {
        public Page2()
        {
            InitializeComponent();
            Terms.Text = Setting.Terms;
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so only true enables Next.
            if (CheckBox.IsChecked == true)
            {
                NextButton.IsEnabled = true;
            }
            else
            {
                NextButton.IsEnabled = false;
            }
        }
        private void NextPage(object sender, RoutedEventArgs e)
        {
            // Page3 is built once and reused, so a chosen folder is kept when the user goes back
            // and forth.
            if (!MainWindow.pages.ContainsKey("page3"))
            {
                MainWindow.pages.Add("page3", new Page3());
            }


            NavigationService.Navigate(MainWindow.pages["page3"]);
        }

        private void Back(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(MainWindow.pages["page1"]);
        }

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Enables the checkbox once the view reaches the bottom; nothing here disables it
            // again.
            if (sb.VerticalOffset == sb.ScrollableHeight)
            {
                CheckBox.IsEnabled = true;
            }
        }
    }
}
