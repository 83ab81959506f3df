using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcCfg;
using ArcShared;
using ArcShared.ArcUtils;
using Xunit;

namespace ArcClient.Tests
{
    /// <summary>
    /// Settings, configuration and country data. CtyCache reads the sibling path
    /// program folder + "1697222559" (a hidden string); the tests put a copy of cty.dat there.
    /// </summary>
    public class SettingsTests
    {
        private static readonly string Folder = TestHost.ProgramFolder;
        private static readonly string CfgPath = Path.Combine(Folder, "ClientCfg.xml");
        private static readonly string CtyDat = Path.Combine(Folder, "cty.dat");
        private static readonly string CtyCachePath = Folder + "1697222559";

        public SettingsTests()
        {
            // xunit runs a shadow copy of the program: its data files are put beside it.
            string output = Path.GetDirectoryName(new Uri(typeof(TestHost).Assembly.CodeBase).LocalPath);
            Directory.CreateDirectory(Path.Combine(Folder, "DATA"));
            foreach (var file in new[] { "cty.dat", Path.Combine("DATA", "SOURCE.DX") })
            {
                if (output != Folder) File.Copy(Path.Combine(output, file), Path.Combine(Folder, file), true);
            }
        }

        [Fact]
        public void SettingsTypedAreLookedUpStoredAndReadBackAfterRestart()
        {
            using (Keep(CfgPath, CtyCachePath))
            {
                File.Delete(CfgPath);
                File.Copy(CtyDat, CtyCachePath, true);
                var bounds = new Rectangle(40, 50, 900, 600);
                using (var main = TestHost.StartMain())
                {
                    var cfg = main.ObjMgr.Cfg;
                    Assert.Equal(new[] { "", "1414816569" }, new[] { cfg.Call, cfg.Cty.Url });
                    Assert.NotEmpty(cfg.Filters.Dx.List);
                    Assert.Equal(0f, Countries(main)["G:"].Dist);
                    Settings(main, f =>
                    {
                        Control(f, "tbCallsign").Text = "DL1ABC";
                        Control(f, "tbLatitude").Text = "50.1";
                        Control(f, "tbLongitude").Text = "8.7";
                        ((CheckBox)Control(f, "cbAutoUpdateConnects")).Checked = true;
                        ((Button)Control(f, "bOk")).PerformClick();
                    });
                    Assert.Equal(new[] { "DL1ABC", "DL1ABC", "Fed. Rep. of Germany", "EU", "14", "28" },
                        new[] { cfg.Call, cfg.CallSign, cfg.Info.Cty, cfg.Info.Cont, cfg.Info.CqZone, cfg.Info.ItuZone });
                    Assert.InRange(Countries(main)["G:"].Dist, 750f, 780f);
                    main.Form.Bounds = bounds;
                    TestHost.Leaves(TestHost.Field<MenuStrip>(main.Form, "menuStrip")).First(i => i.Text == "E&xit").PerformClick();
                }
                // The user settings file is shared by every test run on this machine, so the
                // bounds are read back from the settings object that onClosing saved.
                using (var main = TestHost.StartMain())
                {
                    Assert.Equal(bounds, main.Form.Bounds);
                    var shown = new List<string>();
                    // On a comma-decimal system OK keeps the numbers that the dialog shows.
                    var culture = Thread.CurrentThread.CurrentCulture;
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    try
                    {
                        Settings(main, f =>
                        {
                            shown.AddRange(new[] { Control(f, "tbCallsign").Text, Control(f, "tbLatitude").Text,
                                Control(f, "tbLongitude").Text, ((CheckBox)Control(f, "cbAutoUpdateConnects")).Checked.ToString() });
                            ((Button)Control(f, "bOk")).PerformClick();
                            shown.Add(Control(f, "StatusLabel").Text);
                        });
                    }
                    finally
                    {
                        Thread.CurrentThread.CurrentCulture = culture;
                    }
                    Assert.Equal(new[] { "DL1ABC", "50.1", "8.7", "True", "" }, shown);
                    Assert.Equal(new[] { 50.1f, 8.7f }, new[] { main.ObjMgr.Cfg.Info.Latitude, main.ObjMgr.Cfg.Info.Longitude });
                }
            }
        }

