/*
 * Static holder for the installer settings, filled by Read from a serialized object list in
 * bin/Setting.vbi and read by the windows and pages.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace VBI
{
    public static class Setting
    {
        public static string VBPass { get; set; }
        public static string VBName { get; set; }
        public static string VBInfo { get; set; }
        public static string Terms { get; set; }
        public static string Recommend { get; set; }
        public static bool Overwrite { get; set; }
        public static int Language { get; set; }
        public static string Color { get; set; }

        /// <summary>
        /// Positions 0 to 7 are fixed. Fewer items, or a wrong type at position 5 or 6, throws,
        /// while a wrong type in a string slot gives null. A missing file throws from FileStream,
        /// and MainWindow catches any of these and shuts down.
        /// </summary>
        public static void Read()
        {
            string filename = Path.Combine(MainWindow.curPath,"bin","Setting.vbi");

            XmlSerializer serializer = new XmlSerializer(typeof(List<object>));
            List<object> systemSetting;
            using (FileStream fs = new FileStream(filename, FileMode.Open))
            {
                systemSetting = serializer.Deserialize(fs) as List<object>;
            }

            VBPass = systemSetting[0] as string;
            VBName = systemSetting[1] as string;
            VBInfo = systemSetting[2] as string;
            Terms = systemSetting[3] as string;
            Recommend = systemSetting[4] as string;
            Overwrite = (bool)systemSetting[5];
            Language = (int)systemSetting[6];
            Color = systemSetting[7] as string;
        }
    }
}
