namespace AdColony
{
	/// <summary>
	/// Various constants representing ad orientation type.
	/// </summary>
	public enum AdOrientationType
	{
		/// <summary>
		/// Implicit values 0, 1, 2 follow declaration order, so add new members at the end.
		/// </summary>
		AdColonyOrientationPortrait,
		AdColonyOrientationLandscape,
		AdColonyOrientationAll
	}
}
