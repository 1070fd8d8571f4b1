using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// A vehicle record: how much ammo the vehicle carries.
    /// </summary>
    public class GDEVehicleData
    {
        public string Key;
        public int max_ammo_count;

        public GDEVehicleData(string key)
        {
            Key = key;
            Dictionary<string, object> data;
            if (GDEDataManager.DataDictionary.TryGetCustom(key, out data))
            {
                data.TryGetInt("max_ammo_count", out max_ammo_count);
            }
        }
    }
}
