/*
 * Contract for reading a custom native template ad: template id, asset names, text and image bytes
 * by key, plus click and impression recording.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Common {
	public interface ICustomNativeTemplateClient {
		string GetTemplateId ();

		byte[] GetImageByteArray (string key);

		List<string> GetAvailableAssetNames ();

		string GetText (string key);

		void PerformClick (string assetName);

		void RecordImpression ();
	}
}
