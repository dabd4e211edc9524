namespace GoogleMobileAds.Common
{
	// Represents a client for interacting with the mobile ads SDK.
	public interface IMobileAdsClient
	{
		void Initialize(string appId);
	}
}
