// Stand-in for WeifenLuo.WinFormsUI.Docking.DockPanel (DockPanelSuite): hosts each shown DockContent as a tabbed document.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking {
    /// <summary>
    /// Hosts each shown <see cref="DockContent"/> as a tab of a TabControl, the form borderless and docked Fill.
    /// Closing a document's form (also by a middle click on its tab or "Close" on the tab's menu) removes it.
    /// </summary>
    public class DockPanel : Control {
        private readonly TabControl tabs = new TabControl();
        private readonly ContextMenuStrip tabMenu = new ContextMenuStrip();
        private readonly List<IDockContent> documents = new List<IDockContent>();
        private DockPanelSkin skin = new DockPanelSkin();

        public DockPanel() {
            this.tabs.Dock = DockStyle.Fill;
            this.tabs.ShowToolTips = true;
            this.tabs.Visible = false;
            this.tabs.MouseUp += this.Tabs_MouseUp;
            this.tabMenu.Items.Add("Close", null, (s, e) => ((Form)this.tabs.SelectedTab.Tag).Close());
            this.Controls.Add(this.tabs);
        }

        /// <summary>The shown documents in the order they were shown (a copy, so callers may close them while looping).</summary>
        public IEnumerable<IDockContent> Documents {
            get { return this.documents.ToArray(); }
        }

        public IDockContent ActiveAutoHideContent { get; set; }

        /// <summary>The colour behind the documents, seen while none is shown.</summary>
        public Color DockBackColor {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }

        public double DockBottomPortion { get; set; }

        public double DockLeftPortion { get; set; }

        public double DockRightPortion { get; set; }

        public double DockTopPortion { get; set; }

        public DocumentStyle DocumentStyle { get; set; }

        /// <summary>The look of the panel; the tabs take the document strip's font.</summary>
        public DockPanelSkin Skin {
            get { return this.skin; }
            set {
                this.skin = value;
                if (value?.DockPaneStripSkin?.TextFont != null) {
                    this.tabs.Font = value.DockPaneStripSkin.TextFont;
                }
            }
        }

        internal void AddDocument(DockContent content) {
            if (content.DockPanel != this) {
                content.DockHandler.DockPanel = this;
                content.TopLevel = false;
                content.FormBorderStyle = FormBorderStyle.None;
                content.Dock = DockStyle.Fill;
                TabPage page = new TabPage { Tag = content };
                page.Controls.Add(content);
                this.tabs.TabPages.Add(page);
                this.documents.Add(content);
                content.TextChanged += (s, e) => this.UpdateTab(content);
                content.FormClosed += (s, e) => this.RemoveDocument(content);
                this.UpdateTab(content);
                this.tabs.Visible = true;
                content.Show();
            }
            this.tabs.SelectedTab = this.PageOf(content);
        }

        internal void UpdateTab(Form content) {
            TabPage page = this.PageOf(content);
            if (page != null) {
                page.Text = ((IDockContent)content).DockHandler.TabText;
                page.ToolTipText = ((IDockContent)content).DockHandler.ToolTipText ?? string.Empty;
            }
        }

        private void RemoveDocument(DockContent content) {
            this.documents.Remove(content);
            content.DockHandler.DockPanel = null;
            TabPage page = this.PageOf(content);
            if (page != null) {
                page.Controls.Remove(content);
                this.tabs.TabPages.Remove(page);
                page.Dispose();
            }
            this.tabs.Visible = this.documents.Count > 0;
        }

        private TabPage PageOf(Form content) {
            foreach (TabPage page in this.tabs.TabPages) {
                if (page.Tag == content) {
                    return page;
                }
            }
            return null;
        }

        private void Tabs_MouseUp(object sender, MouseEventArgs e) {
            for (int i = 0; i < this.tabs.TabCount; i++) {
                if (this.tabs.GetTabRect(i).Contains(e.Location)) {
                    if (e.Button == MouseButtons.Middle) {
                        ((Form)this.tabs.TabPages[i].Tag).Close();
                    } else if (e.Button == MouseButtons.Right) {
                        this.tabs.SelectedIndex = i;
                        this.tabMenu.Show(this.tabs, e.Location);
                    }
                    return;
                }
            }
        }
    }
}
