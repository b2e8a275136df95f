namespace GARVEVEX.Foundation.Scanning.Droid.Constants
{
    /// <summary>
    /// Enumeration containing available <see cref="IBarcodeScanner"/>s for Android devices.
    /// </summary>
    public enum DroidScannerType
    {
        /// <summary>
        /// The default.
        /// </summary>
        Default = 0,
        /// <summary>
        /// Camera-based scanner <see cref="CameraScanner"/>.
        /// </summary>
        Camera = 10,
        /// <summary>
        /// Zebra scanner <see cref="ZebraScanner"/>.
        /// </summary>
        Zebra = 20,
        /// <summary>
        /// Honeywell scanner <see cref="HoneywellScanner"/>.
        /// </summary>
        Honeywell = 30,
        /// <summary>
        /// Panasonic scanner <see cref="PanasonicScanner"/>.
        /// </summary>
        Panasonic = 40,
        /// <summary>
        /// Dordario scanner <see cref="DordarioScanner"/>.
        /// </summary>
        Dordario = 50,
        /// <summary>
        /// Datalogic scanner <see cref="DatalogicScanner"/>.
        /// </summary>
        Datalogic = 60,
        /// <summary>
        /// Keyence scanner <see cref="KeyenceScanner"/>.
        /// </summary>
        Keyence = 70
    }
}
