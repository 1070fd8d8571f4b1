using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// An action feedback record: the localization term of its floating title and the group that
    /// colours it.
    /// </summary>
    public class GDEActionFeedbackData
    {
        public string Key;
        public string title;
        public int group;

        public GDEActionFeedbackData(string key)
        {
            Key = key;
            Dictionary<string, object> data;
            if (GDEDataManager.DataDictionary.TryGetCustom(key, out data))
            {
                data.TryGetString("title", out title);
                data.TryGetInt("group", out group);
            }
        }
    }
}
