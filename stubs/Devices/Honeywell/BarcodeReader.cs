// Stand-in for the Honeywell AIDC cross-platform SDK (Honeywell.AIDC.CrossPlatform): the device
// has one built-in imager; a scan the host gives through BarcodeReader.Scan reaches every open
// reader's BarcodeDataReady handlers, unless the reader's settings turn its symbology off or
// its length is outside the symbology's lengths.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Honeywell.AIDC.CrossPlatform
{
    public class BarcodeReaderInfo
    {
        public BarcodeReaderInfo(string scannerName)
        {
            ScannerName = scannerName;
        }

        public string ScannerName { get; }
    }

    public partial class BarcodeDataArgs : EventArgs
    {
        public BarcodeDataArgs(string data, string symbologyName)
        {
            Data = data;
            SymbologyName = symbologyName;
        }

        public string Data { get; }

        public string SymbologyName { get; }
    }

    public abstract class BarcodeReaderBase
    {
        public class Result
        {
            public enum Codes
            {
                SUCCESS,
                READER_ALREADY_OPENED,
                READER_NOT_OPENED,
                INTERNAL_ERROR
            }

            public Result(Codes code, string message)
            {
                Code = code;
                Message = message;
            }

            public Codes Code { get; }

            public string Message { get; }
        }
    }

    public class BarcodeReader : BarcodeReaderBase
    {
        public const string BuiltInReaderName = "dcs.scanner.imager";

        private static readonly List<BarcodeReader> openReaders = new List<BarcodeReader>();

        private readonly Dictionary<string, object> settings = new Dictionary<string, object>();

        public BarcodeReader(string scannerName = null, object context = null)
        {
            ScannerName = scannerName ?? BuiltInReaderName;
        }

        public event EventHandler<BarcodeDataArgs> BarcodeDataReady;

        public string ScannerName { get; }

        public bool IsReaderOpened { get; private set; }

        public SettingKeys SettingKeys { get; } = new SettingKeys();

        public SettingValues SettingValues { get; } = new SettingValues();

        public static Task<IList<BarcodeReaderInfo>> GetConnectedBarcodeReaders(object context)
        {
            return Task.FromResult<IList<BarcodeReaderInfo>>(new List<BarcodeReaderInfo> { new BarcodeReaderInfo(BuiltInReaderName) });
        }

        public Task<Result> OpenAsync()
        {
            lock (openReaders)
            {
                if (IsReaderOpened)
                    return Task.FromResult(new Result(Result.Codes.READER_ALREADY_OPENED, "Reader already opened"));
                IsReaderOpened = true;
                openReaders.Add(this);
            }
            return Task.FromResult(new Result(Result.Codes.SUCCESS, ""));
        }

        public Task<Result> CloseAsync()
        {
            lock (openReaders)
            {
                if (!IsReaderOpened)
                    return Task.FromResult(new Result(Result.Codes.READER_NOT_OPENED, "Reader not opened"));
                IsReaderOpened = false;
                openReaders.Remove(this);
            }
            return Task.FromResult(new Result(Result.Codes.SUCCESS, ""));
        }

        /// <summary>
        /// Keeps the values given; a closed reader refuses them.
        /// </summary>
        public Task<Result> SetAsync(Dictionary<string, object> values)
        {
            if (!IsReaderOpened)
                return Task.FromResult(new Result(Result.Codes.READER_NOT_OPENED, "Reader not opened"));
            foreach (var value in values)
                settings[value.Key] = value.Value;
            return Task.FromResult(new Result(Result.Codes.SUCCESS, ""));
        }

        /// <summary>
        /// The host's trigger: the scan goes to every open reader.
        /// </summary>
        public static void Scan(string data, string symbologyName)
        {
            List<BarcodeReader> readers;
            lock (openReaders)
                readers = new List<BarcodeReader>(openReaders);
            foreach (var reader in readers)
                if (reader.Decodes(data, symbologyName))
                    reader.BarcodeDataReady?.Invoke(reader, new BarcodeDataArgs(data, symbologyName));
        }

        /// <summary>
        /// Whether the reader's settings let it read the barcode: its symbology not turned off and the
        /// data within the symbology's lengths (a symbology named as the host names it, e.g. CODE128).
        /// </summary>
        private bool Decodes(string data, string symbologyName)
        {
            string name = new string((symbologyName ?? "").Where(char.IsLetterOrDigit).ToArray());
            object Setting(string suffix) => settings.FirstOrDefault(s => string.Equals(s.Key, name + suffix, StringComparison.OrdinalIgnoreCase)).Value;
            return !(Setting("Enabled") is false)
                && !(Setting("MinimumLength") is int minimum && data.Length < minimum)
                && !(Setting("MaximumLength") is int maximum && data.Length > maximum);
        }
    }
}
