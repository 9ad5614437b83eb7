namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the position of a banner on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Values match the numeric positions used by the native layer.
        /// </summary>
        Top = 0,
        Bottom = 1
    }
}
