/*
 * A fixed-size dialog shows a source URL and, on Download, fetches a country file, installs it and
 * reloads the country caches. The outcome of each attempt is written to the status label.
 */
namespace ArcClientUi.ArcForms
{
   public class FrmUpdateCty : System.Windows.Forms.Form
      {
         private App.Spots.Resources2.DownloadFormState state = new App.Spots.Resources2.DownloadFormState();

         private System.Windows.Forms.Label urlLabel;
         private System.Windows.Forms.Label statusLabel;
         private System.Windows.Forms.Button downloadButton;
         private System.Windows.Forms.Button closeButton;

         public FrmUpdateCty(string url)
         {
            // The URL must be stored before InitializeComponent runs, because the URL label's text
            // is built from it there.
            this.state.url = url;
            this.InitializeComponent();
         }

         /// <summary>
         /// Downloads the URL into the program folder's cty.dat, copies it to the country lookup's own
         /// copy and re-reads the country caches; a failed download is shown on the form and leaves the
         /// files and the caches as they were; a downloaded file that the heading cache cannot read
         /// whole is shown too.
         /// </summary>
         private void downloadButton_Click(object sender, System.EventArgs e)
         {
            string file = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "cty.dat");
            try
            {
               new ArcShared.ArcUtils.DownloadUrl2().DownloadToFile(this.state.url, file, string.Empty);
               // Passing true overwrites any existing file at the lookup's path. A copy failure is
               // reported like a download failure and also skips the cache reload.
               System.IO.File.Copy(file, ArcClientEngine.ArcCaches.CtyCache.FilePath, true);
            }
            catch (System.Exception ex)
            {
               // Returning here keeps the caches on the data they were last loaded from.
               this.statusLabel.Text = "Download failed: " + ex.Message;
               return;
            }
            var objMgr = ArcClientEngine.ArcObjs.ArcClientObjMgr.Instance;
            objMgr.Caches.CtyCache.Init();
            bool read = objMgr.Caches.CtyHdgDist.Init();
            // This runs even when the heading cache read returned false, using the configured
            // latitude and longitude.
            objMgr.Caches.CtyHdgDist.UpdateHeadingRange(objMgr.Cfg.Info.Latitude, objMgr.Cfg.Info.Longitude);
            this.statusLabel.Text = read ? "Country file updated." : "The country file could not be read whole; see the log.";
         }

         private void InitializeComponent()
         {
            this.urlLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.downloadButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.urlLabel.Location = new System.Drawing.Point(12, 12);
            this.urlLabel.Name = "urlLabel";
            this.urlLabel.Size = new System.Drawing.Size(360, 32);
            this.urlLabel.Text = "Download from: " + this.state.url;
            this.statusLabel.Location = new System.Drawing.Point(12, 48);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(360, 32);
            this.downloadButton.Location = new System.Drawing.Point(216, 88);
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.Size = new System.Drawing.Size(75, 23);
            this.downloadButton.Text = "Download";
            this.downloadButton.Click += new System.EventHandler(this.downloadButton_Click);
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(297, 88);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.Text = "Close";
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(384, 123);
            this.Controls.Add(this.urlLabel);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.downloadButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpdateCty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update Country File";
            this.ResumeLayout(false);
         }

         protected override void Dispose(bool disposing)
         {
            // Components are released only on an explicit dispose, and only when the state holds
            // any.
            if (disposing && this.state.components != null)
            {
               this.state.components.Dispose();
            }
            // Base disposal runs after the state's components are released, and runs even when
            // disposing is false or components is null.
            base.Dispose(disposing);
        }
   }
}
