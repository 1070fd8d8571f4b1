/*
 * Reads one platform's record out of GDEDataManager.DataDictionary by key when the object is
 * built. A key with no record leaves the ints at zero and the strings null. The six rewards sit in
 * arrays of seven so that each reward's number in the data is also its array index; slot 0 is
 * never written.
 */
using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// A platform record: its place in its region and the six rewards its viewer count earns.
    /// </summary>
    public class GDEPlatformData
    {
        public string Key;
        public int index;
        public string name;
        public string region;

        public int[] reward_category = new int[7];
        public string[] reward_string = new string[7];
        public int[] reward_threshold = new int[7];

        public int reward_6_threshold
        {
            get { return reward_threshold[6]; }
        }

        public GDEPlatformData(string key)
        {
            Key = key;
            Dictionary<string, object> data;
            if (GDEDataManager.DataDictionary.TryGetCustom(key, out data))
            {
                data.TryGetInt("index", out index);
                data.TryGetString("name", out name);
                data.TryGetString("region", out region);
                // For i = 3 the keys read are reward_3_category, reward_3_string and
                // reward_3_threshold, and their values land at index 3 of the three arrays.
                for (int i = 1; i <= 6; ++i)
                {
                    data.TryGetInt("reward_" + i + "_category", out reward_category[i]);
                    data.TryGetString("reward_" + i + "_string", out reward_string[i]);
                    data.TryGetInt("reward_" + i + "_threshold", out reward_threshold[i]);
                }
            }
        }
    }
}
