namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Gender of the user for ad targeting.
	/// </summary>
	public enum Gender
	{
		/// <summary>
		/// Values are explicit, so reordering the members keeps their numbers.
		/// </summary>
		Unknown = 0,
		Male = 1,
		Female = 2,
	}
}
