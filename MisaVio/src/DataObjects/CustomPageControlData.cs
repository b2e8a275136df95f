namespace MisaVio.DataObjects
{
    //A class dedicated to passing data between a control on a custom page and the control's page
    public class CustomPageControlData
    {
        /// <summary>The text typed or selected in a custom page control</summary>
        public string ControlData { get; set; }
        /// <summary>An internal ID to provide for label lookup</summary>
        public int SalesSystemInternalID { get; set; }
    }
}
