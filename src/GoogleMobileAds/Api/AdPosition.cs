namespace GoogleMobileAds.Api
{
    /// A handful of pre-configured positions on the screen where an ad can be placed.
    public enum AdPosition
    {
        /// Placed at the top of the designated area.
        Top = 0,

        /// Placed at the bottom of the designated area.
        Bottom = 1,

        /// Placed in the top-left corner of the designated area.
        TopLeft = 2,

        /// Placed in the top-right corner of the designated area.
        TopRight = 3,

        /// Placed in the bottom-left corner of the designated area.
        BottomLeft = 4,

        /// Placed in the bottom-right corner of the designated area.
        BottomRight = 5,
    }
}
