namespace GoogleMobileAds.Api
{
    /// <summary>
    /// ProductId names the product whose outcome RecordResolution records.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// Return the product ID of this purchase.
        string ProductId { get; }

        /// Record this purchase's resolution.
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
