// Stand-in for Microsoft.WindowsAPICodePack, which no registry here serves: the folder picker
// runs through Windows Forms' FolderBrowserDialog.
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        Ok,
        Cancel
    }

    public class CommonOpenFileDialog
    {
        private readonly string title;

        public CommonOpenFileDialog(string title)
        {
            this.title = title;
        }

        /// <summary>
        /// This stub ignores this flag and always shows a folder picker, unlike the Windows API
        /// Code Pack, where false makes the dialog pick files.
        /// </summary>
        public bool IsFolderPicker { get; set; }
        public string DefaultDirectory { get; set; }
        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = title;
                dialog.SelectedPath = DefaultDirectory;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return CommonFileDialogResult.Cancel;
                }
                FileName = dialog.SelectedPath;
                return CommonFileDialogResult.Ok;
            }
        }
    }
}
