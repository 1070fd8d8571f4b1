// Stand-in for the coupon web service (couponsystems.kr): a loopback HTTP server that tests start. It knows only the coupons a test registers; a coupon gives its items once, then it is used. Answers are the service's JSON: {"result":1,"items":[{"item_code","item_count"}]} or {"result":0,"error_msg"}.
using System.Collections.Generic;
using System.Net;
using System.Text.Json;

namespace WebServices
{
    public class CouponServer : LoopbackServer
    {
        public const string UnknownCoupon = "This coupon does not exist.";
        public const string UsedCoupon = "This coupon has already been used.";

        private readonly Dictionary<string, List<Dictionary<string, object>>> _coupons = new Dictionary<string, List<Dictionary<string, object>>>();
        private readonly Dictionary<string, string> _usedBy = new Dictionary<string, string>();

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

        protected override string Answer(HttpListenerRequest request)
        {
            return Use(request.QueryString["coupon"] ?? "", request.QueryString["id"] ?? "");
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
    }
}
