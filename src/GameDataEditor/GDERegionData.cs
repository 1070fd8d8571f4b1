/*
 * Builds a region's record from GDEDataManager.DataDictionary when constructed, reading each field
 * under the key of the same name. With no record for the key, every int stays 0 and every string
 * null. Unlock conditions and rewards each come as three numbered groups of three values.
 */
using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// A region record: its first platform, the three conditions that unlock it, and what unlocking
    /// it gives.
    /// </summary>
    public class GDERegionData
    {
        public string Key;
        public int index;
        public string platform_id_1;

        /// <summary>
        /// Each condition's number, int and string fit CalculateRegionUnlockConditionCount's
        /// conName, conValue and conKey. Number 1 counts the viewers of the platform keyed by the
        /// string, or 0 when no such platform is found. Number 2 counts stars, number 3 counts
        /// likes, and any other number counts 0.
        /// </summary>
        public int unlock_condition1;
        public int unlock_condition1_int_1;
        public string unlock_condition1_string_1;
        public int unlock_condition2;
        public int unlock_condition2_int_1;
        public string unlock_condition2_string_1;
        public int unlock_condition3;
        public int unlock_condition3_int_1;
        public string unlock_condition3_string_1;

        /// <summary>
        /// Reward n is a category with an int and a string, read under reward_n_category,
        /// reward_n_int and reward_n_string.
        /// </summary>
        public int reward_1_category;
        public int reward_1_int;
        public string reward_1_string;
        public int reward_2_category;
        public int reward_2_int;
        public string reward_2_string;
        public int reward_3_category;
        public int reward_3_int;
        public string reward_3_string;

        public string seq_unlock_1;
        public string seq_unlock_2;
        public string seq_unlock_3;

        public GDERegionData(string key)
        {
            Key = key;
            Dictionary<string, object> data;
            // Only a found record is read; otherwise the object carries nothing but its Key.
            if (GDEDataManager.DataDictionary.TryGetCustom(key, out data))
            {
                data.TryGetInt("index", out index);
                data.TryGetString("platform_id_1", out platform_id_1);
                data.TryGetInt("unlock_condition1", out unlock_condition1);
                data.TryGetInt("unlock_condition1_int_1", out unlock_condition1_int_1);
                data.TryGetString("unlock_condition1_string_1", out unlock_condition1_string_1);
                data.TryGetInt("unlock_condition2", out unlock_condition2);
                data.TryGetInt("unlock_condition2_int_1", out unlock_condition2_int_1);
                data.TryGetString("unlock_condition2_string_1", out unlock_condition2_string_1);
                data.TryGetInt("unlock_condition3", out unlock_condition3);
                data.TryGetInt("unlock_condition3_int_1", out unlock_condition3_int_1);
                data.TryGetString("unlock_condition3_string_1", out unlock_condition3_string_1);
                data.TryGetInt("reward_1_category", out reward_1_category);
                data.TryGetInt("reward_1_int", out reward_1_int);
                data.TryGetString("reward_1_string", out reward_1_string);
                data.TryGetInt("reward_2_category", out reward_2_category);
                data.TryGetInt("reward_2_int", out reward_2_int);
                data.TryGetString("reward_2_string", out reward_2_string);
                data.TryGetInt("reward_3_category", out reward_3_category);
                data.TryGetInt("reward_3_int", out reward_3_int);
                data.TryGetString("reward_3_string", out reward_3_string);
                data.TryGetString("seq_unlock_1", out seq_unlock_1);
                data.TryGetString("seq_unlock_2", out seq_unlock_2);
                data.TryGetString("seq_unlock_3", out seq_unlock_3);
            }
        }
    }
}
