using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// A studio piece record: its category and rarity, and the scale and turn (degrees about up) it
    /// stands with.
    /// </summary>
    public class GDEStudioEquipmentData
    {
        public string Key;
        public int category;
        public int rarity;
        public float scale;
        public float rotation;

        public GDEStudioEquipmentData(string key)
        {
            Key = key;
            Dictionary<string, object> data;
            if (GDEDataManager.DataDictionary.TryGetCustom(key, out data))
            {
                data.TryGetInt("category", out category);
                data.TryGetInt("rarity", out rarity);
                data.TryGetFloat("scale", out scale);
                data.TryGetFloat("rotation", out rotation);
            }
        }
    }
}
