/*
 * Screen positions where a banner ad can be placed, along an edge or in a corner.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,

        Bottom,

        TopLeft,

        TopRight,

        BottomLeft,

        BottomRight,
    }
}
