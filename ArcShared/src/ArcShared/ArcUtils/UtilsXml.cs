using System.Drawing;
using System.IO;

namespace ArcShared.ArcUtils
{
    /// <summary>
    /// Helpers for values kept in the XML settings.
    /// </summary>
    public static class UtilsXml
    {
        /// <summary>A known colour by name ("Red"), any other as "#RRGGBB".</summary>
        public static string SerializeColor(Color color)
        {
            return ColorTranslator.ToHtml(color);
        }

        /// <summary>Reads what SerializeColor wrote.</summary>
        public static Color DeserializeColor(string text)
        {
            return ColorTranslator.FromHtml(text);
        }

        /// <summary>
        /// The files of a folder (a FileInfo[]).
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static object GetFolderFiles(DirectoryInfo folder, int key1, int key2)
        {
            return folder.GetFiles();
        }
    }
}
