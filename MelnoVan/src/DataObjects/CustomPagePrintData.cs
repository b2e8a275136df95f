namespace MelnoVan.DataObjects
{
    /// <summary>
    /// Class to send to the printer, to fill the fields of a label.
    /// </summary>
    public class CustomPagePrintData
    {
        /// <summary>
        /// Provides a name for a control on a page.
        /// </summary>
        public string ControlName { get; set; }
        /// <summary>
        /// Provides a label for a control on a page.
        /// </summary>
        public string ControlLabel { get; set; }
        /// <summary>
        /// Provides a text or display value for a control on a page.
        /// </summary>
        public string ControlData { get; set; }
    }
}
