using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// A projectile: the pooled prefab it is made from and how long it flies.
    /// </summary>
    public class GDEProjectileData
    {
        public string Key;
        public string prefab_name;
        public float life_time;

        public GDEProjectileData(string key)
        {
            Key = key;
            Dictionary<string, object> data;
            if (GDEDataManager.DataDictionary.TryGetCustom(key, out data))
            {
                data.TryGetString("prefab_name", out prefab_name);
                data.TryGetFloat("life_time", out life_time);
            }
        }
    }
}
