/*
 * Outcomes that a custom purchase can be resolved with, and the purchase interface, which exposes
 * a product id and records one such outcome.
 */
namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    {
        Failure,

        Success,

        Cancelled,

        InvalidProduct,
    }

    public interface ICustomInAppPurchase
    {
        string ProductId { get; }

        void RecordResolution(PurchaseResolutionType resolution);
    }
}
