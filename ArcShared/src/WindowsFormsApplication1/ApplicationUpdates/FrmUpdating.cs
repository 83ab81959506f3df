/*
 * Downloads an archive from Url to FilePath on a background thread, unzips it into WorkPath and
 * deletes the archive. Loading the form starts that thread and a one-second timer, and each tick
 * reads the downloader's Length and Progress to update the status line, title and progress bar.
 * The thread and the UI share only the downloadComplete, cancelled and error fields. Url, FilePath
 * and WorkPath must be set before the form is shown, since Load starts the thread that reads them.
 */
namespace WindowsFormsApplication1.ApplicationUpdates {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;
	using WindowsFormsApplication1.ApplicationUpdates;
	using ArcShared.ArcCfg;
	using ArcShared.ArcUtils;
	using ArcShared.Forms;
	using ArcShared.ExtensionMethods;
	using System.Resources;
	using ArcShared.ExtensionMethods.Login;

	public class FrmUpdating : Form {
		private DownloadUrl2 downloader;
		private bool downloadComplete;
		/// <summary>
		/// Volatile because the UI thread sets it when the form closes while the download thread
		/// reads it.
		/// </summary>
		private volatile bool cancelled;
		private string error;
		private System.Windows.Forms.Timer timer;
		private IContainer components;
		private Label lblHeader;
		private Label lblUpdateNumber;
		private Label lblUpdateMandatory;
		private Label labelNumber;
		private Label labelMandatory;
		private Label lblStatus;
		private ProgressBar progressBar;
		private PictureBox pictureBox;
		private PictureBox picAppLogo;
		private Button btnCancel;
		private Microsoft.VisualBasic.PowerPacks.LineShape lineShape;
		private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer;

		public string Url {
			set;
			get;
		}

		public string FilePath {
			get;
			set;
		}

		public string WorkPath {
			get;
			set;
		}

		public string AppName {
			get;
			set;
		}

		public FrmUpdating() {
			this.InitializeComponent();
			this.downloader = new DownloadUrl2();
			this.timer = new System.Windows.Forms.Timer();
			this.timer.Interval = 1000;
			this.timer.Tick += new EventHandler(this.Timer_Tick);
			// A closed dialog is not disposed, so the timer is released when the form closes; a
			// download that is still running is then not extracted.
			this.FormClosed += (s, e) => { this.timer.Dispose(); this.cancelled = true; };
		}

