using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// Settings of one object that has no schema of its own; the object gives the numbered fields
    /// their meaning.
    /// </summary>
    public class GDECustomData
    {
        public string Key;
        public int int_1;
        public float float_1;
        public float float_2;
        public float float_3;
        public float float_4;
        public string string_1;
        public string string_2;

        public GDECustomData(string key)
        {
            Key = key;
            Dictionary<string, object> data;
            if (GDEDataManager.DataDictionary.TryGetCustom(key, out data))
            {
                data.TryGetInt("int_1", out int_1);
                data.TryGetFloat("float_1", out float_1);
                data.TryGetFloat("float_2", out float_2);
                data.TryGetFloat("float_3", out float_3);
                data.TryGetFloat("float_4", out float_4);
                data.TryGetString("string_1", out string_1);
                data.TryGetString("string_2", out string_2);
            }
        }
    }
}
