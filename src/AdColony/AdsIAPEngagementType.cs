namespace AdColony
{
	/// <summary>
	/// Various constants used to represent IAP engagement type.
	/// </summary>
	public enum AdsIAPEngagementType
	{
		/// <summary>
		/// Implicit values 0, 1 follow declaration order, so add new members at the end.
		/// </summary>
		AdColonyIAPEngagementEndCard,
		AdColonyIAPEngagementOverlay
	}
}
