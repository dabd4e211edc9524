using UnityEngine;
using AudienceNetwork;
using AudienceNetwork.Utility;

namespace AudienceNetwork {
	/// <summary>
	/// Banner ad size constants
	/// </summary>
	public enum AdSize {
		/// <summary>
		/// 320 x 50
		/// </summary>
		BANNER_HEIGHT_50 = 0,
		/// <summary>
		/// 320 x 90
		/// </summary>
		BANNER_HEIGHT_90 = 1,
		/// <summary>
		/// 300 x 250
		/// </summary>
		RECTANGLE_HEIGHT_250 = 2
	}

	/// <summary>
	/// Callback for when the ad view is loaded.
	/// </summary>
	public delegate void FBAdViewBridgeCallback();

	/// <summary>
	/// Callback for when the ad view has an error.
	/// </summary>
	public delegate void FBAdViewBridgeErrorCallback(string error);

	/// <summary>
	/// Internal callback for when the ad view is finished loading.
	/// </summary>
	internal delegate void FBAdViewBridgeExternalCallback(int uniqueId);

	/// <summary>
	/// Internal callback for when the ad view has an error.
	/// </summary>
	internal delegate void FBAdViewBridgeErrorExternalCallback(int uniqueId, string error);

	/// <summary>
	/// Internal contract for SDK-wide ad settings. It is separate from the per-ad callbacks above
	/// and hidden outside this assembly.
	/// </summary>
	internal interface IAdSettingsBridge {
		/// <summary>
		/// deviceID names a device that should be treated as a test device.
		/// </summary>
		void addTestDevice(string deviceID);
		void setUrlPrefix(string urlPrefix);
	}
}
