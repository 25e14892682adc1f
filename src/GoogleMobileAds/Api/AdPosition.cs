namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Positions available when creating a banner ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top is 0, so it is the default when unset.
        /// </summary>
        Top,
        Bottom
    }
}
