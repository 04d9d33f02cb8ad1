// Stand-in for the Google Mobile Ads plug-in: its namespace only, which the scripts import and do not call.
namespace GoogleMobileAds.Api
{
    public class MobileAds { }
}
