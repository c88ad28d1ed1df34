/*
 * Result page: Install.Extract calls Complete or Error on the UI thread, and each stops the
 * progress animation and shows the outcome.
 */
using System.Windows;
using System.Windows.Controls;

namespace VBI
{
    public partial class Page4 : Page
    {
        public Page4()
        {
            InitializeComponent();
        }

        public void Complete()
        {
            Result.Text = Properties.Resources.p4t2;
            // Closing is enabled only on success; Error leaves the button as it was.
            CloseButton.IsEnabled = true;
            progress.IsIndeterminate = false;

            // A blank line separates the heading text from the recommendation taken from the
            // settings.
            string sugText = "\n" + Properties.Resources.p4t3 + "\n\n";
            sugText += Setting.Recommend;
            Suggest.Text = sugText;
        }

        public void Error()
        {
            Result.Text = Properties.Resources.p4t4;
            progress.IsIndeterminate = false;
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show(Properties.Resources.p4t5, "", MessageBoxButton.OK, MessageBoxImage.Information);
            Application.Current.MainWindow.Close();
        }
    }
}
