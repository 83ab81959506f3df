using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ArcClientEngine.ArcCaches;
using ArcShared.ArcDatabase;
using ArcShared.ArcUtils;
using WindowsFormsApplication1.ApplicationUpdates;
using Xunit;

namespace ArcClient.Tests
{
    public class RatesSpotsUpdatesTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private const string UpdateUrl = "http://127.0.0.1:20803/update.xml", Newer = "99.0.0.0";
        // A zip holding readme.txt with the text 1.2.3.
        private const string ReadmeZip = "UEsDBBQAAAAAAIkTjl3i57aJBQAAAAUAAAAKAAAAcmVhZG1lLnR4dDEuMi4zUEsBAhQDFAAAAAAAiROOXeLntokFAAAABQAAAAoAAAAAAAAAAAAAAIABAAAAAHJlYWRtZS50eHRQSwUGAAAAAAEAAQA4AAAALQAAAAAA";

        [Fact]
        public void RatesMenusGraphTheSpotsCountedPerMinuteAndEachRefresherSlotClosesAMinute()
        {
            using (var main = TestHost.StartMain())
            {
                string dx = "DX^14025^K1ABC^W1AW^2026-01-01 12:00";
                foreach (string line in new[] { dx, dx, dx + new string('^', 13) + "1" })
                    main.ObjMgr.Io.ProcessLine(line);
                var rates = main.ObjMgr.Caches.Dx.DxSpotRates;
                int before = rates.DxRates.Length;
                object refresher = TestHost.Field<object>(main.ObjMgr, "spotRefresher");
                for (int min = 0; min < 10; min++)
                    Call(refresher, "RunEarlyUpdates", min);
                // (its own timer may close one more meanwhile)
                Assert.InRange(rates.DxRates.Length - before, 10, 11);
                foreach (var graph in new[] { Tuple.Create("DX Spots per Minute", 2.0), Tuple.Create("Skimmer Spots per Minute", 1.0) })
                {
                    ZedGraph.IPointList points = null;
                    TestHost.ClickClosingDialogs(Item(main, graph.Item1),
                        f => points = f.Controls.OfType<ZedGraph.ZedGraphControl>().Single().GraphPane.CurveList[0].Points);
                    Assert.Equal(graph.Item2, Enumerable.Range(0, points.Count).Sum(i => points[i].Y));
                }
            }
        }

        [Fact]
        public void SpotRatesCloseAMinuteApartForDxAndSkimmerAndKeepAnHour()
        {
            var rates = new DxSpotRates();
            foreach (bool skimmer in new[] { false, false, true })
                rates.Count(skimmer);
            rates.CloseMinute();
            rates.CloseMinute();
            Assert.Equal(new[] { 2, 0 }, rates.DxRates);
            Assert.Equal(new[] { 1, 0 }, rates.SkimmerRates);
            for (int i = 0; i < DxSpotRates.History; i++)
                rates.CloseMinute();
            Assert.Equal(new int[DxSpotRates.History], rates.DxRates);
        }

        [Fact]
        public void SpotsMenusWarnWhenNotConnectedAndSendWhatWasTypedToTheNodeRefusingAnEmptyField()
        {
            var node = new TcpListener(IPAddress.Loopback, 20801);
            node.Start();
            using (var main = TestHost.StartMain())
            {
                foreach (string text in new[] { "Spot Entry...", "Send Spot...", "Send Message..." })
                    Assert.Equal("Arc Client", Assert.Single(TestHost.ClickClosingDialogs(Item(main, text))).Text);
                main.ObjMgr.Cfg.Call = "N0CALL";
                main.ObjMgr.Io.Connect(new ArcClientConnectDat { Url = "127.0.0.1", Port = 20801 });
                using (var link = node.AcceptTcpClient())
                {
                    node.Stop();
                    link.ReceiveTimeout = 5000;
                    var reader = new StreamReader(link.GetStream(), Encoding.ASCII);
                    Assert.Equal("N0CALL", reader.ReadLine());
                    foreach (var t in new[] {
                        Tuple.Create("Spot Entry...", new[] { "14025.0", "K1ABC", "tnx" }, "Enter the frequency.", "DX 14025.0 K1ABC tnx"),
                        Tuple.Create("Send Spot...", new[] { "7010 DL1AA cq" }, "Enter the spot.", "DX 7010 DL1AA cq"),
                        Tuple.Create("Send Message...", new[] { "hello all" }, "Enter the message.", "ANNOUNCE hello all") })
                    {
                        // Send empty, then filled in.
                        var seen = new List<object>();
                        TestHost.ClickClosingDialogs(Item(main, t.Item1), f =>
                        {
                            var send = f.Controls.OfType<Button>().Single(b => b.Text == "Send");
                            send.PerformClick();
                            seen.Add(f.Controls["errorLabel"].Text);
                            seen.Add(f.DialogResult);
                            var boxes = f.Controls.OfType<TextBox>().OrderBy(b => b.TabIndex).ToList();
                            for (int i = 0; i < t.Item2.Length; i++)
                                boxes[i].Text = t.Item2[i];
                            send.PerformClick();
                            seen.Add(f.DialogResult);
                        });
                        Assert.Equal(new object[] { t.Item3, DialogResult.None, DialogResult.OK }, seen);
                        Assert.Equal(t.Item4, reader.ReadLine());
                    }
                }
            }
        }

