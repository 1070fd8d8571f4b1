// Stand-in for UnityWebRequest: real HTTP through HttpClient, to this machine only. The WEB_HOSTS environment variable maps each named host to a loopback address ("iap.example=127.0.0.1:5001;couponsystems.kr=127.0.0.1:5002"), https becoming http; a request to any other host fails as if the host could not be resolved.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>Yielded from a coroutine, it waits until the operation is done.</summary>
    public class AsyncOperation : YieldInstruction, IEnumerator
    {
        private readonly Task _task;

        internal AsyncOperation(Task task)
        {
            _task = task;
        }

        public bool isDone
        {
            get { return _task.IsCompleted; }
        }

        object IEnumerator.Current
        {
            get { return null; }
        }

        bool IEnumerator.MoveNext()
        {
            return !isDone;
        }

        void IEnumerator.Reset()
        {
        }
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(Task task) : base(task)
        {
        }
    }

    public class DownloadHandler
    {
        public string text { get; internal set; }
    }

    public class UnityWebRequest : IDisposable
    {
        private static readonly HttpClient _client = new HttpClient();

        private readonly HttpMethod _method;
        private readonly string _url;
        private readonly HttpContent _content;

        /// <summary>Null while the request runs and when it succeeds.</summary>
        public string error { get; private set; }

        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        private UnityWebRequest(HttpMethod method, string url, HttpContent content)
        {
            _method = method;
            _url = url;
            _content = content;
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(HttpMethod.Get, uri, null);
        }

        /// <summary>The fields are sent as a URL-encoded form.</summary>
        public static UnityWebRequest Post(string uri, Dictionary<string, string> formFields)
        {
            return new UnityWebRequest(HttpMethod.Post, uri, new FormUrlEncodedContent(formFields));
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            return new UnityWebRequestAsyncOperation(Send());
        }

        private async Task Send()
        {
            Uri uri = MapToThisMachine(new Uri(_url));
            if (uri == null)
            {
                error = "Cannot resolve destination host";
                return;
            }
            try
            {
                HttpRequestMessage message = new HttpRequestMessage(_method, uri) { Content = _content };
                using HttpResponseMessage response = await _client.SendAsync(message);
                downloadHandler.text = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    error = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception)
            {
                // Refused, reset or timed out.
                error = "Cannot connect to destination host";
            }
        }

        /// <summary>The URI on this machine that WEB_HOSTS gives the host; null for a host it does not map.</summary>
        private static Uri MapToThisMachine(Uri uri)
        {
            string hosts = Environment.GetEnvironmentVariable("WEB_HOSTS") ?? "";
            foreach (string entry in hosts.Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = entry.Split('=');
                if (pair.Length == 2 && pair[0].Trim() == uri.Host)
                {
                    return new Uri("http://" + pair[1].Trim() + uri.PathAndQuery);
                }
            }
            return null;
        }

        public void Dispose()
        {
        }
    }
}
