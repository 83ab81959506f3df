using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using ArcClientEngine.ArcCaches;
using ArcInterfaces;
using Xunit;

namespace ArcClient.Tests
{
    /// <summary>
    /// The local telnet server as the main window starts it, driven through TcpClients on a port of
    /// its own. Lines end with the placeholder of their hidden line end.
    /// </summary>
    public class TelnetServerTests : IDisposable
    {
        private const int Port = 20710, NodePort = 20711;
        private const string Eol = "1697221224";
        private static readonly string CfgPath = Path.Combine(TestHost.ProgramFolder, "ClientCfg.xml");
        private readonly string savedCfg;
        private readonly TestHost main;

        public TelnetServerTests()
        {
            // Where xunit runs a shadow copy of the program, the command table read beside it is missing.
            string table = Path.Combine(TestHost.ProgramFolder, "DATA", "UserCmds.dat");
            if (!File.Exists(table))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(table));
                File.Copy(Path.Combine(Path.GetDirectoryName(new Uri(typeof(TestHost).Assembly.CodeBase).LocalPath), "DATA", "UserCmds.dat"), table);
            }
            savedCfg = File.Exists(CfgPath) ? File.ReadAllText(CfgPath) : null;
            File.WriteAllText(CfgPath, "<ClientCfg><Call>K9TST</Call><TelnetServer><Port>" + Port + "</Port></TelnetServer></ClientCfg>");
            main = TestHost.StartMain();
        }

        public void Dispose()
        {
            main.Dispose();
            if (savedCfg == null) File.Delete(CfgPath); else File.WriteAllText(CfgPath, savedCfg);
        }

        [Fact]
        public void StartListensAndLoginAsksAgainOnInvalidCallThenPrompts()
        {
            // The test host has no entry assembly, so the greeting and welcome files, read beside
            // it, are not sent here.
            using (var user = new Link(Port))
            {
                user.Send("12");
                Assert.Equal("650259543" + Eol, user.Expect(Eol));
                Assert.False(main.ObjMgr.Io.TelnetServer.GetSessions().Single().LoggedIn);
                user.Send(" k1abd\bc/p ");
                Assert.Equal("K1ABC/P de 127.0.0.1:" + user.LocalPort + " >" + Eol, user.Expect(Eol));
                Assert.True(main.ObjMgr.Io.TelnetServer.GetSessions().Single().LoggedIn);
            }
        }

        [Fact]
        public void CommandsRunByAbbreviationUnknownGetsAnswerAndByeLogsOut()
        {
            using (var user = Login("K1ABC"))
            {
                string prompt = "K1ABC de 127.0.0.1:" + user.LocalPort + " >" + Eol;
                user.Send("he");
                Assert.Contains("SET DX FIlter" + Eol, user.Expect(prompt));
                user.Send("SET  dx fi Band = 20");
                Assert.Equal("Filter set: Band = 20" + Eol + prompt, user.Expect(prompt));
                user.Send("set dx filter Band = = 20");
                Assert.Equal("Invalid filter: Band = = 20" + Eol + prompt, user.Expect(prompt));
                foreach (string unknown in new[] { "s dx", "sh dxx", "set an fi", "xyzzy" })
                {
                    user.Send(unknown);
                    Assert.Equal("Unknown command: " + unknown + Eol + prompt, user.Expect(prompt));
                }
                user.Send("bye");
                Assert.Equal("650259591127.0.0.1:" + user.LocalPort + Eol, user.Expect(Eol));
                Assert.Equal(string.Empty, user.ReadToEnd());
                for (int i = 0; i < 50 && main.ObjMgr.Io.TelnetServer.GetSessions().Count > 0; i++)
                    System.Threading.Thread.Sleep(20);
                Assert.Empty(main.ObjMgr.Io.TelnetServer.GetSessions());
            }
        }

        [Fact]
        public void NodeSpotsReachEachLoggedInSessionThroughItsOwnFilter()
        {
            var node = new TcpListener(IPAddress.Loopback, NodePort);
            node.Start();
            try
            {
                using (var idle = new Link(Port))
                using (var a = Login("K1AAA"))
                using (var b = Login("K1BBB"))
                {
                    a.Send("set dx filter Band = 20");
                    a.Send("set ann filter DE = 'W1AW'");
                    b.Send("set wx filter DE = 'XX9XX'");
                    b.Expect("Filter set: DE = 'XX9XX'");
                    a.Expect("Filter set: DE = 'W1AW'");
                    main.ObjMgr.Io.Connect(new ArcClientConnectDat { Url = "127.0.0.1", Port = NodePort });
                    using (var link = node.AcceptTcpClient())
                    {
                        var stream = link.GetStream();
                        Assert.Equal("K9TST", new StreamReader(stream).ReadLine());
                        byte[] lines = Encoding.ASCII.GetBytes(string.Join("\r\n",
                            "DX^14025.0^DL1AA^K1ABC^2024-01-01 12:00^cq^20", "DX^7025.0^DL2BB^K1ABC^2024-01-01 12:00^^40",
                            "ANN^W1AW^2024-01-01 12:01^qst", "ANN^N0CALL^2024-01-01 12:01^hello",
                            "WX^K1ABC^2024-01-01 12:02^sunny", "DX^14030.0^DL3CC^K1ABC^2024-01-01 12:03^^20", ""));
                        stream.Write(lines, 0, lines.Length);
                        string toA = a.Expect("DL3CC"), toB = b.Expect("DL3CC");
                        Assert.Contains("DX de K1ABC:     14025.0  DL1AA        cq", toA);
                        Assert.Contains("ANN^W1AW^2024-01-01 12:01^qst" + Eol, toA);
                        Assert.Contains("WX^K1ABC^2024-01-01 12:02^sunny" + Eol, toA);
                        Assert.DoesNotContain("DL2BB", toA);
                        Assert.DoesNotContain("N0CALL", toA);
                        Assert.Contains("DL1AA", toB);
                        Assert.Contains("DL2BB", toB);
                        Assert.Contains("N0CALL", toB);
                        Assert.DoesNotContain("sunny", toB);
                        a.Send("sh dx");
                        string shown = a.Expect(" >" + Eol);
                        Assert.Contains("^DL1AA^", shown);
                        Assert.DoesNotContain("DL2BB", shown);
                        // The session that has not logged in got none of them.
                        idle.Send("K1CCC");
                        Assert.DoesNotContain("DL", idle.Expect(" >" + Eol));
                    }
                }
            }
            finally
            {
                node.Stop();
            }
        }

        [Fact]
        public void TelnetSessionMenuShowsTheStartErrorInAMessageBox()
        {
            // This machine has no telnet.exe (the name the menu starts), so the error box shows.
            var menu = TestHost.Field<MenuStrip>(main.Form, "menuStrip");
            var forms = TestHost.ClickClosingDialogs(TestHost.Leaves(menu).First(i => i.Text == "Telnet Session"));
            Assert.Equal(ArcClientStrings.CLIENT_DEFAULT_CAPTION, forms.Single().Text);
            Assert.Empty(TestHost.LoopErrors);
        }

        private Link Login(string call)
        {
            var user = new Link(Port);
            user.Send(call);
            user.Expect(" >" + Eol);
            return user;
        }

        /// <summary>
        /// A telnet user's link: sends lines, and reads the text that arrives up to an expected part.
        /// </summary>
        private sealed class Link : IDisposable
        {
            private readonly TcpClient client = new TcpClient();
            private readonly StringBuilder received = new StringBuilder();

            public Link(int port)
            {
                client.Connect("127.0.0.1", port);
                client.ReceiveTimeout = 5000;
            }

            public int LocalPort
            {
                get { return ((IPEndPoint)client.Client.LocalEndPoint).Port; }
            }

            public void Send(string line)
            {
                byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
                client.GetStream().Write(bytes, 0, bytes.Length);
            }

            /// <summary>
            /// The text received up to and including the part; the rest is kept for the next call.
            /// </summary>
            public string Expect(string part)
            {
                int at;
                while ((at = received.ToString().IndexOf(part, StringComparison.Ordinal)) < 0)
                {
                    if (!Read())
                        throw new IOException("Link closed before \"" + part + "\", received: " + received);
                }
                string text = received.ToString(0, at + part.Length);
                received.Remove(0, at + part.Length);
                return text;
            }

            /// <summary>
            /// What arrives until the server closes the link.
            /// </summary>
            public string ReadToEnd()
            {
                while (Read()) { }
                return received.ToString();
            }

            private bool Read()
            {
                var buffer = new byte[4096];
                int count = client.GetStream().Read(buffer, 0, buffer.Length);
                received.Append(Encoding.ASCII.GetString(buffer, 0, count));
                return count > 0;
            }

            public void Dispose()
            {
                client.Close();
            }
        }
    }
}
