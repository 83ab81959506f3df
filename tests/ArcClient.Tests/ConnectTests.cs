using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcForms;
using ArcInterfaces;
using Xunit;

namespace ArcClient.Tests
{
    /// <summary>
    /// The server list, connect, node lines into the caches, the four windows, dropped link.
    /// An in-test TcpListener plays the cluster node.
    /// </summary>
    public class ConnectTests
    {
        private const string Dx = "DX^14025.0^K1ABC^DL1XYZ^2026-12-14 10:01^CQ CQ^20^CW^K^MA^5^8^DL^^14^28^DB0SUE";

        [Fact]
        public void ServerDropDownShowsTheConnectsFileEntries()
        {
            // Comment lines start with a hidden prefix, here its placeholder; a line without
            // exactly three fields or with a bad port is dropped and the rest still load.
            using (var main = Start("N0CALL", "Not Connected,,0", "650258997 Old,10.0.0.1,23", " Node A , 127.0.0.1 , 20311",
                "no fields", "Bad port,127.0.0.1,x", "a,b,c,d", "Node B,localhost,7300"))
            {
                ComboBox combo = Combo(main);
                Assert.Equal(new[] { "Not Connected", "Node A", "Node B" }, combo.Items.Cast<object>().Select(combo.GetItemText).ToArray());
                var entry = main.ObjMgr.Caches.Connects.List[1];
                Assert.Equal(new object[] { "127.0.0.1", 20311 }, new object[] { entry.Url, entry.Port });
                combo.SelectedIndex = 1;
                Assert.Equal("127.0.0.1", combo.SelectedValue);
            }
        }

        [Fact]
        public void PickingANodeLogsInWithTheCallAndNotConnectedOnlyDisconnects()
        {
            using (var node = new Node(20312))
            using (var main = Start("N0CALL", "Not Connected,,0", "Node,127.0.0.1,20312"))
            {
                Combo(main).SelectedIndex = 1;
                Until(() => main.ObjMgr.Connected && main.ObjMgr.Io.ArxClients[0].Connected && node.Got("N0CALL"));
                Combo(main).SelectedIndex = 0;
                Assert.False(main.ObjMgr.Connected);
                Until(() => node.Closed == 1);
                Assert.Equal(1, node.Accepted);
                Assert.Equal("Not Connected", TestHost.Field<ToolStripComboBox>(main.Form, "ServerComboBox").Text);
            }
        }

        [Fact]
        public void PickingANodeWithoutACallWarnsAndGoesBackToTheFirstEntry()
        {
            TestHost main = null;
            using (var node = new Node(20317))
            {
                // No warning at the start: the drop-down's list is bound before the handler is live.
                var start = new ToolStripButton();
                start.Click += (s, e) => main = Start("", "Not Connected,,0", "Node,127.0.0.1,20317");
                Assert.DoesNotContain(TestHost.ClickClosingDialogs(start), f => f.Text == ArcClientStrings.CLIENT_ARC);
                using (main)
                {
                    var pick = new ToolStripButton();
                    pick.Click += (s, e) => Combo(main).SelectedIndex = 1;
                    Assert.Contains(TestHost.ClickClosingDialogs(pick), f => f.Text == ArcClientStrings.CLIENT_ARC);
                    Assert.Equal(0, Combo(main).SelectedIndex);
                    Assert.Equal("Not Connected", TestHost.Field<ToolStripComboBox>(main.Form, "ServerComboBox").Text);
                    Thread.Sleep(100);
                    Assert.Equal(0, node.Accepted);
                }
            }
        }

