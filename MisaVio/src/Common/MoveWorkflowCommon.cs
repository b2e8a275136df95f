using MisaVio.Models;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using System.Collections.Generic;

namespace MisaVio.Common
{
    /// <summary>
    /// A class containing functionality common to both phone and tablet move workflow page model.
    /// </summary>
    public class MoveWorkflowCommon
    {
        /// <summary>
        /// A queue for serial number validation web requests.
        /// </summary>
        public static Queue<ValidateInventoryNumberRequestMessage> QueuedInventoryNumberValidations;
    }
}
