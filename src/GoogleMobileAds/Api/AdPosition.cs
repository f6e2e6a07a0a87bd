namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enumerates possible positions for the banner.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top is the first member, so it is the value of an unset AdPosition field.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}
