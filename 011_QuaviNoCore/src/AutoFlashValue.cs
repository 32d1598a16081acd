namespace QuaviNo.Core
{
    /// <summary>
    /// Flash setting kept in Calibration.FlashType; the values are the ones the camera screens
    /// map to the camera's flash modes.
    /// </summary>
    public enum AutoFlashValue
    {
        On = 0,
        Off = 1,
        Auto = 2,
    }
}
