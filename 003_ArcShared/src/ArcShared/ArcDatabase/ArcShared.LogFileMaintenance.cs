/*
 * Walks a directory whose path is built from the running assembly's location. Each file whose date
 * plus dbDaysToKeep days falls before now is passed to UtilsValidation.DoUpdate. The pass is timed
 * with PrecisionTimer and the result is logged. Any exception ends the pass early and is logged as
 * an error, so files not yet reached are left for the next call.
 */
namespace ArcShared.ArcDatabase
{
    using ArcShared.ArcCfg;
    using ArcShared.ArcIo.Telnet;
    using ArcShared.ArcUtils;
    using ArcShared.Constants;
    using ArcShared.DgvUtils;
    using ArcShared.ExtensionMethods.Login;
    using ArcShared.ExtensionMethods.Objects;
    using log4net;
    using System;
    using System.IO;

    public sealed class LogFileMaintenance
    {
        /// <summary>
        /// Shared by every call; it is created once, when the class is first used.
        /// </summary>
        private static readonly ILog Log = ArcLogInRqstExt.GetLogger(ArcLogInRqstExt.DecodeText(1706507227, 20, 8), 409, 454);

        public static void ScrubLogs(int dbDaysToKeep)
        {
            PrecisionTimer otCntPrtRmv;
            string downloadTxt;
            DirectoryInfo dirLogFiles;
            DateTime fileExpiry;
            FileInfo filePath;

            try
            {
                otCntPrtRmv = new PrecisionTimer();
                otCntPrtRmv.Start();

                // The directory to scan is derived in steps from the running assembly's location;
                // a failure at any step lands in the catch, and then nothing is scanned.
                var currentAssembly = WindowsFormsApplication1.ApplicationUpdates.FrmUpdateAvailable.GetCurrentAssembly(37, 75);

                var electronExeDebugFolder = CtyInfo.LocationAssembly(currentAssembly, 54, 13);

                var appFolder = DownloadUrl2.GetStringTrim(electronExeDebugFolder, 'ĸ', 'Ŕ');

                downloadTxt = ReverseBeaconClient.DownloadUrlClients(appFolder, UtilsString.DecodeText(null, 2, 192631338), 'Š', 'Ĩ') as string;

                dirLogFiles = new DirectoryInfo(downloadTxt);

                // The cast needs the helper to return a FileInfo array; any other type throws
                // InvalidCastException, which the catch below handles.
                var logFilesr2 = (FileInfo[])UtilsXml.DgvXslDataGram(dirLogFiles, 0, 32);

                for (int i = 0; i < logFilesr2.Length; i++)
                {
                    filePath = logFilesr2[i] as FileInfo;

                    // Expiry is a date taken from the file plus dbDaysToKeep whole days: with 7, a
                    // file dated 10 days ago expired 3 days ago. With 0, the file's own date is
                    // its expiry.
                    fileExpiry = TelnetServerClient.AddSpan(PrecisionTimer.StringToSpotResults(filePath, 208, 'ø'), new TimeSpan(dbDaysToKeep, 0, 0, 0), 'N', 32);

                    // A negative comparison means the expiry lies before now, so only files past
                    // their keep period are handed on.
                    if (GlobalConst.CompareDates(fileExpiry, AnnCfg.GetNow(904, 'Ϸ'), 'δ', 'ϫ') < 0)
                    {
                        UtilsValidation.DoUpdate(filePath, 343, 354);
                    }
                }
                otCntPrtRmv.Stop();

                Log.Info(otCntPrtRmv + UtilsString.DecodeText(null, 6, 192631333) + dbDaysToKeep + ArcLogInRqstExt.DecodeText(1706507210, 0, 2));
            }
            catch (Exception otx)
            {
                // An exception from any file ends the loop at that file; only its message is
                // logged, not the stack trace.
                var xMaEr = otx;
                Log.Error("Logfile maint_Tick * Exception thrown: " + xMaEr.Message);
            }
        }
    }
}
