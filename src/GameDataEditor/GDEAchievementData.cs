using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// An achievement record: the ID the social platform knows it by.
    /// </summary>
    public class GDEAchievementData
    {
        public string Key;
        public string platform_id;

        public GDEAchievementData(string key)
        {
            Key = key;
            Dictionary<string, object> data;
            if (GDEDataManager.DataDictionary.TryGetCustom(key, out data))
            {
                data.TryGetString("platform_id", out platform_id);
            }
        }
    }
}
