namespace GameDataEditor
{
    /// <summary>
    /// A hostile citizen's record; HostileCitizen holds one but reads none of its fields.
    /// </summary>
    public class GDEHostileCitizenData
    {
        public string Key;

        public GDEHostileCitizenData(string key)
        {
            Key = key;
        }
    }
}
