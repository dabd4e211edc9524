namespace AdColony
{
	/// <summary>
	/// Various constants used to set education level targeting.
	/// </summary>
	public enum AdMetadataEducationLevelType
	{
		/// <summary>
		/// Values are explicit, so reordering the members keeps their numbers.
		/// </summary>
		Unknown = 0,
		GradeSchool = 1,
		SomeHighSchool = 2,
		HighSchool = 3,
		SomeCollege = 4,
		AssociateDegree = 5,
		BachelorDegree = 6,
		GraduateDegree = 7,
	}
}
