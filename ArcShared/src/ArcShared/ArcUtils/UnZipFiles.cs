using System.IO;
using System.IO.Compression;

namespace ArcShared.ArcUtils
{
    public static class UnZipFiles
    {
        /// <summary>
        /// Extracts every entry of the archive into the folder (created when missing), keeping the
        /// archive's sub-folders and overwriting files that are already there.
        /// </summary>
        public static void UnZip(string zipPath, string targetFolder)
        {
            Directory.CreateDirectory(targetFolder);
            using (var archive = ZipFile.OpenRead(zipPath))
            {
                foreach (var entry in archive.Entries)
                {
                    string target = Path.Combine(targetFolder, entry.FullName);
                    if (entry.Name.Length == 0)
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                }
            }
        }
    }
}
