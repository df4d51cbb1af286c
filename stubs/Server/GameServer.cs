// Stand-in for the game's web server (the hosts *.example the code names), on 127.0.0.1:
// /timer.php answers this machine's time; /test.php checks a purchase receipt and refuses unless
// a test's own call has set StandIn.Billing.Paid (see stubs/MobileNative/Billing.cs).
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace StandIn
{
    public static class GameServer
    {
        private static readonly object gate = new object();
        private static HttpListener listener;

        /// <summary>
        /// Starts the server once, at a free port, and points the setting GAME_SERVER_URL at it (the engine
        /// sends the requests for *.example there). Does nothing where that setting already names a server.
        /// </summary>
        public static string Start()
        {
            lock (gate)
            {
                string url = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
                if (listener != null || !string.IsNullOrEmpty(url)) return url;
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                url = "http://127.0.0.1:" + port;
                listener = new HttpListener();
                listener.Prefixes.Add(url + "/");
                listener.Start();
                Task.Run(Serve);
                Environment.SetEnvironmentVariable("GAME_SERVER_URL", url);
                return url;
            }
        }

        private static async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                try { Answer(context); }
                catch (Exception) { context.Response.Abort(); }
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            string text;
            switch (context.Request.Url.AbsolutePath)
            {
                case "/timer.php":
                    // The attendance check parses this with the ko-KR culture.
                    text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                    break;
                case "/test.php":
                    // The body is the receipt and its signature as JSON; "0" accepts it, anything else refuses.
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        text = Accepts(reader.ReadToEnd()) ? "0" : "1";
                    break;
                default:
                    context.Response.StatusCode = 404;
                    text = "Not Found";
                    break;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static bool Accepts(string body)
        {
            try
            {
                using JsonDocument doc = JsonDocument.Parse(body);
                JsonElement root = doc.RootElement;
                return Billing.Accepts(root.GetProperty("receipt").GetString(), root.GetProperty("signiture").GetString());
            }
            catch (Exception) { return false; }
        }
    }
}
