namespace GoogleMobileAds.Api
{
    /// Provides information about an in app purchase and the means to finalize it.
    public interface IInAppPurchaseResult
    {
        /// The SKU of the purchased product.
        string ProductId { get; }

        /// Completes the purchase.
        void FinishPurchase();
    }
}