        [Fact]
        public void SettingsRefuseBlankCallAndNonNumbersAndCloseChangesNothing()
        {
            using (Keep(CfgPath))
            using (var main = TestHost.StartMain())
            {
                var cfg = main.ObjMgr.Cfg;
                cfg.Call = "K1ABC";
                var kept = new object[] { "K1ABC", cfg.Info.Latitude, cfg.Info.Longitude };
                var messages = new List<string>();
                Settings(main, f =>
                {
                    foreach (var bad in new[] { new[] { "", "1", "2" }, new[] { "K2X", "north", "2" }, new[] { "K2X", "1", "2,5" } })
                    {
                        Control(f, "tbCallsign").Text = bad[0];
                        Control(f, "tbLatitude").Text = bad[1];
                        Control(f, "tbLongitude").Text = bad[2];
                        ((Button)Control(f, "bOk")).PerformClick();
                        messages.Add(Control(f, "StatusLabel").Text + (f.Visible ? "" : " (closed)"));
                    }
                    Control(f, "tbLongitude").Text = "2";
                    ((Button)Control(f, "bClose")).PerformClick();
                });
                Assert.Equal(new[] { "Can't leave Callsign field blank", "Can't leave Latitude blank", "Can't leave Longitude blank" }, messages);
                Assert.Equal(kept, new object[] { cfg.Call, cfg.Info.Latitude, cfg.Info.Longitude });
            }
        }

