// Stand-in for Unity Ads (the legacy Advertisement API): no ad is ready unless a test makes one ready.
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        private static readonly HashSet<string> _ready = new HashSet<string>();

        public static bool IsReady(string placementId)
        {
            return _ready.Contains(placementId);
        }

        /// <summary>Shows the ad: one that is ready is watched to the end, and the callback hears Finished; else Failed.</summary>
        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShowResult result = IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed;
            if (showOptions != null && showOptions.resultCallback != null)
            {
                showOptions.resultCallback(result);
            }
        }

        /// <summary>Not in Unity Ads: a test says whether that placement has an ad ready.</summary>
        public static void SetReady(string placementId, bool ready)
        {
            if (ready)
            {
                _ready.Add(placementId);
            }
            else
            {
                _ready.Remove(placementId);
            }
        }
    }

    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished,
    }

    public class ShowOptions
    {
        public System.Action<ShowResult> resultCallback;
    }
}
