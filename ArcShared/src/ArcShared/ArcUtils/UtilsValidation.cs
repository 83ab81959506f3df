using System.IO;

namespace ArcShared.ArcUtils
{
    public static class UtilsValidation
    {
        /// <summary>
        /// Deletes an expired log file; an error (file in use) reaches the caller.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static void DeleteFile(FileInfo file, int key1, int key2)
        {
            file.Delete();
        }
    }
}
