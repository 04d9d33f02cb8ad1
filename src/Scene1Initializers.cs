using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Awake initializes ads only if the user's consent was already recorded, then configures and
/// activates Google Play Games and starts sign-in, ignoring the result. Update checks every frame
/// until a banner is available, shows it once at the bottom, and then isBannerReady stops the
/// checks.
/// </summary>
public class Scene1Initializers : MonoBehaviour
{

    bool isBannerReady;

    void Awake()
    {
        if (Advertisements.Instance.UserConsentWasSet())
        {
            Advertisements.Instance.Initialize();
        }



        // Select the Google Play Games platform as our social platform implementation
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
        PlayGamesPlatform.DebugLogEnabled = true;

        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();

        // The empty callback means the game continues the same way whether sign-in succeeds or
        // fails.
        PlayGamesPlatform.Instance.Authenticate((bool success) => { });
    }

    void Update()
    {
        if (!isBannerReady && Advertisements.Instance.IsBannerAvailable())
        {
            DisplayBanner();
        }
    }

    private void DisplayBanner()
    {
        this.isBannerReady = true;
        Advertisements.Instance.ShowBanner(BannerPosition.BOTTOM, BannerType.SmartBanner);


    }

    private static System.Action<bool> sh;
    
}
