/*
 * Submits a custom screen's data, with control data nested as a sequence of control-data
 * sequences.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.RequestMessageObjects
{
    public class CustomPageDataSubmitMessage : RequestMessage
    {
        public CustomScreenSubmittedData ScreenData { get; set; }
        public IEnumerable<IEnumerable<CustomScreenSubmittedControlData>> ControlData { get; set; }
    }
}
