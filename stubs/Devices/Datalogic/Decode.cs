// Stand-in for the Datalogic decode SDK (Com.Datalogic.Decode, Com.Datalogic.Device): a scan the
// host gives through BarcodeManager.Scan reaches every read listener added to a manager.
using System;
using System.Collections.Generic;

namespace Com.Datalogic.Decode
{
    /// <summary>
    /// The type of a decoded barcode, named as the SDK's enum names it (for example "Ean13").
    /// </summary>
    public partial class BarcodeID : Java.Lang.Object
    {
        private readonly string name;

        public BarcodeID(string name)
        {
            this.name = name;
        }

        public override string ToString() => name;
    }

    public interface IDecodeResult
    {
        string Text { get; }
        BarcodeID BarcodeID { get; }
    }

    public interface IReadListener
    {
        void OnRead(IDecodeResult result);
    }

    public class DecodeException : Exception
    {
        public DecodeException(string message) : base(message)
        {
        }
    }

    internal class DecodeResult : IDecodeResult
    {
        public DecodeResult(string text, BarcodeID barcodeID)
        {
            Text = text;
            BarcodeID = barcodeID;
        }

        public string Text { get; }

        public BarcodeID BarcodeID { get; }
    }

    public partial class BarcodeManager : Java.Lang.Object
    {
        private static readonly List<IReadListener> listeners = new List<IReadListener>();

        public void AddReadListener(IReadListener listener)
        {
            lock (listeners)
            {
                if (listeners.Contains(listener))
                {
                    Com.Datalogic.Device.ErrorManager.Report("Listener already added");
                    return;
                }
                listeners.Add(listener);
            }
        }

        public void RemoveReadListener(IReadListener listener)
        {
            lock (listeners)
                listeners.Remove(listener);
        }

        /// <summary>
        /// The host's trigger: the scan goes to every listener added.
        /// </summary>
        public static void Scan(string text, string barcodeID)
        {
            List<IReadListener> current;
            lock (listeners)
                current = new List<IReadListener>(listeners);
            foreach (var listener in current)
                listener.OnRead(new DecodeResult(text, new BarcodeID(barcodeID)));
        }
    }
}

namespace Com.Datalogic.Device
{
    public class ErrorManager
    {
        public class Error
        {
            public Error(string message)
            {
                Message = message;
            }

            public string Message { get; }

            public override string ToString() => Message;
        }

        private static bool exceptionsEnabled;

        public static List<Error> Errors { get; } = new List<Error>();

        public static Error LastError => Errors.Count > 0 ? Errors[Errors.Count - 1] : null;

        public static void ClearErrors() => Errors.Clear();

        public static void EnableExceptions(bool enable) => exceptionsEnabled = enable;

        public static bool AreExceptionsEnabled() => exceptionsEnabled;

        /// <summary>
        /// Records an SDK failure, and throws it when exceptions are enabled.
        /// </summary>
        internal static void Report(string message)
        {
            Errors.Add(new Error(message));
            if (exceptionsEnabled)
                throw new Com.Datalogic.Decode.DecodeException(message);
        }
    }
}
