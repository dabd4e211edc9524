using System;
namespace AdColony
{
	/// <summary>
	/// Various constants used to set marital status targeting.
	/// </summary>
	public enum AdMetadataMaritalStatusType
	{
		/// <summary>
		/// Values are explicit, so reordering the members keeps their numbers.
		/// </summary>
		Unknown = 0,
		Single = 1,
		Married = 2,
	}
}
