using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Alerts;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcCfg;
using ArcShared.ArcUtils;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using Xunit;

namespace ArcClient.Tests
{
    /// <summary>
    /// The multimedia dialog, Alert and Announce All, sound and e-mail alerts for the DX spots
    /// of an in-test node (a TcpListener), with an in-test SMTP server.
    /// </summary>
    public class AlertTests : IDisposable
    {
        private static readonly MemoryAppender Log = new MemoryAppender();
        private static int flush;
        private TestHost main;
        private TcpListener node;
        private StreamWriter link;

        static AlertTests()
        {
            // This machine has no sound card and Mono's SoundPlayer spins for ever on ALSA's missing
            // default device: an ALSA null device stands in for the card, as Xvfb for the display.
            string conf = Path.Combine(Path.GetTempPath(), "arc-null-asound.conf");
            File.WriteAllText(conf, "pcm.!default { type null }\n");
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", conf);
            var repo = (Hierarchy)LogManager.GetRepository();
            repo.Root.AddAppender(Log);
            repo.Configured = true;
            // Announce All plays "<program folder>1414817479" + each character + "1697221052" and
            // four more files of hidden names ('.' among them); a missing one is logged.
            string dir = TestHost.ProgramFolder + "1414817479";
            foreach (string name in "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789-".Select(c => c + "1697221052").Concat(new[] { "650259694", "1134378677", "1134378656", "1134378654" }))
                File.WriteAllBytes(dir + name, Wav());
            File.Delete(dir + ",1697221052");
        }

        public AlertTests()
        {
            Log.Clear();
        }

