namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Receives each purchase the user starts, as an ICustomInAppPurchase.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// Called each time an in app purchase is initiated by a user.
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
