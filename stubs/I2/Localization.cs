// Stand-in for I2 Localization: the game's terms are read from Resources/Localization (one CSV line per term: Term,English,Korean); CurrentLanguage picks the column, and a change of it relocalizes the enabled Localize components.
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        private static string _currentLanguage = "English";

        public static string CurrentLanguage
        {
            get { return _currentLanguage; }
            set
            {
                if (_currentLanguage == value)
                {
                    return;
                }
                _currentLanguage = value;
                foreach (MonoBehaviour b in Engine.Behaviours.ToArray())
                {
                    if (b is Localize && Engine.IsRunning(b))
                    {
                        ((Localize)b).OnLocalize();
                    }
                }
            }
        }
    }

    public class Localize : MonoBehaviour
    {
        /// <summary>The text a Localize component is about to show, for its callbacks to change.</summary>
        public static string MainTranslation { get; set; }

        public string Term;
        public UnityEvent LocalizeCallBack = new UnityEvent();

        /// <summary>Shows the term's translation on this object's text, after the callback has had its say.</summary>
        public void OnLocalize()
        {
            MainTranslation = ScriptLocalization.Get(Term);
            LocalizeCallBack.Invoke();
            TMP_Text text = GetComponent<TMP_Text>();
            if (text != null)
            {
                text.text = MainTranslation;
            }
        }
    }

    public static class ScriptLocalization
    {
        private static string[] _languages;
        private static Dictionary<string, string[]> _terms;

        /// <summary>The term's text in the current language; empty when it has none.</summary>
        public static string Get(string Term)
        {
            if (_terms == null)
            {
                Load();
            }
            string[] row;
            int column = Array.IndexOf(_languages, LocalizationManager.CurrentLanguage) + 1;
            if (column <= 0 || !_terms.TryGetValue(Term, out row) || column >= row.Length)
            {
                return "";
            }
            return row[column];
        }

        private static void Load()
        {
            _terms = new Dictionary<string, string[]>();
            _languages = new string[0];
            TextAsset asset = Resources.Load<TextAsset>("Localization");
            if (asset == null)
            {
                return;
            }
            string[] lines = asset.text.Replace("\r", "").Split('\n');
            // The header names the languages after the Term column.
            string[] header = lines[0].Split(',');
            _languages = new string[header.Length - 1];
            Array.Copy(header, 1, _languages, 0, _languages.Length);
            for (int i = 1; i < lines.Length; ++i)
            {
                string[] row = lines[i].Split(',');
                _terms[row[0]] = row;
            }
        }

        public static class Lobby
        {
            public static string option_graphic_low
            {
                get { return Get("Lobby/option_graphic_low"); }
            }

            public static string option_graphic_mid
            {
                get { return Get("Lobby/option_graphic_mid"); }
            }

            public static string option_graphic_high
            {
                get { return Get("Lobby/option_graphic_high"); }
            }

            public static string option_sound_music
            {
                get { return Get("Lobby/option_sound_music"); }
            }

            public static string option_sound_sfx
            {
                get { return Get("Lobby/option_sound_sfx"); }
            }
        }
    }
}
