// Stand-in for UnityEngine.WWW, and the requests under it and UnityWebRequest: real HTTP with
// HttpClient. A host ending in ".example" is sent to the base URL that the setting GAME_SERVER_URL
// names (the replacement server in stubs/Server), keeping path and query; without it, nowhere: it
// fails as offline.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using StandIn;

namespace UnityEngine
{
    public sealed class WWW : CustomYieldInstruction, IDisposable
    {
        private readonly Web.Response response;

        public WWW(string url) { response = Web.Send(url, null); }

        /// <summary>A body makes it a POST.</summary>
        public WWW(string url, byte[] postData) { response = Web.Send(url, postData ?? new byte[0]); }

        public bool isDone => response.done;

        public string error => response.done ? response.error : null;

        public string text => response.done ? Encoding.UTF8.GetString(response.bytes) : "";

        public Texture2D texture
        {
            get
            {
                var t = new Texture2D();
                if (response.done) t.LoadImage(response.bytes);
                return t;
            }
        }

        public override bool keepWaiting => !response.done;

        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);

        public void Dispose() { }
    }
}

namespace StandIn
{
    /// <summary>The web requests under WWW and UnityWebRequest. A request is done at the start of a frame once its answer came.</summary>
    internal static class Web
    {
        internal sealed class Response
        {
            internal bool done;
            internal string error;
            internal byte[] bytes = new byte[0];
            /// <summary>Done with the request, where UnityWebRequest handed one out.</summary>
            internal UnityEngine.AsyncOperation operation;
        }

        private static readonly HttpClient client = new HttpClient();
        private static readonly List<(Task task, Response response)> pending = new List<(Task, Response)>();

        /// <summary>The address a URL is sent to: a host ending in ".example" goes to GAME_SERVER_URL, or nowhere (null) where that is not set.</summary>
        internal static Uri Target(string url)
        {
            var uri = new Uri(url);
            string server = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
            if (!uri.Host.EndsWith(".example", StringComparison.OrdinalIgnoreCase)) return uri;
            return string.IsNullOrEmpty(server) ? null : new Uri(server.TrimEnd('/') + uri.PathAndQuery);
        }

        internal static Response Send(string url, byte[] body)
        {
            var r = new Response();
            lock (pending) pending.Add((Run(url, body, r), r));
            return r;
        }

        private static async Task Run(string url, byte[] body, Response r)
        {
            try
            {
                Uri target = Target(url) ?? throw new HttpRequestException("Cannot resolve destination host");
                using var message = new HttpRequestMessage(body == null ? HttpMethod.Get : HttpMethod.Post, target);
                if (body != null)
                {
                    message.Content = new ByteArrayContent(body);
                    message.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-www-form-urlencoded");
                }
                using HttpResponseMessage answer = await client.SendAsync(message).ConfigureAwait(false);
                r.bytes = await answer.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                if (!answer.IsSuccessStatusCode) r.error = (int)answer.StatusCode + " " + answer.ReasonPhrase;
            }
            catch (Exception ex)
            {
                r.error = ex.InnerException?.Message ?? ex.Message;
            }
        }

        /// <summary>
        /// Called at the start of each frame: while requests are out, simulated time does not run ahead
        /// of real time (the frame waits for them up to one step), and those answered are marked done.
        /// </summary>
        internal static void Pace()
        {
            (Task task, Response response)[] now;
            lock (pending) now = pending.ToArray();
            if (now.Length == 0) return;
            Task.WaitAll(Array.ConvertAll(now, p => p.task), TimeSpan.FromSeconds(UnityEngine.Time.Step));
            foreach (var p in now)
            {
                if (!p.task.IsCompleted) continue;
                p.response.done = true;
                if (p.response.operation != null) p.response.operation.done = true;
                lock (pending) pending.Remove(p);
            }
        }
    }
}
