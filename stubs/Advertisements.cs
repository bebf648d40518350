// Stand-in for Unity Ads: no ad is shown, and each rewarded video counts as watched to the end.
using System;

namespace UnityEngine.Advertisements {
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement {
        public static void Show(string placementId, ShowOptions options) {
            options.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