        [Fact]
        public void MultimediaDialogShowsBrowsesListensSavesAndCancels()
        {
            Directory.CreateDirectory(Path.Combine(TestHost.ProgramFolder, "Media"));
            File.WriteAllBytes(Path.Combine(TestHost.ProgramFolder, "Media", "alert.wav"), Wav());
            Start(new ClientCfg { Multimedia = new MultimediaCfg { MultimediaFilter = "Band = 20", AlertFile = "old.wav" } }, 0);
            var seen = new List<string>();
            var item = TestHost.Field<ToolStripMenuItem>(main.Form, "multimediaMenuItem");
            Modal(item.PerformClick, f =>
            {
                Func<string, Control> c = name => TestHost.Field<Control>(f, name);
                seen.Add(c("audioFilter_textbox").Text + "|" + c("audioFilename_textbox").Text);
                ((Button)c("browseAudio_button")).PerformClick();
                seen.Add(c("audioPath_textbox").Text);
                ((Button)c("listen_button")).PerformClick();
                seen.Add(Errors("ERROR").Length.ToString());
                c("audioPath_textbox").Text = "missing.wav";
                ((Button)c("listen_button")).PerformClick();
                seen.Add(string.Join("|", Errors("ERROR")));
                c("audioPath_textbox").Text = "alert.wav";
                ((Button)c("save_button")).PerformClick();
            }, open =>
            {
                open.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = "alert.wav";
                open.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
            Assert.Equal(new[] { "Band = 20|old.wav", "alert.wav", "0" }, seen.Take(3));
            Assert.Contains(Path.Combine("Media", "missing.wav"), seen[3].Replace('\\', '/'));
            Assert.Equal("alert.wav", main.ObjMgr.Cfg.Multimedia.AlertFile);
            Assert.Equal(TestHost.ProgramFolder + "1134378727alert.wav", Request().Name);

            Modal(item.PerformClick, f =>
            {
                TestHost.Field<TextBox>(f, "audioPath_textbox").Text = "other.wav";
                TestHost.Field<Button>(f, "cancel_button").PerformClick();
            });
            Assert.Equal("alert.wav", main.ObjMgr.Cfg.Multimedia.AlertFile);
            Assert.Empty(TestHost.LoopErrors);
        }

        [Fact]
        public void AlertAndAnnounceAllToggleConfigAndCheckAndAreLoadedAtStart()
        {
            Start(new ClientCfg(), 0);
            foreach (bool on in new[] { true, false })
            {
                var alert = TestHost.Field<ToolStripMenuItem>(main.Form, "alertMenuItem");
                var all = TestHost.Field<ToolStripMenuItem>(main.Form, "announceAllMenuItem");
                Assert.Equal(new[] { !on, !on }, new[] { alert.Checked, all.Checked });
                alert.PerformClick();
                all.PerformClick();
                Assert.Equal(new[] { on, on, on, on }, new[] { main.ObjMgr.Cfg.Multimedia.Alert, alert.Checked, main.ObjMgr.Cfg.Multimedia.FullAnnounce, all.Checked });
                main.Dispose();
                main = TestHost.StartMain();
            }
        }

        [Fact]
        public void NodeDxSpotPlaysTheAlertFileAndAnnouncesCallAndFrequency()
        {
            // The alert file is read from "<program folder>1134378727" + AlertFile (a hidden name).
            File.WriteAllBytes(TestHost.ProgramFolder + "1134378727alert.wav", Wav());
            Start(Multimedia("alert.wav", true), 20611);
            Feed(Spot("K1ABC", 20));
            Assert.True(TestHost.Field<Thread>(main.ObjMgr.Io.Multimedia, "_doSound").Join(10000));
            Assert.Equal("K1ABC", Request().Spot.DxCall);
            Assert.Empty(Errors("1134378636"));

            // On a comma-decimal system 14025.5 is still read with the '.' file (there is no ','
            // file). Mono gives the announce thread its creator's culture, so it is run on its own.
            Request().Timestamp = DateTime.MinValue;
            Feed(Spot("K2ABC", 20).Replace("^14025^", "^14025.5^"));
            Assert.True(TestHost.Field<Thread>(main.ObjMgr.Io.Multimedia, "_doSound").Join(10000));
            var announce = new Thread(() => typeof(ArcClientEngine.ArcIo.MultimediaIo).GetMethod("AnnounceSpot", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(main.ObjMgr.Io.Multimedia, null)) { CurrentCulture = new System.Globalization.CultureInfo("de-DE") };
            announce.Start();
            Assert.True(announce.Join(10000));
            Assert.Empty(Errors("1134378636"));
            // A character without a file is logged, and the program goes on.
            Request().Timestamp = DateTime.MinValue;
            Feed(Spot("K3AB#", 20));
            Assert.True(TestHost.Field<Thread>(main.ObjMgr.Io.Multimedia, "_doSound").Join(10000));
            Assert.Single(Errors("1134378636"));
        }

        [Fact]
        public void MultimediaSkipsOtherSpotsRepeatsAndDisabledAlertsAndAnnouncesOnceIn15Seconds()
        {
            var mm = Start(Multimedia("none.wav", false), 20612).Multimedia;
            Feed(Spot("K1ABC", 20), Spot("W2XYZ", 40), Spot("K1ABC", 20), Spot("N3DEF", 20));
            Assert.Equal(2, Errors("1134378636").Length);
            mm.Alert = false;
            Feed(Spot("K5JKL", 20));
            mm.Alert = true;
            Feed(Spot("K5JKL", 20));
            Assert.Equal(3, Errors("1134378636").Length);

            // SpotRefresher's slot 1 drops the spots first seen more than ten minutes ago.
            var seen = TestHost.Field<System.Collections.Concurrent.ConcurrentDictionary<string, DateTime>>(main.ObjMgr.Caches.GetMultimediaCache(), "duplicates");
            seen["K1ABC20CW"] = DateTime.UtcNow.AddMinutes(-11);
            seen["N3DEF20CW"] = DateTime.UtcNow.AddMinutes(-9);
            var refresher = TestHost.Field<SpotRefresher>(main.ObjMgr, "spotRefresher");
            refresher.GetType().GetMethod("RunEarlyUpdates", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(refresher, new object[] { 41 });
            Feed(Spot("N3DEF", 20), Spot("K1ABC", 20));
            Assert.Equal(4, Errors("1134378636").Length);

            mm.Alert = false;
            mm.FullAnnounce = true;
            Feed(Spot("K4GHI", 20));
            Thread first = TestHost.Field<Thread>(main.ObjMgr.Io.Multimedia, "_doSound");
            Feed(Spot("K6MNO", 20));
            Assert.Same(first, TestHost.Field<Thread>(main.ObjMgr.Io.Multimedia, "_doSound"));
            Request().Timestamp = DateTime.UtcNow.AddSeconds(-16);
            Feed(Spot("K7PQR", 20));
            Assert.NotSame(first, TestHost.Field<Thread>(main.ObjMgr.Io.Multimedia, "_doSound"));
            Assert.Equal("K7PQR", Request().Spot.DxCall);
        }

        [Fact]
        public void MatchingNodeSpotIsMailedThroughMailServerUnlessFilteredOrDisabled()
        {
            var cfg = new ClientCfg { DxEmail = new DxEmailCfg { Filter = "Band = 20", DxAlertEnabled = true, MailFrom = "n0call@example.com",
                MailTo = "alerts@example.com", MailServer = "127.0.0.1", MailPort = 20625 } };
            using (var smtp = new Smtp(20625))
            {
                Start(cfg, 20613);
                Feed(Spot("W2XYZ", 40), Spot("K1ABC", 20));
                string mail = smtp.Mails.Single();
                Assert.Contains("RCPT TO:<alerts@example.com>", mail);
                Assert.Contains("Subject: 1134377849", mail);
                Assert.Contains("DX de DL1XYZ:    14025.0  K1ABC", mail);
                main.ObjMgr.Cfg.DxEmail.DxAlertEnabled = false;
                Feed(Spot("N3DEF", 20));
                Assert.Single(smtp.Mails);
            }
        }

        [Fact]
        public void SendEmailSendsOneHtmlMailToTheConfiguredServer()
        {
            var cfg = new DxEmailCfg { SmtpHost = "127.0.0.1", SmtpPort = 20626, SmtpSsl = false };
            using (var smtp = new Smtp(20626))
            {
                try
                {
                    UtilsEmail.SendEmail("ops@example.com", "Test", "<b>K1ABC</b>");
                }
                finally
                {
                    cfg.SmtpHost = "172.217.15.109";
                    cfg.SmtpPort = 587;
                    cfg.SmtpSsl = true;
                }
                string mail = smtp.Mails.Single();
                Assert.Contains("RCPT TO:<ops@example.com>", mail);
                Assert.Contains("text/html", mail);
                Assert.Contains("<b>K1ABC</b>", mail);
            }
        }

        public void Dispose()
        {
            if (main != null)
                main.Dispose();
            if (node != null)
                node.Stop();
        }

        private static ClientCfg Multimedia(string file, bool announce)
        {
            return new ClientCfg { Multimedia = new MultimediaCfg { Alert = true, FullAnnounce = announce, MultimediaFilter = "Band = 20", AlertFile = file } };
        }

        private ClientCfg Start(ClientCfg cfg, int port)
        {
            cfg.Call = "N0CALL";
            cfg.TelnetServer.Port = 20601 + port % 10;
            cfg.Save(Path.Combine(TestHost.ProgramFolder, "ClientCfg.xml"));
            File.WriteAllLines(TestHost.ProgramFolder + "1414816021", new[] { "Not Connected,,0", "Node,127.0.0.1," + port });
            main = TestHost.StartMain();
            if (port > 0)
            {
                node = new TcpListener(IPAddress.Loopback, port);
                node.Start();
                TestHost.Field<ToolStripComboBox>(main.Form, "ServerComboBox").SelectedIndex = 1;
                Until(() => main.ObjMgr.Connected);
                link = new StreamWriter(node.AcceptTcpClient().GetStream()) { AutoFlush = true, NewLine = "\r\n" };
            }
            return main.ObjMgr.Cfg;
        }

        /// <summary>
        /// Sends the lines and a spot no filter passes, and waits for that one's row: Io handles
        /// the lines in turn, so every line before it has gone through the alerts.
        /// </summary>
        private void Feed(params string[] lines)
        {
            var rows = main.ObjMgr.Caches.Dx.DataSet.Tables[0].Rows;
            int count = rows.Count + lines.Length + 1;
            foreach (string line in lines.Concat(new[] { Spot("Q" + ++flush, 40) }))
                link.WriteLine(line);
            Until(() => rows.Count >= count);
        }

        private static string Spot(string call, int band)
        {
            return "DX^14025^" + call + "^DL1XYZ^" + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm") + "^CQ^" + band + "^CW";
        }

        private DelegateInvoker.SpotRequest Request()
        {
            return TestHost.Field<DelegateInvoker.SpotRequest>(main.ObjMgr.Io.Multimedia, "_data");
        }

        private static string[] Errors(string logger)
        {
            return Log.GetEvents().Where(e => e.LoggerName == logger && e.Level == log4net.Core.Level.Error).Select(e => e.RenderedMessage).ToArray();
        }

        /// <summary>
        /// Runs open; each modal form it opens, nested ones too, gets the next step and is then
        /// closed. A timer does not tick while its handler runs, so each step has its own.
        /// </summary>
        private static void Modal(Action open, params Action<Form>[] steps)
        {
            var handled = Application.OpenForms.Cast<Form>().ToList();
            var timers = steps.Select(step => new System.Windows.Forms.Timer { Interval = 200 }).ToList();
            for (int i = 0; i < steps.Length; i++)
            {
                int n = i;
                timers[n].Tick += (s, e) =>
                {
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && !handled.Contains(x));
                    if (f == null)
                        return;
                    handled.Add(f);
                    timers[n].Stop();
                    if (n + 1 < steps.Length)
                        timers[n + 1].Start();
                    try
                    {
                        steps[n](f);
                    }
                    finally
                    {
                        f.Close();
                    }
                };
            }
            timers[0].Start();
            try
            {
                open();
            }
            finally
            {
                timers.ForEach(t => t.Dispose());
            }
        }

        private static void Until(Func<bool> condition)
        {
            for (int i = 0; i < 500 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// A blank WAV: PCM, one channel, 8000 Hz, 16 bits, two silent samples.
        /// </summary>
        private static byte[] Wav()
        {
            var b = new List<byte>();
            foreach (object v in new object[] { "RIFF", 40, "WAVEfmt ", 16, (short)1, (short)1, 8000, 16000, (short)2, (short)16, "data", 4, 0 })
                b.AddRange(v is string t ? t.Select(c => (byte)c) : v is short h ? BitConverter.GetBytes(h) : BitConverter.GetBytes((int)v));
            return b.ToArray();
        }

        /// <summary>
        /// Answers SMTP on 127.0.0.1 and keeps each message, from MAIL FROM to the end of DATA.
        /// </summary>
        private sealed class Smtp : IDisposable
        {
            public readonly List<string> Mails = new List<string>();
            private readonly TcpListener listener;

            public Smtp(int port)
            {
                listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                            using (TcpClient c = listener.AcceptTcpClient())
                            {
                                var r = new StreamReader(c.GetStream());
                                var w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                                w.WriteLine("220 test");
                                string mail = string.Empty, line;
                                while ((line = r.ReadLine()) != null && line != "QUIT")
                                {
                                    if (line.StartsWith("MAIL") || line.StartsWith("RCPT"))
                                        mail += line + "\n";
                                    if (line == "DATA")
                                    {
                                        w.WriteLine("354 go");
                                        while ((line = r.ReadLine()) != ".")
                                            mail += line + "\n";
                                        lock (Mails)
                                            Mails.Add(mail);
                                    }
                                    w.WriteLine("250 OK");
                                }
                                w.WriteLine("221 bye");
                            }
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                listener.Stop();
            }
        }
    }
}
