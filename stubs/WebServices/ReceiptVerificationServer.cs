// Stand-in for the game's receipt verification server (iap.example): a loopback HTTP server that tests start. It keeps each form posted to it and refuses every receipt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace WebServices
{
    public class ReceiptVerificationServer : IDisposable
    {
        /// <summary>What every request gets back.</summary>
        public const string Refusal = "{\"result\":0,\"error_msg\":\"receipt refused\"}";

        private readonly HttpListener _listener = new HttpListener();
        private readonly List<string> _posts = new List<string>();

        /// <summary>"127.0.0.1:port", the address to map the server's host to.</summary>
        public string Address { get; private set; }

        public ReceiptVerificationServer()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Address = "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            _listener.Prefixes.Add("http://" + Address + "/");
            _listener.Start();
            Task.Run(Serve);
        }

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

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }

                using (StreamReader reader = new StreamReader(context.Request.InputStream))
                {
                    string form = reader.ReadToEnd();
                    lock (_posts)
                    {
                        _posts.Add(context.Request.Url.AbsolutePath + "?" + form);
                    }
                }

                byte[] body = Encoding.UTF8.GetBytes(Refusal);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
