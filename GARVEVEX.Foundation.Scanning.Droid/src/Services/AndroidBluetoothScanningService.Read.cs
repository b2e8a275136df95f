using System;
using GARVEVEX.Foundation.Scanning.Models;

namespace GARVEVEX.Foundation.Scanning.Droid.Services
{
    public partial class AndroidBluetoothScanningService
    {
        /// <summary>
        /// Passes the ReadAsync result to the callback, as the other device services do.
        /// </summary>
        public override void Read(Action<BarcodeResult> onRead)
        {
            ReadAsync().ContinueWith(x => onRead(x.Result));
        }
    }
}
