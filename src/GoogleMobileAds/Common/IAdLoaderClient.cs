/*
 * Platform client that loads ads for a request and reports either a load failure or a loaded
 * custom native template ad through events.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> onCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
