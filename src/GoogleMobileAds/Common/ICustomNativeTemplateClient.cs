using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // Interface for native classes to implement for clients interacting with ads form non c# based
    // platforms and clients.
    internal interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        /// <summary>
        /// Returns the raw image bytes for the named asset key.
        /// </summary>
        byte[] GetImageByteArray(string key);

        // Returns a `List` of `string`s instead of a `string[]` so that the declared return type
        // does not need to be changed to `string[]` evertime a new asset  is defined.
        List<string> GetAvailableAssetNames();

        string GetText(string key);

        /// <summary>
        /// Passes a click on the named asset to the platform SDK.
        /// </summary>
        void PerformClick(string assetName);

        /// <summary>
        /// Reports an impression for this ad.
        /// </summary>
        void RecordImpression();
    }
}
