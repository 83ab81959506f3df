/*
 * Shows a dialog with a tree view and a close button whose content is built when the form loads.
 * The constructor stores the object manager in the shared context before building the controls,
 * and the Load handler later passes it to ArcWebService after clearing the tree. The same context
 * owns the components container, which Dispose releases together with the image list created
 * inside it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using log4net;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.Filters;
using ArcClientEngine.ArcCfg.OldHighlightCode;
using ArcClientEngine.ArcObjs;

namespace ArcClientEngine.ArcForms
{
	public class DxClusterNetwork : Form
	{
		private Button closeButton;

		private TreeView treeView;

		private ImageList imageList;

		private static readonly ILog Log;

		/// <summary>
		/// Shared by the constructor, the Load handler and Dispose: it carries the object manager
		/// and the components container.
		/// </summary>
		private global::Alerts.ConnectDatExtensions.ComponentContext context = new global::Alerts.ConnectDatExtensions.ComponentContext();

		/// <summary>
		/// The components container is created in InitializeComponent, so it can be null if
		/// initialization never ran.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.context.Components != null)
			{
				this.context.Components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.context.Components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DxClusterNetwork));
			this.closeButton = new Button();
			this.treeView = new TreeView();
			this.imageList = new ImageList(this.context.Components);
			TelnetServerCfg.SuspendLayout<Control>(this, 618, 618);
			// 
			// closeButton
			// 
			SkimmerSpotRateGraph.PlaceControl<Control>(this.closeButton, new Point(122, 318), 'ů', 'Ņ');
			HighlightCfg.ApplyControlText<Control, string>(this.closeButton, HighlightCtyCfg.DecodeString(typeof(HighlightCfg.CloseButtonTextToken), 1414816252, 4), '´', '\u0099');
			global::Alerts.LayoutHelper.SetSize<Control>(this.closeButton, new Size(75, 23), 668, '˺');
			DxFilters.SetTabIndex<Control>(this.closeButton, 0, 144, 240);
			HighlightCfg.ApplyControlText<Control, string>(this.closeButton, UserInfo.DecodeString(null, 650259391, 6, null), 'ξ', 'ΐ');
			ClientCty.SetUseVisualStyleBackColor<ButtonBase>(this.closeButton, true, 'Ů', 362);
			global::Alerts.ConnectDatExtensions.AddClickHandler<Control, EventHandler>(this.closeButton, new EventHandler(this.CloseButton_Click), 108, '%');
			// 
			// treeView
			// 
			ClientCty.SetAnchor<Control>(this.treeView, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, 'ϧ', 'Ή');
			DxFilters.SetImageIndex<TreeView>(this.treeView, 1, 533, 602);
			global::Alerts.DesignerHelpers.SetImageList<ImageList, TreeView>(this.treeView, this.imageList, 578, 579);
			SkimmerSpotRateGraph.PlaceControl<Control>(this.treeView, new Point(8, 7), 'Y', 's');
			HighlightCfg.ApplyControlText<Control, string>(this.treeView, HighlightCtyCfg.DecodeString(typeof(SkimmerSpotRateGraph.TreeViewTextToken), 1414816252, 8), '\u008A', '§');
			global::Alerts.TreeViewHelpers.SetSelectedImageIndex<TreeView>(this.treeView, 1, 407, 'ǡ');
			global::Alerts.LayoutHelper.SetSize<Control>(this.treeView, new Size(302, 302), 623, 'ȉ');
			DxFilters.SetTabIndex<Control>(this.treeView, 1, 391, 487);
			// 
			// imageList
			// 
			ClientCty.SetImageStream<ImageListStreamer, ImageList>(this.imageList, (ImageListStreamer)FilterCfg.LoadResource<string, ResourceManager>(resources, global::Alerts.ConnectSettings.LookupString(7, '\u0019', 1697222371), 840, 850), 546, 544);
			this.imageList.TransparentColor = global::Alerts.ConnectDatExtensions.PickColor(1005, 945);
			HighlightArrlSectionCfg.GetImages<ImageList>(this.imageList, 'Ϡ', 971).SetKeyName(0, HighlightCtyCfg.DecodeString(typeof(CacheManager), 1414816247, 7));
			this.imageList.Images.SetKeyName(1, WxFilters.DecodeString(0, typeof(DxSpotRates), 1134377317));
			// 
			// DxClusterNetwork
			// 
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(319, 350);
			this.Controls.Add(this.treeView);
			this.Controls.Add(this.closeButton);
			this.Name = UserInfo.DecodeString(null, 650259377, 3, null);
			this.Text = WxFilters.DecodeString(6, typeof(global::Alerts.NetworkTitleToken), 1134377304);
			this.Load += new EventHandler(this.DxClusterNetwork_Load);
			this.ResumeLayout(false);
		}

		public DxClusterNetwork(ArcClientObjMgr om)
		{
			// The object manager must be set before InitializeComponent, because the form relies
			// on it once it loads.
			this.context.ObjectManager = om;
			this.InitializeComponent();
		}

		private void DxClusterNetwork_Load(object sender, EventArgs e)
		{
			try
			{
				HighlightSpotterCfg.SetCursor<Cursor, Control>(this, global::Alerts.ReportHelpers.GetWaitCursor(403, 485), 372, 'ł');
				// Clears the tree first so a repeated load does not stack a second copy of the
				// nodes.
				global::Alerts.ConnectDatExtensions.ClearNodes<TreeNodeCollection>(FilterViewer.GetTreeNodes<TreeView>(this.treeView, 'ƙ', 459), 613, 'Ț');
				HighlightCqZoneCfg.SetTreeIndent<TreeView>(this.treeView, 20, 394, 'ƫ');
				// Only constructed, not kept; any work it does happens inside its constructor.
				new ArcWebService(this.context.ObjectManager);
				this.treeView.Refresh();
				// The catch below resets the cursor too; a failure is only logged.
				this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				Log.Error(ex.Message);
				// Without this reset, a failed load would leave the wait cursor showing.
				this.Cursor = Cursors.Default;
			}
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			global::Alerts.ReportHelpers.CloseForm<Form>(this, 115, '\u000B');
		}

		static DxClusterNetwork()
		{
			global::Alerts.ConnectSettings.RegisterResourceResolver();
			// Created once for the type, so every instance of the form writes to the same logger.
			Log = DxSpotRates.GetLogger<string>(UserInfo.DecodeString(null, 650259379, 1, null), 940, 954);
		}
	}
}
