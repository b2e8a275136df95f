// Stand-in for the Panasonic Toughpad API (Com.Panasonic.Toughpad.Android.Api): the device has one
// built-in reader; the API connects on the main looper after Initialize, and a scan the host gives
// through BarcodeReaderManager.Scan reaches the listeners of the enabled reader.
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Com.Panasonic.Toughpad.Android.Api
{
    public interface IToughpadApiListener
    {
        void OnApiConnected(int version);
        void OnApiDisconnected();
    }

    public static class ToughpadApi
    {
        public static bool IsAlreadyInitialized { get; private set; }

        public static void Initialize(Context context, IToughpadApiListener listener)
        {
            IsAlreadyInitialized = true;
            // This always reports API version 1, while the Toughpad API reports the version of the
            // service it connects to.
            Looper.MainLooper.Post(() => listener.OnApiConnected(1));
        }
    }
}

namespace Com.Panasonic.Toughpad.Android.Api.Barcode
{
    public class BarcodeData
    {
        public BarcodeData(string textData, string symbology)
        {
            TextData = textData;
            Symbology = symbology;
        }

        public string TextData { get; }

        public string Symbology { get; }
    }

    public interface IBarcodeListener
    {
        void OnRead(IBarcodeReader reader, BarcodeData data);
    }

    public interface IBarcodeReader
    {
        bool IsExternal { get; }
        bool IsEnabled { get; }
        void Enable(long timeout);
        void Disable();
        void AddBarcodeListener(IBarcodeListener listener);
        void RemoveBarcodeListener(IBarcodeListener listener);
    }

    internal class BuiltInBarcodeReader : IBarcodeReader
    {
        internal readonly List<IBarcodeListener> Listeners = new List<IBarcodeListener>();

        public bool IsExternal => false;

        public bool IsEnabled { get; private set; }

        /// <summary>
        /// The timeout is ignored and the reader is enabled at once, while the Toughpad API's
        /// Enable waits up to that timeout for the reader and can fail.
        /// </summary>
        public void Enable(long timeout) => IsEnabled = true;

        public void Disable() => IsEnabled = false;

        public void AddBarcodeListener(IBarcodeListener listener)
        {
            lock (Listeners)
                Listeners.Add(listener);
        }

        public void RemoveBarcodeListener(IBarcodeListener listener)
        {
            lock (Listeners)
                Listeners.Remove(listener);
        }
    }

    public static class BarcodeReaderManager
    {
        private static readonly BuiltInBarcodeReader builtIn = new BuiltInBarcodeReader();

        public static IList<IBarcodeReader> BarcodeReaders { get; } = new List<IBarcodeReader> { builtIn };

        /// <summary>
        /// The host's trigger: an enabled reader hands the scan to each of its listeners.
        /// </summary>
        public static void Scan(string text, string symbology)
        {
            if (!builtIn.IsEnabled)
                return;
            List<IBarcodeListener> listeners;
            lock (builtIn.Listeners)
                listeners = new List<IBarcodeListener>(builtIn.Listeners);
            foreach (var listener in listeners)
                listener.OnRead(builtIn, new BarcodeData(text, symbology));
        }
    }
}
