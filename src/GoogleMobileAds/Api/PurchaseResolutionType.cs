namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Values are implicit from 0, so reordering members renumbers them.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// Resolution when the purchase failed.
        Failure,
        /// Resolution when the purchase was processed successfully by the app.
        Success,
        /// Resolution when the user cancelled the purchase.
        Cancelled,
        /// Resolution when the product is not a valid product on iOS.
        InvalidProduct,
    }
}
