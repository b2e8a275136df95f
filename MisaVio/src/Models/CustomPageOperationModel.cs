/*
 * Holds the values entered on a custom page, keyed by a text label, and formats them as one block
 * of display text.
 */
using MisaVio.DataObjects;
using System;
using System.Collections.Generic;

namespace MisaVio.Models
{
    public class CustomPageOperationModel
    {
        public Dictionary<string, CustomPageControlData> ControlData { get; set; }

        public string OperationDisplayData
        {
            get
            {
                // Requires ControlData to be set, since Count is read without a null check; an
                // empty dictionary gives an empty string.
                if (ControlData.Count > 0)
                {
                    int controlDataCount = ControlData.Count;
                    string tempDisplayData = "";
                    foreach(var keypair in ControlData)
                    {
                        // The countdown marks the last entry so no trailing newline is added; e.g.
                        // entries A with x and B with y give "A: x", a newline, then "B: y", in
                        // the dictionary's enumeration order.
                        controlDataCount -= 1;
                        tempDisplayData += keypair.Key + ": " + keypair.Value.ControlData;
                        if(controlDataCount > 0)
                            tempDisplayData += Environment.NewLine;
                    }

                    return tempDisplayData;
                }

                return "";
            }
        }
    }
}
