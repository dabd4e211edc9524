namespace ChartboostSDK {
    /// <summary>
    /// Varied Status Bar behavior types that config the behavior regarding Status Bar
    /// </summary>
    public enum CBStatusBarBehavior{
        /// <summary>
        /// Ignore the Status Bar when displaying the video on iOS 6, or modal navigation controller on iOS7 (likely will appear over top status bar)
        /// </summary>
        Ignore = 0,  //don't check the header, just show the video (likely will appear over top status bar), or display modal navigation controller (likely will appear over top status bar)
        /// <summary>
        /// Respect the Status Bar by moving ad down out of type way, leaving visible,
        /// ad views on iOS 6, avoids using modal navigation controller on iOS 7,
        /// With this mode the Native calling viewcontroller must allow the additional time to dismiss (1.0 seconds) 
        /// (adds normal dismissWithTimeline for iOS6 to normal time of 1 second for a total of 2 seconds)
        /// </summary>
        RespectButtons = 1, //respect the header, push status bar down so that close/infer are visible, DON'T use modal nav controller
        /// <summary>
        /// Fully Respect the Status Bar by using modal navigation controller on iOS 7,
        /// With this mode the Native calling viewcontroller must allow the additional time to dismiss (1.0 seconds) 
        /// (adds normal dismissWithTimeline for iOS6 to normal time of 1 second for a total of 2 seconds)
        /// </summary>
        Respect = 2,
    }
}