        [Fact]
        public void NetworkStatusFillsTheTreeFromTheWebService()
        {
            // The tests' App.config points NetworkStatusUrl here.
            using (Serve(20802, "/network-status.txt", Encoding.ASCII.GetBytes("ARC-1^ARC-2,ARC-3\r\nARC-4\r\n")))
            using (var main = TestHost.StartMain())
            {
                TreeView tree = null;
                TestHost.ClickClosingDialogs(Item(main, "Network Status"), f => tree = f.Controls.OfType<TreeView>().Single());
                Assert.Equal(new[] { "ARC-1", "ARC-4" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "ARC-2", "ARC-3" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void HelpLinksStartThroughProcessStartAndTheirFailuresAreLoggedOrThrown()
        {
            using (var main = TestHost.StartMain())
            {
                // No browser or help program here, so each start fails. Accelerate CW Help has no catch:
                // its failure reaches the message loop (the WinForms error dialog).
                var logged = Logged(() => new[] { "Accelerate CW Page", "Advanced Features", "FAQ", "User Experience" }.ToList().ForEach(t => Item(main, t).PerformClick()));
                Assert.Equal(4, logged.Count(m => m.Contains("Cannot find the specified file")));
                Assert.Throws<Win32Exception>(() => Item(main, "Accelerate CW Help").PerformClick());
            }
        }

        [Fact]
        public void UpdateUnzipsANewerVersionIntoTheProgramTempFolderAndShowsAFailedDownload()
        {
            string folder = Path.Combine(TestHost.ProgramFolder, "temp", "ArcClient-" + Guid.NewGuid().ToString("N"));
            using (ServeUpdate(Newer, Path.GetFileName(folder), "/update.zip"))
            {
                Form updating = StartUpdate();
                try
                {
                    // The unzip is done once the zip it reads from is gone.
                    string unzipped = Path.Combine(folder, "readme.txt");
                    Assert.Equal("1.2.3", WaitFor(() => File.Exists(unzipped) && !File.Exists(Path.Combine(folder, "update.zip")) ? File.ReadAllText(unzipped) : null));
                }
                finally
                {
                    updating.Invoke((Action)updating.Close);
                }
            }
            // A failed download is shown on the form, and the program goes on.
            using (ServeUpdate(Newer, "ArcClient-failed", "/elsewhere.zip"))
            {
                Form updating = StartUpdate();
                try
                {
                    var status = TestHost.Field<System.Windows.Forms.Label>(updating, "lblStatus");
                    WaitFor(() => (string)updating.Invoke((Func<string>)(() => status.Text.Contains("(404)") ? status.Text : null)));
                }
                finally
                {
                    updating.Invoke((Action)updating.Close);
                }
            }
        }

        [Fact]
        public void UpdateOffersOnlyANewerVersionAndRefusesATempFolderOutsideTheProgramTemp()
        {
            string current = UtilsVersion.Version.ToString();
            Assert.Empty(UpdateNow(current, "same", false, DialogResult.OK));
            // Beta: the beta version counts, and Cancel stops there.
            var shown = UpdateNow(current, "beta", true, DialogResult.Cancel, Newer);
            Assert.Equal(Newer, ((FrmUpdateAvailable)Assert.Single(shown)).UpdateVersion);
            string outside = "outside-" + Guid.NewGuid().ToString("N");
            Assert.IsType<FrmUpdateAvailable>(Assert.Single(UpdateNow(Newer, "../" + outside, false, DialogResult.OK)));
            Assert.False(Directory.Exists(Path.Combine(TestHost.ProgramFolder, outside)));
        }

        [Fact]
        public void ScrubLogsDeletesTheLogFilesOlderThanTheDaysToKeep()
        {
            // The log folder is a hidden string: <program folder>/192631338.
            string dir = Path.Combine(TestHost.ProgramFolder, "192631338");
            Directory.CreateDirectory(dir);
            foreach (int age in new[] { 10, 2 })
            {
                File.WriteAllText(Path.Combine(dir, age + ".log"), "log");
                File.SetLastWriteTime(Path.Combine(dir, age + ".log"), DateTime.Now.AddDays(-age));
            }
            LogFileMaintenance.ScrubLogs(7);
            Assert.Equal(new[] { "2.log" }, Directory.GetFiles(dir).Select(Path.GetFileName));
            Directory.Delete(dir, true);
            Assert.Contains(Logged(() => LogFileMaintenance.ScrubLogs(7)), m => m.StartsWith("Logfile maint_Tick * Exception thrown"));
        }

        private static ToolStripMenuItem Item(TestHost main, string text)
        {
            return TestHost.Leaves(TestHost.Field<MenuStrip>(main.Form, "menuStrip")).Single(i => i.Text == text);
        }

        private static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, Any).Invoke(owner, args);
        }

        private static List<string> Logged(Action action)
        {
            var appender = new log4net.Appender.MemoryAppender();
            var logs = (log4net.Repository.Hierarchy.Hierarchy)log4net.LogManager.GetRepository(typeof(LogFileMaintenance).Assembly);
            bool configured = logs.Configured;
            logs.Root.AddAppender(appender);
            logs.Configured = true;
            try { action(); }
            finally { logs.Root.RemoveAppender(appender); logs.Configured = configured; }
            return appender.GetEvents().Select(e => e.RenderedMessage).ToList();
        }

        private static T WaitFor<T>(Func<T> probe) where T : class
        {
            for (int i = 0; i < 200; i++, Thread.Sleep(50))
            {
                T found = probe();
                if (found != null) return found;
            }
            throw new TimeoutException();
        }

        // The public call (its dialogs show on its own thread): OK on FrmUpdateAvailable, returns FrmUpdating.
        private static Form StartUpdate()
        {
            new AutoUpdater(UpdateUrl, "ArcClient").Update(false);
            Func<string, Form> open = type => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == type && f.Visible && f.IsHandleCreated);
            Form available = WaitFor(() => open("FrmUpdateAvailable"));
            available.Invoke((Action)(() => available.DialogResult = DialogResult.OK));
            return WaitFor(() => open("FrmUpdating"));
        }

        // Runs the updater's work on this thread and answers each dialog it shows; returns them.
        private static List<Form> UpdateNow(string version, string folder, bool beta, DialogResult answer, string betaVersion = null)
        {
            var seen = new List<Form>();
            using (ServeUpdate(version, folder, "/update.zip", betaVersion))
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !seen.Contains(f)).ToList())
                    {
                        seen.Add(f);
                        f.DialogResult = answer;
                    }
                };
                timer.Start();
                var updater = new AutoUpdater(UpdateUrl, "ArcClient");
                typeof(AutoUpdater).GetField("beta", Any).SetValue(updater, beta);
                Call(updater, "UpdateAppIfNeeded");
            }
            return seen;
        }

        private static HttpListener ServeUpdate(string version, string folder, string zipPath, string betaVersion = null)
        {
            SetEntryAssembly();
            string uri = "http://127.0.0.1:20803" + zipPath;
            string xml = "<update><version>" + version + "</version><uri>" + uri + "</uri><tempFolder>" + folder + "</tempFolder>"
                + (betaVersion == null ? "" : "<betaVersion>" + betaVersion + "</betaVersion><betaUri>" + uri + "</betaUri>") + "</update>";
            return Serve(20803, "/update.xml", Encoding.UTF8.GetBytes(xml), "/update.zip", Convert.FromBase64String(ReadmeZip));
        }

        // A web server on 127.0.0.1 answering each path given with its bytes, others with 404.
        private static HttpListener Serve(int port, params object[] pathsAndBodies)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var c = listener.GetContext();
                        int i = Array.IndexOf(pathsAndBodies, c.Request.Url.AbsolutePath);
                        byte[] body = i < 0 ? null : (byte[])pathsAndBodies[i + 1];
                        if (body == null) c.Response.StatusCode = 404;
                        else c.Response.OutputStream.Write(body, 0, body.Length);
                        c.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return listener;
        }

        // AutoUpdater's temp folder is beside the entry program, which a test run lacks: an empty
        // program saved in the program folder and run once becomes the entry program.
        private static void SetEntryAssembly()
        {
            if (Assembly.GetEntryAssembly() != null) return;
            var builder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("UpdateHost"), AssemblyBuilderAccess.Save, TestHost.ProgramFolder);
            var type = builder.DefineDynamicModule("UpdateHost", "UpdateHost.exe").DefineType("UpdateHost");
            var main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), new[] { typeof(string[]) });
            main.GetILGenerator().Emit(OpCodes.Ret);
            type.CreateType();
            builder.SetEntryPoint(main);
            builder.Save("UpdateHost.exe");
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(TestHost.ProgramFolder, "UpdateHost.exe"));
        }
    }
}
