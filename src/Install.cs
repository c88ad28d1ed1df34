/*
 * Unpacks the bundled archive bin/notopen.zip into the folder chosen on Page3, using a password
 * cut from the settings, then reports the outcome on Page4 and plays a sound whether it worked or
 * not.
 */
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Ionic.Zip;
using System.Media;

namespace VBI
{
    static class Install
    {
        public static string outputPath;

        public async static void Extract()
        {
            Page4 page4 = MainWindow.pages["page4"] as Page4;

            try
            {
                // Extraction runs on a worker thread and the await resumes on the UI thread, so
                // Complete and Error can touch controls, and any exception thrown inside lands in
                // the catch.
                await Task.Factory.StartNew(() =>
                {
                    string zipPath = Path.Combine(MainWindow.curPath, "bin", "notopen.zip");
                    // Five characters starting at index 3; VBPass must be at least eight
                    // characters long or Substring throws.
                    string pass = Setting.VBPass.Substring(3, 5);
                    using (ZipFile zip = new ZipFile(zipPath, Encoding.GetEncoding("shift_jis")))
                    {
                        zip.Password = pass;
                        zip.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
                        zip.ExtractAll(outputPath);
                    }
                });

                page4.Complete();
            }
            catch
            {
                page4.Error();
            }
            finally
            {
                SystemSounds.Asterisk.Play();
            }
        }
    }
}
