using UnityEngine;
using AudienceNetwork;
using AudienceNetwork.Utility;

namespace AudienceNetwork {
	/// <summary>
	/// Callback for when the native ad is loaded.
	/// </summary>
	public delegate void FBNativeAdBridgeCallback();

	/// <summary>
	/// Callback for when the native ad has an error.
	/// </summary>
	public delegate void FBNativeAdBridgeErrorCallback(string error);

	/// <summary>
	/// Internal callback for when the native ad is finished loading.
	/// </summary>
	internal delegate void FBNativeAdBridgeExternalCallback(int uniqueId);

	/// <summary>
	/// Internal callback for when the native ad has an error.
	/// </summary>
	internal delegate void FBNativeAdBridgeErrorExternalCallback(int uniqueId, string error);

	/// <summary>
	/// Internal callback for when the native ad validation is completed.
	/// </summary>
	public delegate void FBNativeAdHandlerValidationCallback(bool success);
}
