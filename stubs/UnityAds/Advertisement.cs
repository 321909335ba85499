// Stand-in for Unity Ads (UnityEngine.Advertisements): once initialized every placement is ready, and
// showing one plays it to the end and reports Finished. No network.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static string gameId;

        public static void Initialize(string appId, bool testMode = false)
        {
            gameId = appId;
            Debug.Log("Unity Ads initialized (" + appId + (testMode ? ", test mode)" : ")"));
        }

        public static bool IsReady(string placementId) { return gameId != null && !string.IsNullOrEmpty(placementId); }

        public static void Show(string placementId, ShowOptions options)
        {
            ShowResult result = IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed;
            Debug.Log("Unity Ads: " + placementId + " " + result);
            if (options != null && options.resultCallback != null) options.resultCallback(result);
        }
    }
}