        [Fact]
        public void EachNodeLineBecomesASpotInItsCacheAndBadLinesAreSkipped()
        {
            using (var node = new Node(20314, Dx, "DX^fast^K1ABC^W1AW^2026-12-14 10:00", "ANN^W1AW", "XYZ^1^2^3^4",
                "ANN^W1AW^2026-12-14 10:05^QRV on 20m^W3LPL", "WX^G4ABC^2026-12-14 10:07^Sunny^GB7DXC",
                "WWV^W1AW^2026-12-14 10:09^142^8^2^No storms^W3LPL"))
            using (var main = Start("N0CALL", "Not Connected,,0", "Node,127.0.0.1,20314"))
            {
                // The refresh timer would clear ScrollNeeded before it is read here.
                TestHost.Field<System.Windows.Forms.Timer>(main.Form, "RefreshTimer").Stop();
                Combo(main).SelectedIndex = 1;
                var caches = main.ObjMgr.Caches;
                Until(() => caches.Wwv.DataSet.Tables[0].Rows.Count == 1);
                Assert.Equal(new object[] { 14025f, "K1ABC", "DL1XYZ", "CQ CQ", 20, "K", "DL", "DB0SUE" },
                    Row(caches.Dx.DataSet, "Freq", "Call", "DE", "Comment", "Band", "Cty", "DeCty", "Node"));
                Assert.Equal(new object[] { "W1AW", "QRV on 20m", "W3LPL" }, Row(caches.Ann.DataSet, "DE", "Text", "Node"));
                Assert.Equal(new object[] { "G4ABC", "Sunny", "GB7DXC" }, Row(caches.Wx.DataSet, "DE", "Text", "Node"));
                Assert.Equal(new object[] { "W1AW", "142", "8", "2", "No storms", "W3LPL" },
                    Row(caches.Wwv.DataSet, "Spotter", "SFI", "A", "K", "Forecast", "RcvrNode"));
                Assert.True(caches.Dx.ScrollNeeded && caches.Ann.ScrollNeeded && caches.Wx.ScrollNeeded);
                Assert.True(main.ObjMgr.Connected);
            }
        }

        [Fact]
        public void WindowsShowTheNodesLinesScrollToTheNewestAndTheDxCallHandlersRun()
        {
            // The stand-in node's sample file, then enough DX spots to need scrolling.
            var lines = File.ReadAllLines(Path.Combine(Environment.CurrentDirectory, "../../../../../stubs/Servers/spots.txt")).ToList();
            lines.AddRange(Enumerable.Range(1, 40).Select(i => Dx.Replace("K1ABC", "K" + i + "ABC")));
            using (var node = new Node(20315, lines.ToArray()))
            using (var main = Start("N0CALL", "Not Connected,,0", "Node,127.0.0.1,20315"))
            {
                foreach (string item in new[] { "annDefaultMenuItem", "wxDefaultMenuItem", "wwvWindowMenuItem", "dxDefaultMenuItem" })
                {
                    TestHost.Field<ToolStripMenuItem>(main.Form, item).PerformClick();
                }
                var windows = TestHost.Field<WeifenLuo.WinFormsUI.Docking.DockPanel>(main.Form, "Panel").Documents.ToList();
                DataGridView dx = ((DxWindow)windows.Last()).DataGrid;
                DataGridView[] grids = { dx, ((AnnWindow)windows[1]).DataGrid, ((WxWindow)windows[2]).DataGrid, ((WwvWindow)windows[3]).WwvGrid };
                var threads = new HashSet<int>();
                grids.ToList().ForEach(g => ((BindingSource)g.DataSource).ListChanged += (s, e) => threads.Add(Thread.CurrentThread.ManagedThreadId));
                Combo(main).SelectedIndex = 1;
                int dxCount = lines.Count(l => l.StartsWith("DX^"));
                Until(() => grids.Select(g => g.Rows.Count).SequenceEqual(new[] { dxCount, 2, 2, 2 }));
                // Auto Scroll (on by default) brings the newest row into view.
                Until(() => dx.Rows[dxCount - 1].Displayed && !dx.Rows[0].Displayed);
                Assert.Equal("Rain, 8 C", grids[2].Rows[1].Cells["Text"].Value);
                // The node link fills the caches on its own thread; the grids got their rows on theirs.
                Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, threads.ToArray());
                Assert.Empty(TestHost.LoopErrors);

                // Unchecked, the view stays put while the node sends its lines again.
                TestHost.Field<ToolStripMenuItem>(main.Form, "autoScrollDxMenuItem").PerformClick();
                Combo(main).SelectedIndex = 0;
                Combo(main).SelectedIndex = 1;
                Until(() => dx.Rows.Count == 2 * dxCount && !main.ObjMgr.Caches.Dx.ScrollNeeded);
                dx.Refresh(); // Mono marks the rows in view when it paints
                Assert.True(dx.Rows[dxCount - 1].Displayed && !dx.Rows[2 * dxCount - 1].Displayed);

                // Double-click on the spotter's call opens its lookup page, whose address is a hidden
                // string: a program named "<placeholder>DL1XYZ" in the working folder stands in for it.
                string page = Path.Combine(Environment.CurrentDirectory, "1697222220DL1XYZ");
                File.Delete(page + ".opened");
                File.WriteAllText(page, "#!/bin/sh\ntouch \"$0.opened\"\n");
                System.Diagnostics.Process.Start("chmod", "+x " + page).WaitForExit();
                Invoke(dx, "OnCellContentDoubleClick", new DataGridViewCellEventArgs(dx.Columns["DE"].Index, 0));
                Until(() => File.Exists(page + ".opened"));
            }
        }

