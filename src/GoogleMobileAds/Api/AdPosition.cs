namespace GoogleMobileAds.Api
{
    // Represents a banner's position on the screen of the device.
    public enum AdPosition
    {
        /// <summary>
        /// Members number from 0 in this order. Inserting one renumbers those after it.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
