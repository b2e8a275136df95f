/*
 * Records one user transaction for analytics: the origin and resulting transactions, start and end
 * times, counts of items and operations processed, and which bins were visited or skipped.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BrisaRex.DataObjects
{
    public class AnalyticsData
    {
        public string UserName { get; set; }
        public int TransactionType { get; set; }
        public int OriginTransactionInternalID { get; set; }
        public string OriginTransactionName { get; set; }
        public DateTime StartTime { get; set; }
        public int ResultingTransactionInternalID { get; set; }
        public string ResultingTransactionName { get; set; }
        public DateTime EndTime { get; set; }
        public double ItemsProcessed { get; set; }
        public double OperationsProcessed { get; set; }
        /// <summary>
        /// Neither bin list is created in this class, so both stay null until a caller assigns
        /// them.
        /// </summary>
        public List<string> BinsVisited { get; set; }
        public List<string> BinsSkipped { get; set; }
    }
}
