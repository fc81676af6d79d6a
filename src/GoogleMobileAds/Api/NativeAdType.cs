namespace GoogleMobileAds.Api
{
    /// <summary>
    /// CustomTemplate is 0, the value of an unset NativeAdType.
    /// </summary>
    public enum NativeAdType
    {
        /// A custom template native ad format.
        CustomTemplate = 0,
    }
}
