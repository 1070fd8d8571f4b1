/*
 * Loads a trap's settings from GDEDataManager.DataDictionary by key when constructed: two flags,
 * two ints, five floats and one string, each under a key of its own name. A key with no record
 * leaves the flags false, the numbers zero and the string null.
 */
using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// A trap's settings; what each numbered field means is up to the trap that reads it.
    /// </summary>
    public class GDETrapData
    {
        public string Key;
        public bool bool_1;
        public bool bool_2;
        public int int_1;
        public int int_2;
        public float float_1;
        public float float_2;
        public float float_3;
        public float float_4;
        public float float_5;
        public string string_1;

        public GDETrapData(string key)
        {
            Key = key;
            Dictionary<string, object> data;
            // The reads don't depend on one another, so adding a slot takes one field and one
            // TryGet call with the matching key.
            if (GDEDataManager.DataDictionary.TryGetCustom(key, out data))
            {
                data.TryGetBool("bool_1", out bool_1);
                data.TryGetBool("bool_2", out bool_2);
                data.TryGetInt("int_1", out int_1);
                data.TryGetInt("int_2", out int_2);
                data.TryGetFloat("float_1", out float_1);
                data.TryGetFloat("float_2", out float_2);
                data.TryGetFloat("float_3", out float_3);
                data.TryGetFloat("float_4", out float_4);
                data.TryGetFloat("float_5", out float_5);
                data.TryGetString("string_1", out string_1);
            }
        }
    }
}
