// Stand-in for the ad service (AppAdvisory.Ads.AdsManager). There is no ad network here, so no
// video is ever watched: ShowRewardedVideo answers false. Only a test's own call may set
// videoWatched, to try the branch of a watched video.
using System;

namespace AppAdvisory.Ads
{
    public class AdsManager
    {
        public static AdsManager instance = new AdsManager();

        public bool videoWatched;

        public void ShowRewardedVideo(Action<bool> callback)
        {
            callback(videoWatched);
        }
    }
}
