using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using Alerts;
using ArcClientEngine.ArcObjs;
using ArcShared;
using ZedGraph;

namespace ArcClientEngine.ArcForms
{
    /// <summary>
    /// Bar graph of the DX spots received per minute, as DxSpotRates keeps them (oldest first);
    /// redrawn each minute while open. SkimmerSpotRateGraph shows the skimmer counts.
    /// </summary>
    public class DxSpotRateGraph : Form
    {
        private ConnectSettings.ViewContext context;
        private readonly bool skimmer;
        private System.Windows.Forms.Timer timer;

        public DxSpotRateGraph(ArcClientObjMgr om) : this(om, false)
        {
        }

        protected DxSpotRateGraph(ArcClientObjMgr om, bool skimmer)
        {
            this.context.ObjectManager = om;
            this.skimmer = skimmer;
            this.InitializeComponent();
            this.DrawRates();
        }

        private void InitializeComponent()
        {
            this.context.Graph = new ZedGraphControl();
            this.timer = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            this.context.Graph.Dock = DockStyle.Fill;
            this.context.Graph.Name = "graph";
            this.timer.Interval = 60000;
            this.timer.Tick += (s, e) => this.DrawRates();
            this.ClientSize = new Size(600, 400);
            this.Controls.Add(this.context.Graph);
            this.Name = this.GetType().Name;
            this.Text = this.skimmer ? "Skimmer Spots per Minute" : "DX Spots per Minute";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += (s, e) => this.timer.Start();
            this.FormClosed += (s, e) => this.timer.Dispose();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One bar per minute: x is the minute (1 = oldest kept), y the spots counted in it.
        /// </summary>
        private void DrawRates()
        {
            var rates = this.context.ObjectManager.Caches.Dx.DxSpotRates;
            var points = new PointPairList();
            foreach (int count in this.skimmer ? rates.SkimmerRates : rates.DxRates)
                points.Add(points.Count + 1, count);
            GraphPane pane = this.context.Graph.GraphPane;
            pane.CurveList.Clear();
            pane.Title.Text = this.Text;
            pane.XAxis.Title.Text = "Minute";
            pane.YAxis.Title.Text = "Spots";
            pane.AddBar(this.skimmer ? "Skimmer spots" : "DX spots", points, this.skimmer ? Color.SteelBlue : Color.SeaGreen);
            this.context.Graph.AxisChange();
            this.context.Graph.Invalidate();
        }

        [SecuritySafeCritical]
        internal static void SetLatitude(CtyInfo ctyInfo, float value, char key1, int key2)
        {
            ctyInfo.Latitude = value;
        }

        /// <summary>
        /// Ten text fields of a DxccCacheData record, named like its accessors.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        internal struct DxccTextFields
        {
            internal string Prefix;
            internal string Comment;
            internal string Notes;
            internal string Marker;
            internal string Name;
            internal string Owner;
            internal string Source;
            internal string Region;
            internal string Status;
            internal string Category;
        }
    }
}
