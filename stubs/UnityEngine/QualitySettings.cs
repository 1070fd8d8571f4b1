// Stand-in for Unity's QualitySettings: three levels, 0 (low) to 2 (high), kept as set.
namespace UnityEngine
{
    public static class QualitySettings
    {
        private static int _level = 1;

        public static string[] names
        {
            get { return new string[] { "Low", "Medium", "High" }; }
        }

        public static int GetQualityLevel()
        {
            return _level;
        }

        public static void SetQualityLevel(int index)
        {
            _level = Mathf.Clamp(index, 0, names.Length - 1);
        }
    }
}
