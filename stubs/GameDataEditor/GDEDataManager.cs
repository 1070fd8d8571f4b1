// Stand-in for Game Data Editor's runtime: loads the game data (Resources/gde_data, one JSON object per record key) and answers by key and by schema.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using UnityEngine;

namespace GameDataEditor
{
    public static class GDEDataManager
    {
        private static Dictionary<string, object> _data;

        /// <summary>Every record by key; the data is loaded from Resources/gde_data on first use.</summary>
        public static Dictionary<string, object> DataDictionary
        {
            get
            {
                if (_data == null)
                {
                    Init("gde_data");
                }
                return _data;
            }
        }

        public static bool Init(string dataFilePath)
        {
            TextAsset asset = Resources.Load<TextAsset>(dataFilePath);
            _data = new Dictionary<string, object>();
            if (asset == null)
            {
                return false;
            }
            using (JsonDocument doc = JsonDocument.Parse(asset.text, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
            {
                foreach (JsonProperty record in doc.RootElement.EnumerateObject())
                {
                    _data[record.Name] = Convert(record.Value);
                }
            }
            return true;
        }

        public static bool GetAllDataKeysBySchema(string schema, out List<string> dataKeys)
        {
            dataKeys = new List<string>();
            foreach (KeyValuePair<string, object> pair in DataDictionary)
            {
                Dictionary<string, object> record = pair.Value as Dictionary<string, object>;
                object name;
                if (record != null && record.TryGetValue("_gdeSchema", out name) && schema.Equals(name))
                {
                    dataKeys.Add(pair.Key);
                }
            }
            return dataKeys.Count > 0;
        }

        private static object Convert(JsonElement e)
        {
            switch (e.ValueKind)
            {
            case JsonValueKind.Object:
                Dictionary<string, object> obj = new Dictionary<string, object>();
                foreach (JsonProperty p in e.EnumerateObject())
                {
                    obj[p.Name] = Convert(p.Value);
                }
                return obj;
            case JsonValueKind.Array:
                List<object> list = new List<object>();
                foreach (JsonElement item in e.EnumerateArray())
                {
                    list.Add(Convert(item));
                }
                return list;
            case JsonValueKind.String:
                return e.GetString();
            case JsonValueKind.Number:
                return e.GetDouble();
            case JsonValueKind.True:
                return true;
            case JsonValueKind.False:
                return false;
            default:
                return null;
            }
        }
    }

    /// <summary>Typed reads of a record's fields, as the generated data classes use them.</summary>
    public static class GDEDataExtensions
    {
        public static bool TryGetCustom(this Dictionary<string, object> dict, string key, out Dictionary<string, object> value)
        {
            object raw;
            value = dict.TryGetValue(key, out raw) ? raw as Dictionary<string, object> : null;
            return value != null;
        }

        public static bool TryGetInt(this Dictionary<string, object> dict, string key, out int value)
        {
            object raw;
            value = dict.TryGetValue(key, out raw) && raw is double ? (int)(double)raw : 0;
            return raw is double;
        }

        public static bool TryGetFloat(this Dictionary<string, object> dict, string key, out float value)
        {
            object raw;
            value = dict.TryGetValue(key, out raw) && raw is double ? (float)(double)raw : 0.0f;
            return raw is double;
        }

        public static bool TryGetBool(this Dictionary<string, object> dict, string key, out bool value)
        {
            object raw;
            value = dict.TryGetValue(key, out raw) && raw is bool && (bool)raw;
            return raw is bool;
        }

        public static bool TryGetString(this Dictionary<string, object> dict, string key, out string value)
        {
            object raw;
            value = dict.TryGetValue(key, out raw) ? raw as string : null;
            return value != null;
        }
    }
}
