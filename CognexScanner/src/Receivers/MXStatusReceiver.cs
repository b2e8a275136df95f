/*
 * Maps status broadcasts to fixed human-readable status texts and raises them through
 * StatusUpdate. The action constants also serve as the registering scanner's filter entries, and
 * DeviceTypeQueryAction is the query that scanner sends. Actions that match none of the branches
 * raise nothing.
 */
using Android.Content;
using System;

namespace CognexScanner.Receivers
{
    [BroadcastReceiver]
    public class MXStatusReceiver : BroadcastReceiver
    {
        public event EventHandler<MXStatusEventArgs> StatusUpdate;
        public const string DeviceTypeQueryAction = "com.cognex.mxconnect.query.DEVICE_TYPE";
        public const string DeviceTypeResponseAction = "com.cognex.mxconnect.response.DEVICE_TYPE";
        public const string ReaderNotAvailableAction = "com.cognex.mxconnect.status.READER_NOT_AVAILABLE";
        public const string ReaderAvailableAction = "com.cognex.mxconnect.status.READER_AVAILABLE";
        public const string MXAttachedAction = "com.cognex.mxconnect.action.MX_ATTACHED";
        public const string MXDetachedAction = "com.cognex.mxconnect.action.MX_DETACHED";

        public override void OnReceive(Context context, Intent intent)
        {
            string action = intent.Action;
            if (action == DeviceTypeResponseAction)
            {
                string deviceType = intent.GetStringExtra("value");
                // The value extra is compared with the not-available action string, and any other
                // value, including null when the extra is missing, reports the reader as
                // available. For example, a value equal to ReaderNotAvailableAction gives not
                // available, and an absent value gives available.
                if (deviceType != ReaderNotAvailableAction)
                {
                    StatusUpdate?.Invoke(this, new MXStatusEventArgs("Barcode reader available"));
                }
                else
                {
                    StatusUpdate?.Invoke(this, new MXStatusEventArgs("Barcode reader not available"));
                }
            }
            else if (action == ReaderNotAvailableAction)
            {
                StatusUpdate?.Invoke(this, new MXStatusEventArgs("Barcode reader not available"));
            }
            else if (action == ReaderAvailableAction)
            {
                StatusUpdate?.Invoke(this, new MXStatusEventArgs("Barcode reader available"));
            }
            else if (action == MXAttachedAction)
            {
                StatusUpdate?.Invoke(this, new MXStatusEventArgs("MX device attached"));
            }
            else if (action == MXDetachedAction)
            {
                StatusUpdate?.Invoke(this, new MXStatusEventArgs("MX device detached"));
            }
        }
    }
}
