/*
 * Gender values for an ad request; Unknown is first, so it is the default.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,

        Male,

        Female,
    }
}
