using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// A shop item record: its product ID, its ID in each app store, and its shop category.
    /// </summary>
    public class GDEInAppPurchaseData
    {
        public string Key;
        public string id;
        public string id_apple;
        public string id_google;
        public int category;

        public GDEInAppPurchaseData(string key)
        {
            Key = key;
            Dictionary<string, object> data;
            if (GDEDataManager.DataDictionary.TryGetCustom(key, out data))
            {
                data.TryGetString("id", out id);
                data.TryGetString("id_apple", out id_apple);
                data.TryGetString("id_google", out id_google);
                data.TryGetInt("category", out category);
            }
        }
    }
}
