// Stand-in for UnityEngine.Networking.UnityWebRequest: a real GET through the stand-in's web
// requests (StandIn.Web, with its redirection of the ".example" hosts); Send is yielded until done.
using System;
using System.Text;
using StandIn;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        private readonly string url;
        private Web.Response response;

        private UnityWebRequest(string url) { this.url = url; }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri);

        public AsyncOperation Send()
        {
            response = Web.Send(url, null);
            response.operation = new AsyncOperation();
            return response.operation;
        }

        public bool isDone => response != null && response.done;

        public string error => isDone ? response.error : null;

        public DownloadHandler downloadHandler => new DownloadHandler(this);

        /// <summary>
        /// Dispose does nothing in this stub, unlike Unity, which frees the request's native
        /// resources.
        /// </summary>
        public void Dispose() { }

        internal byte[] Bytes => isDone ? response.bytes : new byte[0];
    }

    public class DownloadHandler : IDisposable
    {
        private readonly UnityWebRequest request;

        internal DownloadHandler(UnityWebRequest request) { this.request = request; }

        public string text => Encoding.UTF8.GetString(request.Bytes);

        public void Dispose() { }
    }
}
