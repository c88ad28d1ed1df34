/*
 * Destination page: the user picks a folder or takes UTAU's default voice folder under AppData. An
 * existing voicebank folder with the same name is handled according to the Overwrite setting, and
 * the accepted path goes to Install.outputPath. Next then opens Page4 and starts the extraction.
 */
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace VBI
{
    public partial class Page3 : Page
    {
        public Page3()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

            //フォルダ参照ダイアログを開く
            CommonOpenFileDialog dlg = new CommonOpenFileDialog(Properties.Resources.p3dialog);
            dlg.IsFolderPicker = true;
            // Browsing starts at %AppData%\UTAU\voice, the same folder that DefButton_Click uses.
            dlg.DefaultDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "UTAU", "voice");

            if (dlg.ShowDialog() == CommonFileDialogResult.Ok)
            {
                // A folder named VBName inside the chosen folder means the voicebank is already
                // there.
                if (Directory.Exists(Path.Combine(dlg.FileName, Setting.VBName)))
                {
                    // With Overwrite on, the user may confirm; otherwise the choice is refused and
                    // nothing is stored.
                    if (Setting.Overwrite == true)
                    {
                        MessageBoxResult overwrite_warning = MessageBox.Show(
                           Properties.Resources.p3t2 + "\n" + Properties.Resources.p3t3 + "\n" + Properties.Resources.p3t4,
                           "",
                           MessageBoxButton.YesNo,
                           MessageBoxImage.Warning);
                        if (overwrite_warning == MessageBoxResult.No)
                        {
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(
                           Properties.Resources.p3t5 + "\n" + Properties.Resources.p3t6,
                           "",
                           MessageBoxButton.OK,
                           MessageBoxImage.Warning);
                        return;
                    }
                }
                // On failure, any earlier choice and the Next button stay as they were.
                if (!HasWriteAccessToFile(dlg.FileName))
                {
                    return;
                }
                // Path, label and Next button are set together, so Next becomes enabled only once
                // outputPath holds an accepted folder.
                Install.outputPath = dlg.FileName;
                Result.Text = dlg.FileName;
                NextButton.IsEnabled = true;
            }
        }

        /// <summary>
        /// Tests write access by creating and then deleting an empty file named VBItest in the
        /// folder. An access denial is reported to the user; any other failure returns false
        /// without a message, after removing the test file if it was left behind.
        /// </summary>
        static bool HasWriteAccessToFile(string folderPath)
        {
            string file = Path.Combine(folderPath, "VBItest");

            try
            {
                File.Create(file).Close();
                File.Delete(file);
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show(
                       Properties.Resources.p3t7,
                       "",
                       MessageBoxButton.OK,
                       MessageBoxImage.Warning);
                return false;
            }
            catch
            {
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
                return false;
            }
        }

        private void DefButton_Click(object sender, RoutedEventArgs e)
        {
            string path =
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "UTAU", "voice");

            // Same existence and Overwrite checks as Button_Click, but the default folder is
            // accepted without a write probe.
            if (Directory.Exists(Path.Combine(path, Setting.VBName)))
            {
                if (Setting.Overwrite == true)
                {
                    MessageBoxResult overwrite_warning = MessageBox.Show(
                       Properties.Resources.p3t2 + "\n" + Properties.Resources.p3t3 + "\n"  + Properties.Resources.p3t4,
                       "",
                       MessageBoxButton.YesNo,
                       MessageBoxImage.Warning);
                    if (overwrite_warning == MessageBoxResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(
                       Properties.Resources.p3t5 + "\n" + Properties.Resources.p3t6,
                       "",
                       MessageBoxButton.OK,
                       MessageBoxImage.Warning);
                    return;
                }
            }
            Install.outputPath = path;
            Result.Text = path;
            NextButton.IsEnabled = true;
        }

        private void NextPage(object sender, RoutedEventArgs e)
        {
            // Page4 must be registered before Extract runs, because Extract looks it up by key.
            if (!MainWindow.pages.ContainsKey("page4"))
            {
                MainWindow.pages.Add("page4", new Page4());
            }

            NavigationService.Navigate(MainWindow.pages["page4"]);
            // Extract is async void and returns at its first await, so navigation is not blocked
            // while the files are unpacked.
            Install.Extract();
        }

        private void Back(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(MainWindow.pages["page2"]);
        }
    }
}
