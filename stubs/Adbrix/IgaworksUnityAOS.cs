// Stand-in for the Adbrix analytics plugin (IgaworksUnityAOS): the activities and purchases reported are recorded, nothing is sent.
using System.Collections.Generic;

namespace IgaworksUnityAOS
{
    public class IgaworksUnityPluginAOS
    {
        public class Adbrix
        {
            /// <summary>The new-user activities reported, in order.</summary>
            public static readonly List<string> FirstTimeExperiences = new List<string>();

            /// <summary>The purchases reported, each as "orderId,productId,productName,price,quantity,currency,category".</summary>
            public static readonly List<string> Purchases = new List<string>();

            public class Currency
            {
                public const string KR_KRW = "KRW";
            }

            public static void firstTimeExperience(string name)
            {
                FirstTimeExperiences.Add(name);
            }

            public static void purchase(string orderId, string productId, string productName, double price, int quantity, string currencyString, string category)
            {
                Purchases.Add(string.Join(",", orderId, productId, productName, price.ToString(System.Globalization.CultureInfo.InvariantCulture), quantity, currencyString, category));
            }
        }
    }
}
