// Stand-in for the mobile ads plug-in (ad service): prints each ad it is asked for and completes every rewarded video.
using System;
using UnityEngine;

public enum BannerPosition { BOTTOM }

public enum BannerType { SmartBanner }

public class Advertisements
{
    public static readonly Advertisements Instance = new Advertisements();
    bool initialized;

    public bool UserConsentWasSet() => true;

    public void Initialize() { initialized = true; Debug.Log("Ads: initialised"); }

    public bool IsBannerAvailable() => initialized;

    public void ShowBanner(BannerPosition position, BannerType type) => Debug.Log("Ads: banner");

    public void ShowInterstitial() => Debug.Log("Ads: interstitial");

    public void ShowRewardedVideo(Action<bool> completeMethod) { Debug.Log("Ads: rewarded video"); completeMethod(true); }
}