        [Fact]
        public void ADroppedLinkTurnsConnectedFalseAndShutDownClosesTheLink()
        {
            using (var node = new Node(20316))
            {
                var main = Start("N0CALL", "Not Connected,,0", "Node,127.0.0.1,20316");
                Combo(main).SelectedIndex = 1;
                Until(() => main.ObjMgr.Connected && node.Accepted == 1);
                node.Drop();
                Until(() => !main.ObjMgr.Connected);
                Invoke(main.Form, "refreshTimer_Tick", null, EventArgs.Empty);
                Combo(main).SelectedIndex = 0;
                Combo(main).SelectedIndex = 1;
                Until(() => main.ObjMgr.Connected && node.Accepted == 2);
                main.Dispose();
                Until(() => node.Closed == 2);
                Assert.Empty(TestHost.LoopErrors);
            }
        }

        private static TestHost Start(string call, params string[] connects)
        {
            // The program reads "<program folder>" + the connects file's hidden name (a sibling path).
            File.WriteAllLines(TestHost.ProgramFolder + "1414816021", connects);
            var cfg = new ClientCfg { Call = call };
            cfg.TelnetServer.Port = 20390;
            cfg.Save(Path.Combine(TestHost.ProgramFolder, "ClientCfg.xml"));
            return TestHost.StartMain();
        }

        private static ComboBox Combo(TestHost main)
        {
            return TestHost.Field<ToolStripComboBox>(main.Form, "ServerComboBox").ComboBox;
        }

        private static object[] Row(DataSet data, params string[] columns)
        {
            DataRow row = data.Tables[0].Rows[0];
            return columns.Select(c => row[c]).ToArray();
        }

        private static void Invoke(object target, string method, params object[] args)
        {
            try
            {
                target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        private static void Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Accepts one link at a time: takes the login line, sends its lines, then records what it
        /// receives until the client closes the link or Drop closes it here.
        /// </summary>
        private sealed class Node : IDisposable
        {
            private readonly TcpListener listener;
            private System.Net.Sockets.TcpClient client;
            private readonly List<string> received = new List<string>();
            public int Accepted, Closed;

            public Node(int port, params string[] lines)
            {
                listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            client = listener.AcceptTcpClient();
                            Accepted++;
                            var reader = new StreamReader(client.GetStream());
                            var writer = new StreamWriter(client.GetStream()) { NewLine = "\r\n", AutoFlush = true };
                            string line = reader.ReadLine();
                            lines.ToList().ForEach(writer.WriteLine);
                            try
                            {
                                for (; line != null; line = reader.ReadLine())
                                {
                                    lock (received) received.Add(line);
                                }
                            }
                            catch (Exception)
                            {
                                // Drop closed the link here.
                            }
                            Closed++;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true }.Start();
            }

            public bool Got(string line)
            {
                lock (received) return received.Contains(line);
            }

            public void Drop()
            {
                client.Close();
            }

            public void Dispose()
            {
                listener.Stop();
                client?.Close();
            }
        }
    }
}
