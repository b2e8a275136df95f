/*
 * Turns Android broadcasts that carry decoded barcodes into scan events for the IDeviceScanner
 * interface. OpenScanner subscribes to one ScannerReceiver and registers it for the decode action.
 * Each broadcast's "barcode_string" extra then flows through DataReceived to Receiver_DataReceived
 * and out as ScanEvent. CloseScanner undoes both steps, so it must follow OpenScanner.
 */
using System;
using Android.App;
using Android.Content;
using MidaDor;
using MidaDor.Symbology;

namespace UnitechScanner
{
    class ReceiverDataEventArgs
    {
        public string Data { get; private set; }

        public ReceiverDataEventArgs(string data)
        {
            Data = data;
        }
    }

    [BroadcastReceiver]
    class ScannerReceiver : BroadcastReceiver
    {
        public event EventHandler<ReceiverDataEventArgs> DataReceived;

        public override void OnReceive(Context context, Intent intent)
        {
            var barCode = intent.GetStringExtra("barcode_string");
            var barCodeByte = intent.GetByteArrayExtra("barcode");
            var barCodeType = intent.GetByteExtra("barcodeType", 0);

            // Only the string extra is forwarded. It is null when the broadcast lacks
            // "barcode_string", and that null reaches ScanEvent unchanged.
            DataReceived?.Invoke(this, new ReceiverDataEventArgs(barCode));
        }
    }

    public class UnitechDeviceScanner : IDeviceScanner
    {
        private readonly ScannerReceiver receiver;

        public UnitechDeviceScanner()
        {
            receiver = new ScannerReceiver();
        }

        public event EventHandler ScannerOpenEvent;
        public event EventHandler ScannerReadyEvent;
        public event EventHandler<ScanDataEventArgs> ScanEvent;
        public event EventHandler<ScannerStatusEventArgs> ScannerStatusEvent;
        public event EventHandler<ScannerErrorEventArgs> ScannerErrorEvent;

        public void CloseScanner()
        {
            // Android throws if this receiver is not currently registered, so calling this before
            // OpenScanner, or twice, fails.
            Application.Context.UnregisterReceiver(receiver);
            receiver.DataReceived -= Receiver_DataReceived;
        }

        public string GetConnectionStatus()
        {
            return "";
        }

        public void UpdateSymbologySettings(SymbologySettings symbologySettings)
        {
        }

        public void OpenScanner()
        {
            // Each call adds another handler, so opening twice without closing raises ScanEvent
            // twice per broadcast.
            receiver.DataReceived += Receiver_DataReceived;

            Application.Context.RegisterReceiver(receiver,
                new IntentFilter("android.intent.ACTION_DECODE_DATA"));
            ScannerOpenEvent?.Invoke(this, null);
        }

        public void StartScanner()
        {
        }

        private void Receiver_DataReceived(object sender, ReceiverDataEventArgs e)
        {
            ScanEvent?.Invoke(this, new ScanDataEventArgs(e.Data, ""));
        }
    }
}
