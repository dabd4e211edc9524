using UnityEngine;
using AudienceNetwork;
using AudienceNetwork.Utility;

namespace AudienceNetwork {
	/// <summary>
	/// Callback for when the rewarded video ad is loaded.
	/// </summary>
	public delegate void FBRewardedVideoAdBridgeCallback();

	/// <summary>
	/// Callback for when the rewarded video ad has an error.
	/// </summary>
	public delegate void FBRewardedVideoAdBridgeErrorCallback(string error);

	/// <summary>
	/// Internal callback for when the rewarded video ad is finished loading.
	/// </summary>
	internal delegate void FBRewardedVideoAdBridgeExternalCallback(int uniqueId);

	/// <summary>
	/// Internal callback for when the rewarded video ad has an error.
	/// </summary>
	internal delegate void FBRewardedVideoAdBridgeErrorExternalCallback(int uniqueId, string error);
}
