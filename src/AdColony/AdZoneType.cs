namespace AdColony
{
	/// <summary>
	/// Various constants used to represent ad zone type.
	/// </summary>
	public enum AdZoneType
	{
		/// <summary>
		/// Implicit values 0, 1, 2 follow declaration order, so add new members at the end.
		/// </summary>
		AdColonyZoneTypeInterstitial,
		AdColonyZoneTypeBanner,
		AdColonyZoneTypeNative
	}
}
