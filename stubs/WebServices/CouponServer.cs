// Stand-in for the coupon web service (couponsystems.kr): a loopback HTTP server that tests start. It knows only the coupons a test registers; a coupon gives its items once, then it is used. Answers are the service's JSON: {"result":1,"items":[{"item_code","item_count"}]} or {"result":0,"error_msg"}.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace WebServices
{
    public class CouponServer : IDisposable
    {
        public const string UnknownCoupon = "This coupon does not exist.";
        public const string UsedCoupon = "This coupon has already been used.";

        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, List<Dictionary<string, object>>> _coupons = new Dictionary<string, List<Dictionary<string, object>>>();
        private readonly Dictionary<string, string> _usedBy = new Dictionary<string, string>();

        /// <summary>"127.0.0.1:port", the address to map the service's host to.</summary>
        public string Address { get; private set; }

        public CouponServer()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Address = "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            _listener.Prefixes.Add("http://" + Address + "/");
            _listener.Start();
            Task.Run(Serve);
        }

        /// <summary>The test's part: a coupon and the items it gives, e.g. ("STAR", 100).</summary>
        public void Register(string coupon, params (string code, int count)[] items)
        {
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            foreach ((string code, int count) in items)
            {
                list.Add(new Dictionary<string, object> { { "item_code", code }, { "item_count", count } });
            }
            lock (_coupons)
            {
                _coupons[coupon] = list;
            }
        }

        /// <summary>The player ID that used the coupon; null while it is unused.</summary>
        public string UsedBy(string coupon)
        {
            lock (_coupons)
            {
                string id;
                return _usedBy.TryGetValue(coupon, out id) ? id : null;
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

                string answer = Use(context.Request.QueryString["coupon"] ?? "", context.Request.QueryString["id"] ?? "");
                byte[] body = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private string Use(string coupon, string id)
        {
            lock (_coupons)
            {
                List<Dictionary<string, object>> items;
                if (!_coupons.TryGetValue(coupon, out items))
                {
                    return JsonSerializer.Serialize(new Dictionary<string, object> { { "result", 0 }, { "error_msg", UnknownCoupon } });
                }
                if (_usedBy.ContainsKey(coupon))
                {
                    return JsonSerializer.Serialize(new Dictionary<string, object> { { "result", 0 }, { "error_msg", UsedCoupon } });
                }
                _usedBy[coupon] = id;
                return JsonSerializer.Serialize(new Dictionary<string, object> { { "result", 1 }, { "items", items } });
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
