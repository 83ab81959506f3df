// Stand-in servers for the outside services the client talks to (the real ones can't be had here):
//   node PORT SPOTFILE  - a DX cluster node: takes the login line, sends each line of SPOTFILE, keeps the
//                         link open and prints every line it receives afterwards.
//   smtp PORT DIR       - an SMTP server: stores each message it receives as DIR/mail-N.eml.
//   http PORT DIR       - a web server: answers GET /path with the file DIR/path (the network-status web
//                         service, the country-file download and the update server).
// Every server listens on 127.0.0.1 only and runs until it is stopped.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

internal static class StubServers
{
    private static int Main(string[] args)
    {
        if (args.Length < 3) {
            Console.Error.WriteLine("usage: StubServers node|smtp|http PORT FILE-OR-DIR");
            return 2;
        }
        int port = int.Parse(args[1]);
        switch (args[0]) {
            case "node": Serve(port, c => Node(c, args[2])); break;
            case "smtp": Serve(port, c => Smtp(c, args[2])); break;
            case "http": Http(port, args[2]); break;
            default: Console.Error.WriteLine("unknown server: " + args[0]); return 2;
        }
        return 0;
    }

    private static void Serve(int port, Action<TcpClient> handle)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:" + port);
        while (true) {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => { try { handle(client); } catch (IOException) { } finally { client.Close(); } }) { IsBackground = true }.Start();
        }
    }

    private static void Node(TcpClient client, string spotFile)
    {
        var stream = client.GetStream();
        var reader = new StreamReader(stream, Encoding.ASCII);
        var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
        Console.WriteLine("login: " + reader.ReadLine());
        foreach (string line in File.ReadAllLines(spotFile)) {
            writer.WriteLine(line);
        }
        string received;
        while ((received = reader.ReadLine()) != null) {
            Console.WriteLine("received: " + received);
        }
        Console.WriteLine("link closed");
    }

    private static int mailCount;

    private static void Smtp(TcpClient client, string dir)
    {
        var stream = client.GetStream();
        var reader = new StreamReader(stream, Encoding.ASCII);
        var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
        writer.WriteLine("220 127.0.0.1 stand-in SMTP");
        var message = new StringBuilder();
        string line;
        while ((line = reader.ReadLine()) != null) {
            string verb = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
            if (verb == "EHLO") {
                writer.WriteLine("250-127.0.0.1");
                writer.WriteLine("250 OK");
            } else if (verb == "MAIL" || verb == "RCPT") {
                message.AppendLine(line);
                writer.WriteLine("250 OK");
            } else if (verb == "DATA") {
                writer.WriteLine("354 end with <CRLF>.<CRLF>");
                while ((line = reader.ReadLine()) != null && line != ".") {
                    message.AppendLine(line.StartsWith("..") ? line.Substring(1) : line);
                }
                Directory.CreateDirectory(dir);
                string path = Path.Combine(dir, "mail-" + Interlocked.Increment(ref mailCount) + ".eml");
                File.WriteAllText(path, message.ToString());
                Console.WriteLine("stored " + path);
                message.Clear();
                writer.WriteLine("250 OK");
            } else if (verb == "QUIT") {
                writer.WriteLine("221 bye");
                return;
            } else {
                writer.WriteLine("250 OK");
            }
        }
    }

    private static void Http(int port, string dir)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Console.WriteLine("listening on http://127.0.0.1:" + port + "/");
        while (true) {
            HttpListenerContext context = listener.GetContext();
            string path = Path.Combine(dir, Uri.UnescapeDataString(context.Request.Url.AbsolutePath.TrimStart('/')));
            Console.WriteLine("GET " + context.Request.Url.AbsolutePath);
            if (File.Exists(path)) {
                byte[] body = File.ReadAllBytes(path);
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
            } else {
                context.Response.StatusCode = 404;
            }
            context.Response.Close();
        }
    }
}
