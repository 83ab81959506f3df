using System.IO;
using System.Net;

namespace ArcShared.ArcUtils
{
    /// <summary>
    /// Downloads one URL to a file. Length and Progress may be read from another thread while the
    /// download runs (FrmUpdating's timer).
    /// </summary>
    public class DownloadUrl2
    {
        /// <summary>Size the server announced, or 0 when it gave none.</summary>
        public long Length { get; private set; }

        /// <summary>Bytes received so far.</summary>
        public long Progress { get; private set; }

        /// <summary>
        /// The bytes go to filePath + ".part" and replace filePath only when all have arrived, so a
        /// failed download leaves filePath as it was; the failure (WebException, IOException) is
        /// thrown to the caller.
        /// </summary>
        public void DownloadToFile(string url, string filePath, string userAgent)
        {
            Length = 0;
            Progress = 0;
            string partPath = filePath + ".part";
            var request = WebRequest.Create(url);
            try
            {
                using (var response = request.GetResponse())
                using (var input = response.GetResponseStream())
                using (var output = new FileStream(partPath, FileMode.Create, FileAccess.Write))
                {
                    if (response.ContentLength > 0)
                        Length = response.ContentLength;
                    var buffer = new byte[8192];
                    int read;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        Progress += read;
                    }
                }
                if (File.Exists(filePath))
                    File.Delete(filePath);
                File.Move(partPath, filePath);
            }
            finally
            {
                if (File.Exists(partPath))
                    File.Delete(partPath);
            }
        }

        /// <summary>
        /// The text of a path with surrounding blanks removed.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static string GetStringTrim(object text, char key1, char key2)
        {
            return text.ToString().Trim();
        }
    }
}