		private void DownloadAndExtract() {
			// Runs on its own thread, where an exception would end the program: a failure is shown
			// in the status line instead.
			try {
				this.downloader.DownloadToFile(this.Url, this.FilePath, string.Empty);
				// This check runs only after DownloadToFile returns, so closing the form does not
				// stop a transfer in progress; it only skips extraction.
				if (this.cancelled) {
					File.Delete(this.FilePath);
					return;
				}
				UnZipFiles.UnZip(this.FilePath, this.WorkPath);
				File.Delete(this.FilePath);
				this.downloadComplete = true;
			} catch (Exception ex) {
				this.error = ex.Message;
			}
		}

		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof (FrmUpdating));
			this.lblHeader = new Label();
			this.lblUpdateNumber = new Label();
			this.lblUpdateMandatory = new Label();
			this.labelNumber = new Label();
			this.labelMandatory = new Label();
			this.progressBar = new ProgressBar();
			this.btnCancel = new Button();
			this.pictureBox = new PictureBox();
			this.picAppLogo = new PictureBox();
			this.lblStatus = new Label();
			this.lineShape = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.shapeContainer = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
			((ISupportInitialize) this.pictureBox).BeginInit();
			((ISupportInitialize) this.picAppLogo).BeginInit();
			this.SuspendLayout();
			this.lblHeader.Location = new Point(28, 31);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new Size(363, 28);
			this.lblHeader.TabIndex = 3;
			this.lblHeader.Text = "Label";
			this.lblUpdateNumber.AutoSize = true;
			this.lblUpdateNumber.Location = new Point(51, 75);
			this.lblUpdateNumber.Name = "lblUpdateNumber";
			this.lblUpdateNumber.Size = new Size(38, 13);
			this.lblUpdateNumber.TabIndex = 4;
			this.lblUpdateNumber.Text = "label4";
			this.lblUpdateMandatory.AutoSize = true;
			this.lblUpdateMandatory.Location = new Point(51, 95);
			this.lblUpdateMandatory.Name = "lblUpdateMandatory";
			this.lblUpdateMandatory.Size = new Size(33, 13);
			this.lblUpdateMandatory.TabIndex = 5;
			this.lblUpdateMandatory.Text = "label5";
			this.labelNumber.AutoSize = true;
			this.labelNumber.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
			this.labelNumber.Location = new Point(90, 76);
			this.labelNumber.Name = "labelNumber";
			this.labelNumber.Size = new Size(108, 13);
			this.labelNumber.TabIndex = 6;
			this.labelNumber.Text = "Number";
			this.labelMandatory.AutoSize = true;
			this.labelMandatory.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
			this.labelMandatory.Location = new Point(89, 95);
			this.labelMandatory.Name = "labelMandatory";
			this.labelMandatory.Size = new Size(88, 13);
			this.labelMandatory.TabIndex = 7;
			this.labelMandatory.Text = "Mandatory";
			this.progressBar.Location = new Point(31, 121);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size(409, 18);
			this.progressBar.TabIndex = 9;
			this.btnCancel.Location = new Point(359, 176);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(85, 23);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.pictureBox.Location = new Point(8, 72);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new Size(37, 39);
			this.pictureBox.TabIndex = 10;
			this.pictureBox.TabStop = false;
			this.picAppLogo.BackgroundImage = (Image) resources.GetObject("pictureBoxApp.BackgroundImage");
			this.picAppLogo.InitialImage = null;
			this.picAppLogo.Location = new Point(-2, 0);
			this.picAppLogo.Name = "picAppLogo";
			this.picAppLogo.Size = new Size(474, 64);
			this.picAppLogo.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picAppLogo.TabIndex = 2;
			this.picAppLogo.TabStop = false;
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new Point(28, 142);
			this.lblStatus.Name = "label1";
			this.lblStatus.Size = new Size(79, 13);
			this.lblStatus.TabIndex = 12;
			this.lblStatus.Text = "Update Status";
			this.lineShape.Name = "lineShape1";
			this.lineShape.X1 = -5;
			this.lineShape.X2 = 475;
			this.lineShape.Y1 = 164;
			this.lineShape.Y2 = 164;
			this.shapeContainer.Location = new Point(0, 0);
			this.shapeContainer.Margin = new Padding(0);
			this.shapeContainer.Name = "shapeContainer1";
			this.shapeContainer.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.lineShape });
			this.shapeContainer.Size = new Size(471, 204);
			this.shapeContainer.TabIndex = 13;
			this.shapeContainer.TabStop = false;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(471, 204);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.labelMandatory);
			this.Controls.Add(this.labelNumber);
			this.Controls.Add(this.lblUpdateMandatory);
			this.Controls.Add(this.lblUpdateNumber);
			this.Controls.Add(this.picAppLogo);
			this.Controls.Add(this.shapeContainer);
			this.Name = "FrmUpdating";
			this.Text = "Software Update";
			this.Load += new EventHandler(this.FrmUpdating_Load);
			((ISupportInitialize) this.pictureBox).EndInit();
			((ISupportInitialize) this.picAppLogo).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void FrmUpdating_Load(object sender, EventArgs e) {
			Thread thread = new Thread(new ThreadStart(this.DownloadAndExtract));
			thread.IsBackground = true;
			thread.Start();
			this.lblHeader.Text = "Label";
			this.progressBar.Maximum = 100;
			this.timer.Enabled = true;
			this.Cursor = Cursors.WaitCursor;
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			this.Close();
		}

		private void Timer_Tick(object sender, EventArgs e) {
			if (this.downloadComplete) {
				this.Cursor = Cursors.Default;
				this.btnCancel.Text = "button1";
			}
			// Nothing is shown until Length is known, which also keeps the percent calculation
			// from dividing by zero.
			if (this.downloader.Length > 0L) {
				// Dividing by 1,000,000 gives decimal megabytes, so 2,500,000 bytes shows as 2.50.
				double totalMb = (double) this.downloader.Length / 1000000L;
				double receivedMb = (double) this.downloader.Progress / 1000000L;
				// Integer arithmetic before the cast truncates, so 45,600,000 of 91,000,000 bytes
				// gives 50, within the bar's 0–100 range.
				double percent = (double) (this.downloader.Progress * 100L / this.downloader.Length);
				this.lblStatus.Text = "Downloaded " + receivedMb.ToString("0.00") + " MB out of " + totalMb.ToString("0.00") + " MB";
				this.Text = "Downloading update: " + percent.ToString("0") + "% complete" + this.AppName;
				this.progressBar.Value = Convert.ToInt32(percent);
			}
			// This runs after the progress update, so an error message replaces the byte count.
			if (this.error != null)
				this.lblStatus.Text = this.error;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}
	}
}
