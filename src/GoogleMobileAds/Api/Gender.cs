namespace GoogleMobileAds.Api
{
    // Describes the gender of the user.
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so default(Gender) is Unknown.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
