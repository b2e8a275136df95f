/*
 * Turns read-result broadcasts into ReadResults events, passing on only reads whose goodread extra
 * is true.
 */
using Android.Content;
using System;

namespace CognexScanner.Receivers
{
    [BroadcastReceiver]
    public class MXReadResultReceiver : BroadcastReceiver
    {
        public event EventHandler<ReadResultEventArgs> ReadResults;

        public override void OnReceive(Context context, Intent intent)
        { 
            // A missing goodread extra counts as false, so such broadcasts are dropped; the string
            // extras may still be null.
            bool success = intent.GetBooleanExtra("goodread", false);
            if (success)
            {
                String resultCode = intent.GetStringExtra("read_string");
                string symbology = intent.GetStringExtra("symbology");
                ReadResults?.Invoke(this, new ReadResultEventArgs(resultCode, symbology));
            }
        }
    }
}
