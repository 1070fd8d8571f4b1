// Stand-in for Ytop's coupon API: no code is a bonus code unless a test registers it.
using System.Collections.Generic;

public static class YtopApi
{
    private static readonly HashSet<string> _bonusCodes = new HashSet<string>();

    /// <summary>The test's part: makes the code a bonus code.</summary>
    public static void RegisterBonusCode(string code)
    {
        _bonusCodes.Add(code);
    }

    public static bool isBonusEnabled(string code)
    {
        return _bonusCodes.Contains(code);
    }
}
