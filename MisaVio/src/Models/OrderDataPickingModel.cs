/*
 * Carries order details for a picking screen and builds labelled text from them; each label comes
 * back empty when its value is blank.
 */
using System;

namespace MisaVio.Models
{
    public class OrderDataPickingModel
    {
        public string OrderNumber
        {
            get; set;
        }
        public string OrderNumberText
        {
            get
            {
                if (string.IsNullOrWhiteSpace(OrderNumber))
                {
                    return "";
                }
                else
                {
                    // For order 1001 this gives "Order Number: 1001"; OrderTypeText follows the
                    // same pattern.
                    return "Order Number: " + OrderNumber;
                }
            }
        }
        public string OrderType
        {
            get;set;
        }
        
        public string OrderTypeText
        {
            get
            {
                if (string.IsNullOrWhiteSpace(OrderType))
                {
                    return "";
                }
                else
                {
                    return "Order Type: " + OrderType;
                }
            }
        }

        public string CustomControlData
        {
            get;set;
        }
    };
}
