using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    // Represents the gender of the user.
    public enum Gender
    {
        /// <summary>
        /// Explicit values keep the numbering stable for code that stores or passes the gender as a
        /// number.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
