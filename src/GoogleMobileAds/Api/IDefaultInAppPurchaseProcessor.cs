namespace GoogleMobileAds.Api
{
    /// <summary>
    /// IsValidPurchase takes a SKU string. ProcessCompletedInAppPurchase gets a result whose
    /// FinishPurchase completes it.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// Public key used for in app purchases on Android.
        string AndroidPublicKey { get; }


        /// Handles a completed in app purchase result.
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// Allows you to check if your SKU is registered to be a Custom InAppPurchase
        bool IsValidPurchase(string sku);
    }
}
