// Stand-in for the outside translation service that mnTranslate_Click posts to, which can't be
// had here. It listens on 127.0.0.1 and takes requests as an HTTP proxy receives them, so the
// program reaches it through its own proxy setting. It translates word by word from words.tsv
// beside it. Usage: mono TranslateStub.exe PORT [LOGIN PASSWORD]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace TranslateStub
{
    public class TranslateServer
    {
        private readonly TcpListener listener;
        // "Basic <base64 of login:password>" when a login is required, else null.
        private readonly string authorization;
        private readonly string[] columns;
        private readonly List<string[]> rows = new List<string[]>();

        public TranslateServer(int port, string login, string password)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            if (login != null)
                authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(login + ":" + password));

            string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "words.tsv"), Encoding.UTF8);
            columns = lines[0].Split('\t');
            for (int i = 1; i < lines.Length; i++)
                rows.Add(lines[i].Split('\t'));
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            Thread accept = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = listener.AcceptTcpClient(); }
                    catch (SocketException) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Serve(client));
                }
            });
            accept.IsBackground = true;
            accept.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                string head = "";
                while (!head.EndsWith("\r\n\r\n"))
                {
                    int b = stream.ReadByte();
                    if (b == -1) return;
                    head += (char)b;
                }

                string[] lines = head.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (int i = 1; i < lines.Length; i++)
                {
                    int colon = lines[i].IndexOf(':');
                    headers[lines[i].Substring(0, colon)] = lines[i].Substring(colon + 1).Trim();
                }

                string value;
                if (headers.TryGetValue("Expect", out value) && value == "100-continue")
                    Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                // A request body sent with Transfer-Encoding: chunked is not decoded here and is
                // read as empty, unlike HTTP/1.1, which requires servers to accept chunked bodies.
                byte[] body = new byte[headers.TryGetValue("Content-Length", out value) ? int.Parse(value) : 0];
                for (int read = 0; read < body.Length; )
                {
                    int n = stream.Read(body, read, body.Length - read);
                    if (n == 0) return;
                    read += n;
                }

                // The credentials must match the whole header value exactly, so a scheme written
                // as "basic" is refused here, unlike HTTP, where auth-scheme names are
                // case-insensitive.
                if (authorization != null && !(headers.TryGetValue("Proxy-Authorization", out value) && value == authorization))
                {
                    Write(stream, "HTTP/1.1 407 Proxy Authentication Required\r\nProxy-Authenticate: Basic realm=\"stub\"\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                    return;
                }

                // The request line is "POST http://host/translate_a/t?client=t&sl=..&tl=.. HTTP/1.1",
                // and the body "&text=<text>" is form data, read as the query is.
                string target = lines[0].Split(' ')[1];
                Dictionary<string, string> query = new Dictionary<string, string>();
                foreach (string pair in (target.Substring(target.IndexOf('?') + 1) + "&" + Encoding.UTF8.GetString(body)).Split('&'))
                {
                    int equals = pair.IndexOf('=');
                    if (equals > 0)
                        query[pair.Substring(0, equals)] = WebUtility.UrlDecode(pair.Substring(equals + 1));
                }

                byte[] answer = Encoding.UTF8.GetBytes(Answer(query["sl"], query["tl"], query["text"]));
                Write(stream, "HTTP/1.1 200 OK\r\nContent-Type: text/javascript; charset=UTF-8\r\nContent-Length: "
                    + answer.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(answer, 0, answer.Length);
            }
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// A single known word gives its dictionary entry, other text its word-by-word translation.
        /// With sl empty the language is detected and its code sent back as the second item.
        /// </summary>
        private string Answer(string sl, string tl, string text)
        {
            int from = (sl == "") ? Detect(text) : Column(sl);
            int to = Column(tl);
            string detected = (sl == "") ? ",\"" + columns[from] + "\"" : "";

            string word = text.Trim();
            string first = null;
            List<string> classes = new List<string>();
            Dictionary<string, string> groups = new Dictionary<string, string>();
            foreach (string[] row in rows)
            {
                if (from < 0 || to < 0 || !string.Equals(row[from], word, StringComparison.OrdinalIgnoreCase))
                    continue;
                if (first == null)
                    first = row[to];
                if (!groups.ContainsKey(row[0]))
                {
                    classes.Add(row[0]);
                    groups[row[0]] = "[\"" + row[0] + "\"";
                }
                groups[row[0]] += ",\"" + row[to] + "\"";
            }
            if (first != null)
            {
                string dictionary = "";
                foreach (string c in classes)
                    dictionary += ((dictionary == "") ? "" : ",") + groups[c] + "]";
                return "[\"" + first + "\"" + detected + ",[" + dictionary + "]]";
            }

            string translated = Regex.Replace(text, @"\w+", m => Lookup(m.Value, from, to));
            translated = translated.Replace("\"", "\\\"").Replace("\n", " \\n ").Replace("<", "\\x3c").Replace(">", "\\x3e");
            return (sl == "") ? "[\"" + translated + "\"" + detected + "]" : "\"" + translated + "\"";
        }

        /// <summary>
        /// The column that holds most of the words; the first language column when none is known.
        /// </summary>
        private int Detect(string text)
        {
            int best = 1, bestCount = 0;
            for (int column = 1; column < columns.Length; column++)
            {
                int count = 0;
                foreach (Match m in Regex.Matches(text, @"\w+"))
                    if (FindRow(m.Value, column) != null)
                        count++;
                if (count > bestCount)
                {
                    best = column;
                    bestCount = count;
                }
            }
            return best;
        }

        private int Column(string code)
        {
            int column = Array.IndexOf(columns, (code == "zh") ? "zh-CN" : code);
            return (column > 0) ? column : -1;
        }

        private string[] FindRow(string word, int column)
        {
            foreach (string[] row in rows)
                if (string.Equals(row[column], word, StringComparison.OrdinalIgnoreCase))
                    return row;
            return null;
        }

        private string Lookup(string word, int from, int to)
        {
            string[] row = (from < 0 || to < 0) ? null : FindRow(word, from);
            return (row != null) ? row[to] : word;
        }
    }

    internal static class Program
    {
        private static void Main(string[] args)
        {
            TranslateServer server = new TranslateServer(int.Parse(args[0]),
                (args.Length > 2) ? args[1] : null, (args.Length > 2) ? args[2] : null);
            server.Start();
            Console.WriteLine("Translation stand-in listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
