namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The ad position.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// The bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// The top-left corner of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// The top-right corner of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// The bottom-left corner of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// The bottom-right corner of the screen.
        /// </summary>
        BottomRight,

        /// <summary>
        /// Centered relative to the screen.
        /// </summary>
        Center
    }
}
