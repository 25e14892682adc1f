namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Constants used to indicate a user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, the default when no gender is supplied.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
