namespace ChartboostSDK {
	///<summary>
	/// Indicates what type of level was reached for a level event.
	/// </summary>
	public enum CBLevelType : int {
		///<summary>
		/// The level is a new high score(eg completed the last level of a video game).
		/// </summary>
		HIGHEST_LEVEL_REACHED = 1,
		///<summary>
		/// The level is the next sequential level that simply advances current progress.\n
		/// Examples: level X of Y in a game, Stage X (of infinite stages), Round X, Match X while playing best of Y (even if it is a final round).
		/// </summary>
		CURRENT_AREA = 2,
		///<summary>
		/// The level is a repeatable area that implied no acheivement.\n
		/// Examples: Character leveling up in combat encounters.
		/// </summary>
		CHARACTER_LEVEL = 3,
		///<summary>
		/// The level is a sequential measurement that does not progress forward.\n
		/// Examples: Nest level 0(nothing), Nest level 1, Nest level 2 where advancing at a nest is not preferred for the player.
		/// </summary>
		OTHER_SEQUENTIAL = 4,
		///<summary>
		/// The level is a non sequential measurement of any prupose.
		/// </summary>
		OTHER_NONSEQUENTIAL = 5,
	}
}
