// Stand-in for Anti-Cheat Toolkit's ObscuredPrefs: stores plainly through PlayerPrefs (no obscuring, no decoder).
using UnityEngine;

namespace CodeStage.AntiCheat.Storage
{
    public static class ObscuredPrefs
    {
        public static void SetString(string key, string value)
        {
            PlayerPrefs.SetString(key, value);
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return PlayerPrefs.GetString(key, defaultValue);
        }

        public static void Save()
        {
            PlayerPrefs.Save();
        }
    }
}