        [Fact]
        public void CtyDatHeadersPrefixesOverridesAndLongestPrefixLookup()
        {
            using (Keep(CtyCachePath))
            {
                // A header shorter than its prefix column drops that country only.
                File.WriteAllText(CtyCachePath, File.ReadAllText(CtyDat).Replace("Japan:", "Short:  01:  02:  EU:\n    SH;\nJapan:"));
                var cache = new CtyCache();
                Assert.Equal("Hawaii", cache.CtyInfoFromCall("KH6XYZ").Cty);
                Assert.Equal("United States", cache.CtyInfoFromCall("K6ABC").Cty);
                Assert.Equal("Fed. Rep. of Germany", cache.CtyInfoFromCall("dl/k1abc").Cty);
                Assert.Null(cache.CtyInfoFromCall("SH1A"));
                var ja = cache.CtyInfoFromCall("JA1XYZ");
                Assert.Equal(new object[] { "Japan", (byte)25, (byte)45, "AS", 36.40f, -138.38f, "-9.0" },
                    new object[] { ja.Cty, ja.CqZone, ja.ItuZone, ja.Continent, ja.Latitude, ja.Longitude, ja.TimeOffset });

                // Overrides go on a copy for that prefix (CtyCache.ApplyOverrides).
                var us = cache.CtyInfoFromCall("W1AW");
                var w6 = (CtyInfo)typeof(CtyCache).GetMethod("ApplyOverrides", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(cache, new object[] { "W6(3)[6]<34.05/118.25>{oc}~8.0~", us });
                Assert.Equal(new object[] { (byte)3, (byte)6, 34.05f, 118.25f, "OC", "8.0", (byte)5 },
                    new object[] { w6.CqZone, w6.ItuZone, w6.Latitude, w6.Longitude, w6.Continent, w6.TimeOffset, us.CqZone });
            }

            // The heading cache reads on past a blank line, and its group tables hold the entries
            // that UpdateHeadingRange updates.
            using (Keep(CtyDat))
            {
                string group = "Group:  01:  02:  GROUP_EXACT:  10.00:  -20.00:  0.0:".PadRight(69) + "TG:";
                File.WriteAllText(CtyDat, group + "\n    TG;\n\n" + File.ReadAllText(CtyDat));
                var headings = new CtyHdgDistCache();
                headings.UpdateHeadingRange(51.5, -0.13);
                Assert.Equal(7, TestHost.Field<TelnetServerCfg.CtyHdgDictHolder>(headings, "countries").NeedCtyCache.Count);
                Assert.InRange(headings.ExactPrefixes["TG:"].Dist, 4000f, 6000f);
            }

            // London to New York: about 5570 km, first heading about 288 degrees.
            float distance = 0, heading = 0;
            ClientCfg.CalcDistanceHeading(51.5, -0.13, 40.71, -74.0, ref distance, ref heading);
            Assert.InRange(distance, 5550f, 5590f);
            Assert.InRange(heading, 287f, 289f);
        }

        [Fact]
        public void SourceDxEntriesAreReadBetweenItsMarkersAndTheStatesFileByLine()
        {
            string sourceDx = Path.Combine(Folder, "DATA", "SOURCE.DX"), states = Folder + "1414817291";
            using (Keep(sourceDx, states))
            {
                string[] lines = File.ReadAllLines(sourceDx);
                Assert.True(new DxccCache().Init());
                var entry = new DxccCacheData(lines[1]);
                Assert.Equal(new[] { "United States", "k", "Y", "Y" }, new[] { entry.GetEntityName(), entry.GetPrefix(), entry.GetComment(), entry.GetTimeOffset() });

                // A short line outside the markers is not read; between them it fails the load.
                File.WriteAllLines(sourceDx, new[] { "short" }.Concat(lines));
                Assert.True(new DxccCache().Init());
                File.WriteAllLines(sourceDx, lines.Take(2).Concat(new[] { "short" }).Concat(lines.Skip(2)));
                Assert.False(new DxccCache().Init());
                // The failed load leaves its stream to the finalizer.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                File.WriteAllText(states, "NY\n\nCA\n");
                Assert.Equal(new[] { "NY", "CA" }, new StatesCache().loadedEntries);
            }
        }

        [Fact]
        public void ConfigWatcherChangeReReadsCountriesAtMostOnceInTwoSeconds()
        {
            string folder = Folder + "1134377128";
            Directory.CreateDirectory(folder);
            try
            {
                using (var main = TestHost.StartMain())
                {
                    var watcher = TestHost.Field<FileSystemWatcher>(TestHost.Field<object>(main.ObjMgr, "configWatcher"), "watcher");
                    Assert.Equal(folder, watcher.Path);
                    main.ObjMgr.Cfg.Info.Latitude = 50.1f;
                    main.ObjMgr.Cfg.Info.Longitude = 8.7f;
                    var before = Countries(main)["G:"];
                    // The watcher's filter ("1697221813") and the file it acts on ("650258910") are
                    // hidden strings that differ, so the change event is raised as the watcher would.
                    var changed = typeof(FileSystemWatcher).GetMethod("OnChanged", BindingFlags.Instance | BindingFlags.NonPublic);
                    var args = new FileSystemEventArgs(WatcherChangeTypes.Changed, folder, "650258910");
                    changed.Invoke(watcher, new object[] { args });
                    var after = Countries(main)["G:"];
                    Assert.NotSame(before, after);
                    Assert.InRange(after.Dist, 750f, 780f);
                    changed.Invoke(watcher, new object[] { args });
                    Assert.Same(after, Countries(main)["G:"]);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void UpdateCountryFileDownloadsFromItsUrlAndAFailureChangesNothing()
        {
            string served = File.ReadAllText(CtyDat) + "Vatican City:             15:  28:  EU:   41.90:   -12.45:    -1.0:  HV:\n    HV;\n";
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:20500/");
            listener.Start();
            byte[] body = System.Text.Encoding.ASCII.GetBytes(served);
            listener.BeginGetContext(ar =>
            {
                try
                {
                    var response = listener.EndGetContext(ar).Response;
                    response.OutputStream.Write(body, 0, body.Length);
                    response.Close();
                }
                catch (ObjectDisposedException)
                {
                    // The listener was closed before a request came.
                }
            }, null);
            using (listener)
            using (Keep(CfgPath, CtyDat, CtyCachePath))
            using (var main = TestHost.StartMain())
            {
                var status = new List<string>();
                CtyCache lookup = main.ObjMgr.Caches.CtyCache;
                Assert.Null(lookup.CtyInfoFromCall("HV1ABC"));
                main.ObjMgr.Cfg.Cty.Url = "http://127.0.0.1:20500/cty.dat";
                UpdateCty(main, status);
                Assert.Contains("http://127.0.0.1:20500/cty.dat", status[0]);
                Assert.Equal("Country file updated.", status[1]);
                Assert.Equal(served, File.ReadAllText(CtyDat));
                Assert.Equal("Vatican City", lookup.CtyInfoFromCall("HV1ABC").Cty);
                var hv = Countries(main)["HV:"];

                main.ObjMgr.Cfg.Cty.Url = "http://127.0.0.1:20501/cty.dat";
                UpdateCty(main, status);
                Assert.StartsWith("Download failed", status[3]);
                Assert.Equal(new[] { served, served }, new[] { File.ReadAllText(CtyDat), File.ReadAllText(CtyCachePath) });
                Assert.Same(hv, Countries(main)["HV:"]);
            }
        }

        [Fact]
        public void HelpAboutShowsTheCallAndTheVersion()
        {
            using (Keep(CfgPath))
            using (var main = TestHost.StartMain())
            {
                main.ObjMgr.Cfg.Call = "G4XYZ";
                var texts = new List<string>();
                TestHost.ClickClosingDialogs(Item(main, "About..."),
                    f => texts.AddRange(new[] { "callLabel", "versionLabel" }.Select(n => Control(f, n).Text)));
                Assert.Contains("G4XYZ", texts[0]);
                Assert.Contains(UtilsVersion.LongVersionAndBits, texts[1]);
            }
        }

        private static void UpdateCty(TestHost main, List<string> status)
        {
            TestHost.ClickClosingDialogs(Item(main, "Update Country File..."), f =>
            {
                status.Add(Control(f, "urlLabel").Text);
                ((Button)Control(f, "downloadButton")).PerformClick();
                status.Add(Control(f, "statusLabel").Text);
            });
        }

        private static void Settings(TestHost main, Action<Form> inspect)
        {
            Assert.Single(TestHost.ClickClosingDialogs(Item(main, "Settings..."), inspect));
        }

        private static ToolStripMenuItem Item(TestHost main, string text)
        {
            return TestHost.Leaves(TestHost.Field<MenuStrip>(main.Form, "menuStrip")).First(i => i.Text == text);
        }

        private static Control Control(Form form, string name)
        {
            return TestHost.Field<Control>(form, name);
        }

        private static Dictionary<string, CtyInfo> Countries(TestHost main)
        {
            return TestHost.Field<TelnetServerCfg.CtyHdgDictHolder>(main.ObjMgr.Caches.CtyHdgDist, "countries").NeedCtyCache;
        }

        /// <summary>
        /// Puts the files back (or removes them) as they were when disposed.
        /// </summary>
        private static IDisposable Keep(params string[] paths)
        {
            var saved = paths.ToDictionary(p => p, p => File.Exists(p) ? File.ReadAllBytes(p) : null);
            return new Restore(() =>
            {
                foreach (var kv in saved)
                {
                    if (kv.Value == null) File.Delete(kv.Key);
                    else File.WriteAllBytes(kv.Key, kv.Value);
                }
            });
        }

        private sealed class Restore : IDisposable
        {
            private readonly Action action;
            public Restore(Action action) { this.action = action; }
            public void Dispose() { action(); }
        }
    }
}
