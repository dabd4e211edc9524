namespace AdColony
{
	/// <summary>
	/// Various constants used to set gender targeting.
	/// </summary>
	public enum AdMetadataGenderType
	{
		/// <summary>
		/// Values are explicit, so reordering the members keeps their numbers.
		/// </summary>
		Unknown = 0,
		Male = 1,
		Female = 2,
	}
}
