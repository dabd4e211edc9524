namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Ad type of the native ad to represent.
	/// </summary>
	public enum NativeAdType
	{
		/// <summary>
		/// This is the only member, so its value is 0.
		/// </summary>
		CustomTemplate,
	}
}
