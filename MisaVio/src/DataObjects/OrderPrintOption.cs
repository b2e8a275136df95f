namespace MisaVio.DataObjects
{
    //Settings for printing document types that are not based on workflows
    //Order workflow types
    //Order event workflow types
    public class OrderPrintOption
    {
        /// <summary>
        /// The option sent for printing and whether labels print for that order or event.
        /// </summary>
        public string WorkflowOptionToPrint { get; set; }
        public bool LabelPrintEnabled { get; set; }
    }
}
