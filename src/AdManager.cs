/// <summary>
/// Wraps the Advertisements plugin: it shows a bottom smart banner, an interstitial, or a rewarded
/// video that calls GamePlayManager's PlayOn only when the video completes.
/// </summary>
public class AdManager : SingletonParent<AdManager>
{
    public void ShowBanner()
    {
        Advertisements.Instance.ShowBanner(BannerPosition.BOTTOM, BannerType.SmartBanner);
    }

    public void ShowInterstitial()
    {
        Advertisements.Instance.ShowInterstitial();
    }

    public void ShowRewardBasedVideo()
    {
        Advertisements.Instance.ShowRewardedVideo(CompleteMethod);
    }

    void CompleteMethod(bool completed)
    {
        if (completed)
        {
            GamePlayManager.s_Instance.PlayOn();
        }
    }
}
