// Stand-in for Unity's engine: UnityWebRequest on HttpClient; the answer reaches the game in a frame.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    /// <summary>
    /// Each GET runs on a worker task. Its results and done flag are set by a posted action, so
    /// they appear at the start of a later frame.
    /// </summary>
    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient client = new HttpClient();

        readonly string url;

        internal UnityWebRequest(string url, DownloadHandler downloadHandler)
        {
            this.url = url;
            this.downloadHandler = downloadHandler;
        }

        public DownloadHandler downloadHandler { get; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }
        public string error { get; private set; }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, new DownloadHandler());

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            UnityWebRequestAsyncOperation op = new UnityWebRequestAsyncOperation();
            Task.Run(async () =>
            {
                long code = 0;
                byte[] data = new byte[0];
                string failure = null;
                try
                {
                    using (HttpResponseMessage response = await client.GetAsync(url))
                    {
                        code = (long)response.StatusCode;
                        data = await response.Content.ReadAsByteArrayAsync();
                        if (code >= 400)
                            failure = "HTTP/1.1 " + code + " " + response.ReasonPhrase;
                    }
                }
                catch (Exception e)
                {
                    failure = e.Message;
                }
                Engine.Post(() =>
                {
                    downloadHandler.data = data;
                    error = failure;
                    isNetworkError = failure != null && code == 0;
                    isHttpError = code >= 400;
                    op.isDone = true;
                });
            });
            return op;
        }

        public void Dispose()
        {
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
    }

    public class DownloadHandler
    {
        public byte[] data { get; internal set; } = new byte[0];

        public string text => Encoding.UTF8.GetString(data);
    }

    public class DownloadHandlerTexture : DownloadHandler
    {
        /// <summary>
        /// Always a blank new texture: the downloaded bytes are never decoded, unlike Unity.
        /// </summary>
        public static Texture2D GetContent(UnityWebRequest www) => new Texture2D();
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri) => new UnityWebRequest(uri, new DownloadHandlerTexture());
    }
}
