using System;
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Declared inside the ad library's namespace, so code using GoogleMobileAds.Api finds it by
    /// this name. No other type of the same full name may exist in this assembly.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public AdFailedToLoadEventArgs() 
        {
        }
        
        /// <summary>
        /// Gets or sets the error message.
        /// </summary>
        /// <value>The message.</value>
        public string Message {get; set;}
    }
}
