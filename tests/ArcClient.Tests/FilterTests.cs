using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.OldHighlightCode;
using ArcClientEngine.ArcForms;
using ArcInterfaces.Filters;
using ArcShared.DgvUtils.DgvFilter.Implementations;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace ArcClient.Tests
{
    public class FilterTests
    {
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;
        private const string DxA = "DX^14025.0^K1ABC^DL1XX^2024-01-01 12:00^cq^20^CW", DxB = "DX^7010.0^JA1ZZ^W1AW^2024-01-01 12:01^^40^CW";

        [Fact]
        public void WindowsMenuOpensSpotWindowsWithDefaultNoneAndPickedFilter()
        {
            using (var main = Start())
            {
                var f = main.ObjMgr.Cfg.Filters;
                f.Dx.DefaultFilterName = f.Ann.DefaultFilterName = f.Wx.DefaultFilterName = "Mine";
                f.Dx.DefaultFilter = "Call = 'K1ABC'";
                f.Ann.DefaultFilter = f.Wx.DefaultFilter = "DE = 'K1ABC'";
                f.Dx.List.Add(new DxFilter("Mine", f.Dx.DefaultFilter));
                f.Ann.List.Add(new AnnFilter("Mine", f.Ann.DefaultFilter));
                f.Wx.List.Add(new WxFilter("Mine", f.Wx.DefaultFilter));
                Feed(main, DxA, DxB, "ANN^K1ABC^2024-01-01 12:00^contest^N1", "ANN^W1AW^2024-01-01 12:01^hi^N1",
                    "WX^K1ABC^2024-01-01 12:00^sunny^N1", "WX^W1AW^2024-01-01 12:01^rain^N1");
                foreach (var kind in new[] { "DX Window", "Announce Window", "WX Window" })
                {
                    string col = kind == "DX Window" ? "Call" : "DE";
                    var w = Open(main, () => Item(main, kind, "Default Filter").PerformClick());
                    Assert.Equal(new[] { "K1ABC" }, Values(w, col));
                    Assert.EndsWith("Mine", w.Text);
                    Assert.Contains("K1ABC'", w.ToolTipText);
                    Assert.Equal(2, Values(Open(main, () => Item(main, kind, "No Filter").PerformClick()), col).Length);
                    w = Open(main, () => Modal(() => Item(main, kind, "Pick Filter...").PerformClick(), d =>
                    {
                        var grid = TestHost.Field<DataGridView>(d, "filterGrid");
                        Click(grid, 1, grid.Rows.Cast<DataGridViewRow>().Single(r => "Mine".Equals(r.Cells[1].Value)).Index, MouseButtons.Left);
                    }));
                    Assert.Equal(new[] { "K1ABC" }, Values(w, col));
                    // The picker's OK button closes it without a pick: no window opens.
                    Assert.Null(Open(main, () => Modal(() => Item(main, kind, "Pick Filter...").PerformClick(),
                        d => TestHost.Field<Button>(d, "filterPicOKButton").PerformClick())));
                }
            }
        }

        [Fact]
        public void CachesSayWhetherTheyCanApplyAFilterAndPickTheRowsItPasses()
        {
            using (var main = Start())
            {
                var c = main.ObjMgr.Caches;
                foreach (SpotCache cache in new SpotCache[] { c.Dx, c.Ann, c.Wx })
                {
                    // Still empty: a text that is no condition is refused all the same.
                    Assert.False(cache.IsValidFilter("1134377804"));
                    Assert.True(cache.IsValidFilter(" DE = 'K1ABC' "));
                    Assert.True(cache.IsValidFilter(""));
                    Assert.False(cache.IsValidFilter("DE = "));
                    Assert.False(cache.IsValidFilter("Nothing = 1"));
                }
                Feed(main, DxA, DxB);
                Assert.Equal(2, c.Dx.GetDataRows("").Length);
                Assert.Equal("JA1ZZ", c.Dx.GetDataRows("Band = 40 AND Mode = 'CW'").Single()["Call"]);
            }
        }

        [Fact]
        public void RightClickOnCallOpensEditorThatRefusesBadInputAndAddsFilter()
        {
            using (var main = Start())
            {
                Feed(main, DxA, DxB);
                var w = TestHost.Field<DockPanel>(main.Form, "Panel").Documents.OfType<DxWindow>().First();
                int row = Array.IndexOf(Values(w, "Call"), "K1ABC");
                Modal(() => Click(w.DataGrid, Column(w.DataGrid, "Call"), row, MouseButtons.Right), d =>
                {
                    var e = (FilterEditor)d;
                    var ok = TestHost.Field<HighlightCtyCfg.DialogControls>(e, "dialogControls").okButton;
                    var error = TestHost.Field<Label>(e, "errorLabel");
                    Assert.Equal("K1ABC", e.Filter);
                    ok.PerformClick();
                    Assert.Equal("1134377362", error.Text);
                    e.FilterName = "K1";
                    ok.PerformClick();
                    Assert.Equal("1414816508", error.Text);
                    Assert.Equal(DialogResult.None, e.DialogResult);
                    e.Filter = "Call = 'K1ABC' AND Band = 20";
                    ok.PerformClick();
                });
                var added = main.ObjMgr.Cfg.Filters.Dx.List.Last();
                Assert.Equal(new[] { "K1", "Call = 'K1ABC' AND Band = 20" }, new[] { added.Name, added.Filter });
            }
        }

        [Fact]
        public void ViewFilterMenusShowTheConfiguredFiltersOfTheirType()
        {
            using (var main = Start())
            {
                var f = main.ObjMgr.Cfg.Filters;
                f.Wx.List.Add(new WxFilter("Typed", "DE = 'K1ABC'"));
                f.Wx.DefaultFilterName = "Typed";
                foreach (var v in new[] {
                    new { Menu = "View DX Filter", Rows = f.Dx.List.Select(x => x.Name + "|" + x.Filter), Default = "" },
                    new { Menu = "View Announce Filter", Rows = f.Ann.List.Select(x => x.Name + "|" + x.Filter), Default = "" },
                    new { Menu = "View WX Filter", Rows = f.Wx.List.Select(x => x.Name + "|" + x.Filter), Default = "Typed" } })
                {
                    Modal(() => Item(main, "F&ilters", v.Menu).PerformClick(), d =>
                    {
                        var grid = TestHost.Field<DataGridView>(d, "filterGrid");
                        Assert.Equal(v.Rows, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "|" + r.Cells[2].Value));
                        Assert.Equal("Default filter: " + v.Default, TestHost.Field<Label>(d, "defaultLabel").Text);
                    });
                }
            }
        }

        [Fact]
        public void WizardStoresOnlyAFilterTheDxCacheAccepts()
        {
            using (var main = Start())
            {
                var list = main.ObjMgr.Cfg.Filters.Dx.List;
                int before = list.Count;
                Modal(() => Item(main, "F&ilters", "DX Filter Wizard...").PerformClick(), d =>
                {
                    var layout = TestHost.Field<ArcClientUi.DxFilterWizardSupport.WizardControls>(d, "layout");
                    var save = TestHost.Field<Button>(d, "buttonSave");
                    var status = TestHost.Field<Label>(d, "labelStatus");
                    var tick = typeof(Control).GetMethod("OnClick", Any);
                    // A choice adds its clause, a hidden string: its placeholder is no condition.
                    tick.Invoke(layout.ChecksMainCheck, new object[] { EventArgs.Empty });
                    layout.Tabs.SelectedIndex = 6;
                    Assert.Equal("1471851213", TestHost.Field<TextBox>(d, "textBoxFilter").Text);
                    Assert.Equal("1471850897", status.Text);
                    Assert.False(save.Enabled);
                    tick.Invoke(layout.ChecksMainCheck, new object[] { EventArgs.Empty });
                    layout.Tabs.SelectedIndex = 0;
                    layout.Tabs.SelectedIndex = 6;
                    Assert.Equal("1471850881", status.Text);
                    Assert.True(save.Enabled);
                    save.PerformClick();
                    Assert.Equal("1471850846", status.Text);
                    Assert.Equal(before, list.Count);
                    layout.FilterNameBox.Text = "Wizard";
                    save.PerformClick();
                });
                Assert.Equal(before + 1, list.Count);
                Assert.Equal(new[] { "Wizard", "" }, new[] { list.Last().Name, list.Last().Filter });
            }
        }

        [Fact]
        public void WwvWindowColumnSelectorHidesColumnsAndColumnFilterFiltersRows()
        {
            using (var main = Start())
            {
                Feed(main, "WWV^K1ABC^2024-01-01 12:00^150^5^2^quiet^N1", "WWV^W1AW^2024-01-01 12:03^120^8^3^storm^N1");
                var w = (WwvWindow)Open(main, () => Item(main, "&Windows", "WWV Window").PerformClick());
                var grid = w.WwvGrid;
                // A right click on a header lists the columns; unchecking one hides it.
                Click(grid, 0, -1, MouseButtons.Right);
                var events = (System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component).GetProperty("Events", Any).GetValue(grid);
                var selector = new[] { "CellMouseClickEvent", "ColumnHeaderMouseClickEvent" }.SelectMany(k => events[typeof(DataGridView).GetField(k, Any | BindingFlags.Static).GetValue(null)]?.GetInvocationList() ?? new Delegate[0])
                    .Select(h => h.Target).Single(t => t is ArcShared.DgvUtils.DataGridViewColumnSelector);
                var box = TestHost.Field<CheckedListBox>(selector, "_list");
                Assert.Equal(grid.Columns.Count, box.Items.Count);
                int sfi = grid.Columns["SFI"].Index;
                box.SetItemChecked(sfi, false);
                Assert.False(grid.Columns[sfi].Visible);
                box.SetItemChecked(sfi, true);
                Assert.True(grid.Columns[sfi].Visible);
                // The stock column filter's column name is hidden: no column has its placeholder.
                var manager = TestHost.Field<UserInfo.ArcClientObjMgrRef>(w, "Omr").FilterManager;
                Assert.NotNull(manager["1134377560"]);
                Assert.Null(grid.Columns["1134377560"]);
                // On a column the grid has, a left click on the header drops the filter box down.
                manager["SFI"] = new DgvTextBoxColumnFilter();
                Click(grid, sfi, -1, MouseButtons.Left);
                TestHost.Field<TextBox>(manager["SFI"], "_box").Text = "15";
                Assert.Equal("150", grid.Rows.Cast<DataGridViewRow>().Single().Cells["SFI"].Value);
                manager["SFI"].FilterText = "";
                Assert.Equal(2, grid.Rows.Count);
                // Closing the window stores its columns, one entry each, in the settings.
                int columns = grid.Columns.Count;
                w.Close();
                Assert.Equal(columns, main.ObjMgr.Cfg.WwvGridState.Count);
            }
        }

        [Fact]
        public void FreshConfigHasStockFiltersAndAPickedOneLeavesTheWindowUnfiltered()
        {
            using (var main = Start())
            {
                var f = main.ObjMgr.Cfg.Filters;
                Assert.Equal(new[] { 6, 3, 3 }, new[] { f.Dx.List.Count, f.Ann.List.Count, f.Wx.List.Count });
                Assert.Equal(new[] { "1134378278", "1134377804" }, new[] { f.Dx.List[2].Name, f.Dx.List[2].Filter });
                Assert.Equal(new[] { "", "", "" }, new[] { f.Dx.List[0].Filter, f.Ann.List[0].Filter, f.Wx.List[0].Filter });
                // Picked while the cache is empty, the placeholder is refused (logged): the window
                // shows every row the node sends.
                var w = Open(main, () => Modal(() => Item(main, "DX Window", "Pick Filter...").PerformClick(),
                    d => Click(TestHost.Field<DataGridView>(d, "filterGrid"), 1, 2, MouseButtons.Left)));
                Assert.EndsWith("1134378278", w.Text);
                Feed(main, DxA, DxB);
                Assert.Equal(2, Values(w, "Call").Length);
            }
        }

        private static TestHost Start()
        {
            File.Delete(Path.Combine(TestHost.ProgramFolder, "ClientCfg.xml"));
            return TestHost.StartMain();
        }

        private static void Feed(TestHost main, params string[] lines)
        {
            foreach (string line in lines)
                main.ObjMgr.Io.ProcessLine(line);
            Application.DoEvents();
        }

        private static ToolStripMenuItem Item(TestHost main, string parent, string text)
        {
            return TestHost.Leaves(TestHost.Field<MenuStrip>(main.Form, "menuStrip")).Single(i => i.Text == text && i.OwnerItem.Text == parent);
        }

        private static DockContent Open(TestHost main, Action open)
        {
            var panel = TestHost.Field<DockPanel>(main.Form, "Panel");
            var before = panel.Documents.ToList();
            open();
            Application.DoEvents();
            return (DockContent)panel.Documents.Except(before).SingleOrDefault();
        }

        private static string[] Values(DockContent window, string column)
        {
            var grid = TestHost.Field<DataGridView>(window, "DataGrid");
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[Column(grid, column)].Value.ToString()).ToArray();
        }

        private static int Column(DataGridView grid, string name)
        {
            return grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == name && c.Visible).Index;
        }

        // A mouse click on a cell (row -1: its header) as the grid receives it.
        private static void Click(DataGridView grid, int column, int row, MouseButtons button)
        {
            var r = grid.GetCellDisplayRectangle(column, row, false);
            var e = new MouseEventArgs(button, 1, r.X + 3, r.Y + 3, 0);
            foreach (string m in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(DataGridView).GetMethod(m, Any, null, new[] { typeof(MouseEventArgs) }, null).Invoke(grid, new object[] { e });
        }

        // The first modal dialog that open shows goes to act; it is closed after if still open.
        private static void Modal(Action open, Action<Form> act)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            Exception failure = null;
            bool seen = false;
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    var d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => !before.Contains(x) && x.Modal);
                    if (d == null || seen)
                        return;
                    seen = true;
                    try { act(d); } catch (Exception ex) { failure = ex; }
                    if (d.Visible && d.DialogResult == DialogResult.None)
                        d.Close();
                };
                timer.Start();
                open();
            }
            if (failure != null)
                throw new Exception("In the dialog: " + failure.Message, failure);
            Assert.True(seen);
        }
    }
}
