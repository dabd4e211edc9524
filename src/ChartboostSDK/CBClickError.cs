namespace ChartboostSDK {
	///<summary>
	///  Error types used in didFailToRecordClick(ChartboostClickError=>)
	///  indicating why a click did not finish loading.
	/// </summary>
	public enum CBClickError {
		/// <summary>
		/// The click URI was invalid,
		/// </summary>
		UriInvalid = 0,
		/// <summary>
		/// Click URI not recognized.
		/// </summary>
		UriUnrecognized = 1,
		/// <summary>
		/// Age verification failed.
		/// </summary>
		AgeGateFailure = 2,
		/// <summary>
		/// An internal SDK error occured.
		/// </summary>
		Internal = 3,
	}
}
