using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ArcClientEngine.ArcObjs;
using ArcClientUi;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ArcClient.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartOpensMenusAndDxWindowAndEveryMenuEntryOpensAndExitShutsDown()
        {
            // A fresh configuration, so the Alert and Announce All toggles clicked here are not
            // carried into other tests.
            string cfg = Path.Combine(TestHost.ProgramFolder, "ClientCfg.xml");
            File.Delete(cfg);
            using (var main = TestHost.StartMain())
            {
                var menu = TestHost.Field<MenuStrip>(main.Form, "menuStrip");
                Assert.Equal(new[] { "&File", "&Windows", "F&ilters", "&Auto Scroll", "&Spots", "&Rates", "A&lerts", "&Options", "&Help" },
                    menu.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                Assert.NotNull(TestHost.Field<ToolStripComboBox>(main.Form, "ServerComboBox"));
                var panel = TestHost.Field<DockPanel>(main.Form, "Panel");
                Assert.Single(panel.Documents);
                Assert.IsType<ArcClientEngine.ArcForms.DxWindow>(panel.Documents.First());

                // Every entry but Exit and the ones that start outside programs opens its window or
                // dialog without an exception; modal ones are closed by the host's timer.
                var skip = new[] { "E&xit", "Telnet Session", "Accelerate CW Page", "Accelerate CW Help", "Advanced Features", "FAQ", "User Experience" };
                foreach (ToolStripMenuItem item in TestHost.Leaves(menu).Where(i => !skip.Contains(i.Text)))
                {
                    TestHost.ClickClosingDialogs(item);
                }
                Assert.Empty(TestHost.LoopErrors);
                Assert.True(panel.Documents.Count() > 1);

                File.Delete(cfg);
                int columns = ((ArcClientEngine.ArcForms.DxWindow)panel.Documents.First()).DataGrid.Columns.Count;
                TestHost.Leaves(menu).First(i => i.Text == "E&xit").PerformClick();
                Assert.True(main.Form.IsDisposed || !main.Form.Visible);
                Assert.True(File.Exists(cfg));
                // Exit stores the DX window's columns, one entry each, in the settings file.
                Assert.Equal(columns, ArcClientEngine.ArcCfg.ClientCfg.Load(cfg).DxGridState.Count);
            }
            File.Delete(cfg);
        }
    }
}
