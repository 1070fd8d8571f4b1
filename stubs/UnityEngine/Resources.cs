// Stand-in for Unity's Resources and TextAsset: reads the game's data files copied beside the program from src/Resources.
using System;
using System.IO;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; private set; }

        public TextAsset(string text)
        {
            this.text = text;
        }
    }

    public static class Resources
    {
        /// <summary>Loads Resources/{path}.* (any extension); null when there is none.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            if (typeof(T) != typeof(TextAsset) || !Directory.Exists(dir))
            {
                return null;
            }
            foreach (string file in Directory.GetFiles(dir, Path.GetFileName(path) + ".*"))
            {
                TextAsset asset = new TextAsset(File.ReadAllText(file));
                asset.name = Path.GetFileName(path);
                return asset as T;
            }
            return null;
        }
    }
}
