// Stand-in for the game's receipt verification server (iap.example): a loopback HTTP server that tests start. It keeps each form posted to it and refuses every receipt.
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace WebServices
{
    public class ReceiptVerificationServer : LoopbackServer
    {
        /// <summary>What every request gets back.</summary>
        public const string Refusal = "{\"result\":0,\"error_msg\":\"receipt refused\"}";

        private readonly List<string> _posts = new List<string>();

        /// <summary>Each request received, as "path?form".</summary>
        public List<string> Posts
        {
            get
            {
                lock (_posts)
                {
                    return new List<string>(_posts);
                }
            }
        }

        protected override string Answer(HttpListenerRequest request)
        {
            using (StreamReader reader = new StreamReader(request.InputStream))
            {
                string form = reader.ReadToEnd();
                lock (_posts)
                {
                    _posts.Add(request.Url.AbsolutePath + "?" + form);
                }
            }
            return Refusal;
        }
    }
}
