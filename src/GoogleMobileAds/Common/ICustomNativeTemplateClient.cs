using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	// Represents a custom native template client that can be called to perform
	// various actions on a custom native template ad.
	public interface ICustomNativeTemplateClient
	{
		string GetTemplateId();

		/// <summary>
		/// The key names an asset; GetAvailableAssetNames lists the names this ad offers.
		/// </summary>
		byte[] GetImageByteArray(string key);

		List<string> GetAvailableAssetNames();

		string GetText(string key);

		/// <summary>
		/// assetName tells the ad which asset was clicked.
		/// </summary>
		void PerformClick(string assetName);

		void RecordImpression();
	}
}
