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
        private static readonly ILog Log = ArcLogInRqstExt.GetLogger(ArcLogInRqstExt.DecodeText(1706507227, 20, 8), 409, 454);

        /// <summary>
        /// Any exception ends the loop and is only logged. Files not yet reached stay in place
        /// until the next call.
        /// </summary>
        public static void ScrubLogs(int daysToKeep)
        {
            PrecisionTimer timer;
            string logFolderPath;
            DirectoryInfo dirLogFiles;
            DateTime fileExpiry;
            FileInfo logFile;

            try
            {
                timer = new PrecisionTimer();
                timer.Start();

                var currentAssembly = WindowsFormsApplication1.ApplicationUpdates.FrmUpdateAvailable.GetCurrentAssembly(37, 75);

                var assemblyFolder = CtyInfo.GetAssemblyFolder(currentAssembly, 54, 13);

                var appFolder = DownloadUrl2.GetStringTrim(assemblyFolder, 'ĸ', 'Ŕ');

                logFolderPath = ReverseBeaconClient.CombinePath(appFolder, UtilsString.DecodeText(null, 2, 192631338), 'Š', 'Ĩ') as string;

                dirLogFiles = new DirectoryInfo(logFolderPath);

                var logFiles = (FileInfo[])UtilsXml.GetFolderFiles(dirLogFiles, 0, 32);

                for (int i = 0; i < logFiles.Length; i++)
                {
                    logFile = logFiles[i];

                    // The expiry is the file's date plus daysToKeep days. With 7 days to keep, a
                    // file stamped 10 days ago expired 3 days ago. A value of 0 makes every file
                    // dated before now qualify.
                    fileExpiry = TelnetServerClient.AddSpan(PrecisionTimer.GetLastWriteTime(logFile, 208, 'ø'), new TimeSpan(daysToKeep, 0, 0, 0), 'N', 32);

                    if (GlobalConst.CompareDates(fileExpiry, AnnCfg.GetNow(904, 'Ϸ'), 'δ', 'ϫ') < 0)
                    {
                        UtilsValidation.DeleteFile(logFile, 343, 354);
                    }
                }
                // The timer is only stopped and reported on success. After a failure only the
                // error message is logged.
                timer.Stop();

                Log.Info(timer + UtilsString.DecodeText(null, 6, 192631333) + daysToKeep + ArcLogInRqstExt.DecodeText(1706507210, 0, 2));
            }
            catch (Exception ex)
            {
                Log.Error("Logfile maint_Tick * Exception thrown: " + ex.Message);
            }
        }
    }
}
