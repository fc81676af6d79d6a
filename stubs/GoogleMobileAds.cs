// Stand-in for the Google Mobile Ads SDK's rewarded video: no ad network here, so no video is
// loaded; only a test's own call sets `loaded`.
namespace GoogleMobileAds.Api
{
	public class RewardBasedVideoAd
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
		public bool loaded;

		public bool IsLoaded()
		{
			return loaded;
		}
	}
}
