/*
 * Checks on a background thread whether a remote config file lists a newer version than the
 * running one and, if the user accepts, opens an updating form with a download address and a
 * working folder. Update stores the beta choice and starts the thread, which downloads the config
 * and compares versions. UpdateAppIfNeeded stores RemoteConfig only after a successful download;
 * ShowFrmUpdating and TempPath read it later on the same thread. The beta flag picks beta or
 * production values at every step.
 */
using System;
using System.IO; //DirectoryInfo
using System.Threading; //Thread
using System.Xml.Linq; // LINQ to XML
using System.Xml; //XMLTextWriter
using System.Diagnostics;//Process
using System.Windows.Forms;//Application
using System.Reflection;

namespace WindowsFormsApplication1.ApplicationUpdates
{
    public sealed class AutoUpdater
    {
        private String saveAs;
        private String temp;
        /// <summary>
        /// Set by Update before the thread starts, and read by every later step.
        /// </summary>
        private bool beta;

        private String AppName { get; set; }

        private String Url { get; set; }

        private String RemoteVersion { get; set; }

        private String SaveAs
        {
            get { return saveAs; }
            set { saveAs = value; }
        }

        private bool IsBeta { get; set; }

        private String Temp
        {
            get { return temp; }
            set { temp = value; }
        }

        private RemoteConfigFile RemoteConfig { get; set; }

        /// <summary>
        /// Only stores values; nothing is downloaded until Update is called.
        /// </summary>
        public AutoUpdater(String url, String appName)
        {
            this.AppName = appName;
            this.Url = url;
            this.RemoteVersion = String.Empty;
            this.SaveAs = String.Empty;
            this.IsBeta = false;
            this.Temp = String.Empty;
        }

        public void Update(bool isbeta)
        {
            this.beta = isbeta;
            // As a background thread it won't keep the process alive once the foreground threads
            // end, and the dialogs it opens run on it.
            Thread thread = new Thread(new ThreadStart(UpdateAppIfNeeded));
            thread.IsBackground = true;
            thread.Start();
        }

        private void UpdateAppIfNeeded()
        {
            var remoteConfigFile = new RemoteConfigFile();
            // A failed download ends the check silently, with no dialog.
            if (!remoteConfigFile.Download(Url, Temp)) return;

            var version = ArcShared.ArcUtils.UtilsVersion.Version;

            RemoteConfig = remoteConfigFile;

            if (beta)
            {
                // Only a strictly greater version prompts; an equal one returns.
                if (!(RemoteConfig.BetaVersion > version)) return;
                ShowUpdateAvailableDialog(RemoteConfig.BetaVersion.ToString());
            }
            else
            {
                if (!(RemoteConfig.Version > version)) return;
                ShowUpdateAvailableDialog(RemoteConfig.Version.ToString());
            }
        }

        private void ShowUpdateAvailableDialog(string version)
        {
            FrmUpdateAvailable updateAvailableFrm = new FrmUpdateAvailable();
            updateAvailableFrm.AppName = AppName;
            updateAvailableFrm.UpdateVersion = version;


            // Any result other than OK, such as closing the window, ends the update here.
            if (updateAvailableFrm.ShowDialog() == DialogResult.OK)
            {
                ShowFrmUpdating();
            }
        }

        private void ShowFrmUpdating()
        {
            var updateFrm = new FrmUpdating();

            if (beta) updateFrm.Url = RemoteConfig.BetaUri;
            else updateFrm.Url = RemoteConfig.ProductionUri;

            
                        var tempPath = TempPath();
            // Null means the configured folder resolved outside the temp base, so no updating form
            // is shown.
            if (tempPath == null) return;
            
            updateFrm.WorkPath = tempPath;
            updateFrm.FilePath = ZipFilePath(tempPath);

            updateFrm.ShowDialog();
        }
        
        private string TempPath()
        {
            // The program file's folder (a folder can't be made under the file itself), in its own
            // case: lower-cased it names another folder where case counts (Mono on Linux).
            string basePath = new FileInfo(System.Reflection.Assembly.GetEntryAssembly()
                .Location)
                .DirectoryName + Path.DirectorySeparatorChar + "temp" + Path.DirectorySeparatorChar;

            string path;
            if (beta) path = basePath + RemoteConfig.BetaTempFolder;
            else path = basePath + RemoteConfig.TempFolder;

            path = Path.GetFullPath(path);
            // GetFullPath resolves "..": with base ".../app/temp/" and a TempFolder of "../../x",
            // the path becomes ".../x", fails this check and returns null.
            if (!path.StartsWith(basePath, StringComparison.OrdinalIgnoreCase)) return null;

            // Creates any missing parent folders and does nothing if the folder already exists.
            Directory.CreateDirectory(path);

            // The trailing separator lets ZipFilePath append the file name directly.
            return path + Path.DirectorySeparatorChar;
        }

        private string ZipFilePath(string tempPath)
        {
            // For example, ".../temp/beta/" gives ".../temp/beta/update.zip".
            return tempPath + "update.zip";
        }
    }
}
