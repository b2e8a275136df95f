/*
 * Wraps the Honeywell AIDC barcode reader API behind the IDeviceScanner contract, and reports the
 * results of its asynchronous work through events rather than return values. The expected order is
 * OpenScanner, then StartScanner, then UpdateSymbologySettings, with CloseScanner at the end.
 * OpenScanner resets the reader cache and lists the connected readers in the background before
 * raising ScannerOpenEvent. StartScanner fetches or creates the default reader, opens it, attaches
 * the decode handler on success and raises ScannerReadyEvent. UpdateSymbologySettings sends one
 * batch of symbology settings to that open reader. Readers are cached by name, with the null name
 * stored under a fixed default key. The reader that StartScanner picks is kept in a field that the
 * status query, the settings and the close path all read, and decoded barcodes flow from that
 * reader's BarcodeDataReady event into ScanEvent.
 */
using MidaDor;
using Honeywell.AIDC.CrossPlatform;
using System;
using System.Collections.Generic;

namespace HoneywellScanner
{
    /// <summary>
    /// The cache field is null until OpenScanner creates it, and GetBarcodeReader and
    /// CloseBarcodeReader both dereference it. OpenScanner must therefore run before StartScanner,
    /// CloseScanner or any direct GetBarcodeReader call, or those calls throw a
    /// NullReferenceException.
    /// </summary>
    public class HoneywellDeviceScanner : IDeviceScanner
    {
        /// <summary>
        /// Dictionary key that stands in for the null reader name, because Dictionary does not
        /// accept null keys. GetBarcodeReader converts in both directions, so asking for this
        /// string and asking for null return the same cached reader. GetDeviceReaders also puts it
        /// in the name list when no named reader is reported or the query fails.
        /// </summary>
        private const string DEFAULT_READER_KEY = "default";

        /// <summary>
        /// Reader objects keyed by name, with the null name kept under the default key. Each
        /// OpenScanner call swaps in an empty dictionary, so readers created before a reopen can no
        /// longer be reached through the cache. The shown code only adds entries and never removes
        /// them.
        /// </summary>
        private Dictionary<string, BarcodeReader> mBarcodeReaders;
        /// <summary>
        /// Names collected by GetDeviceReaders: one per reported reader, or the single default key
        /// when none are reported or the query throws. A new list is built on every call.
        /// </summary>
        private List<string> readerNames;
        /// <summary>
        /// Reader chosen by OpenBarcodeReader. CloseBarcodeReader leaves it set, which is what lets
        /// GetConnectionStatus tell a closed reader apart from no reader at all. EnableSymbolgy and
        /// the close step both act only on this reader.
        /// </summary>
        private BarcodeReader mSelectedReader;

        /// <summary>
        /// Raised with null event args once the reader name list has been filled, as the point
        /// where the caller continues setup. It is not raised when the query throws, so a
        /// subscriber waiting on it alone would never continue after a failure.
        /// </summary>
        public event EventHandler ScannerOpenEvent;
        /// <summary>
        /// Raised with null args after each open attempt by OpenBarcodeReader, whether the attempt
        /// succeeded or failed. Subscribers must look at ScannerStatusEvent or ScannerErrorEvent
        /// for the outcome. It is not raised at all when the reader was already open.
        /// </summary>
        public event EventHandler ScannerReadyEvent;
        /// <summary>
        /// Carries the data and symbology name of each decoded barcode forwarded from the reader's
        /// BarcodeDataReady event, with this scanner as the sender.
        /// </summary>
        public event EventHandler<ScanDataEventArgs> ScanEvent;
        /// <summary>
        /// In the shown code this is raised only after an open attempt that reports SUCCESS or
        /// READER_ALREADY_OPENED.
        /// </summary>
        public event EventHandler<ScannerStatusEventArgs> ScannerStatusEvent;
        /// <summary>
        /// Receives the failures from listing, opening, configuring and closing readers. Each
        /// arrives as a message string built either from the library result code and message or
        /// from an exception message.
        /// </summary>
        public event EventHandler<ScannerErrorEventArgs> ScannerErrorEvent;

        /// <summary>
        /// Returns before the reader list is known, because GetDeviceReaders is async void.
        /// Completion shows up only as ScannerOpenEvent, or as ScannerErrorEvent on failure.
        /// Calling this again discards the cache, so previously created reader objects are no
        /// longer looked up by name.
        /// </summary>
        public void OpenScanner()
        {
            // On Honeywell device there is a issue with the raw Android ECS where the device just does not connect back to the
            // cllient if any of the actions to the device are called too soon after opening the client.  There is no event in
            // the client that lets the calling application know that the device is ready, so instead just set up for the call
            // to apply all of the options in the ScannerOpenEvent
            mBarcodeReaders = new Dictionary<string, BarcodeReader>();
            // The caller cannot await this call, and an exception after its first await would not
            // reach OpenScanner's caller. GetDeviceReaders therefore catches and reports its own
            // failures.
            GetDeviceReaders();
        }
        /// <summary>
        /// Detaches the data handler and closes the selected reader, but keeps both the cache and
        /// mSelectedReader. A later StartScanner finds the cached default reader and reopens that
        /// same object.
        /// </summary>
        public void CloseScanner()
        {
            // Returns as soon as the close is started. A close failure arrives later through
            // ScannerErrorEvent.
            CloseBarcodeReader();
        }
        /// <summary>
        /// Opens the default (null-named) reader. The outcome arrives through ScannerStatusEvent or
        /// ScannerErrorEvent, followed by ScannerReadyEvent, and none of them fires if the reader
        /// was already open.
        /// </summary>
        public void StartScanner()
        {
            OpenBarcodeReader();
        }
        /// <summary>
        /// Gives a synchronous snapshot from mSelectedReader and its IsReaderOpened flag. Because
        /// OpenBarcodeReader sets the field before awaiting OpenAsync, this can report "not open"
        /// while an open is still pending.
        /// </summary>
        public string GetConnectionStatus()
        {
            // To check for the status we need to:
            // 1) Determine if we have a reader
            // 2) Determine if the reader is open
            if (mSelectedReader != null)
            {
                // Example: before StartScanner the field is null and the last message is returned.
                // After a successful open the first message is returned. After CloseScanner the
                // middle message is returned, because the field is not cleared.
                if (mSelectedReader.IsReaderOpened)
                {
                    return "Scanner is connected and waiting for input";
                }
                return "Scanner is connection is not open";
            }
            return "No scanner connection established";
        }

        /*
           Enable scanning symbologies
         */
        public void UpdateSymbologySettings(MidaDor.Symbology.SymbologySettings symbologySettings)
        {
            // EnableSymbolgy is async void, so this returns before the settings reach the reader,
            // and a failure is reported only through ScannerErrorEvent. Nothing is sent, and no
            // event is raised, when the selected reader exists but is not open.
            EnableSymbolgy(symbologySettings);
        }

        /// <summary>
        /// Lists the connected readers in the background and fills readerNames, then signals
        /// ScannerOpenEvent. Its own try/catch turns any failure of the query into
        /// ScannerErrorEvent, since as an async void method it cannot pass an exception back to
        /// OpenScanner.
        /// </summary>
        private async void GetDeviceReaders() {
            try {
                // Created before the await so the catch block below has a list to add the default
                // key to.
                readerNames = new List<string>();
                // This is the only awaited step and the one expected to take time or fail.
                // OpenScanner's caller regains control here while the query is still running.
                IList<BarcodeReaderInfo> connectedBarcodeReaders = await BarcodeReader.GetConnectedBarcodeReaders(null);
                // An empty result still yields one entry, the default key, so readerNames is not
                // left empty after a completed query. Example: two reported readers give two
                // names, and zero readers give just the default key.
                if (connectedBarcodeReaders.Count > 0)
                {
                    foreach (var readerInfo in connectedBarcodeReaders)
                    {
                        readerNames.Add(readerInfo.ScannerName);
                    }
                }
                else {
                    readerNames.Add(DEFAULT_READER_KEY);
                }
                // Raised only after the name list is complete, so subscribers can read a finished
                // list.
                ScannerOpenEvent?.Invoke(this, null);
            } catch (Exception e) {
                // The default key is still recorded on failure, but ScannerOpenEvent is skipped,
                // so setup that depends on that event does not run.
                readerNames.Add(DEFAULT_READER_KEY);
                ScannerErrorEvent?.Invoke(this, new ScannerErrorEventArgs("Failed to query connected readers, " + e.Message));
            }
        }

        /// <summary>
        /// Opens the reader that StartScanner uses, always the default null-named one, and wires
        /// its data event to ScanEvent on success. It reports through the status, error and ready
        /// events, and does nothing when the reader is already open.
        /// </summary>
        private async void OpenBarcodeReader()
        {
            // Open the barcode reader, on completion the assigned event handler will be called to confirm
            // whether the barcode reader has successfully opened. 
            mSelectedReader = GetBarcodeReader(null);
            // An already open reader gets no second OpenAsync, no second handler subscription and
            // no events from this call.
            if ((mSelectedReader != null) && !mSelectedReader.IsReaderOpened)
            {
                BarcodeReader.Result result;
                // Between here and completion, mSelectedReader is set but not yet open, which both
                // GetConnectionStatus and EnableSymbolgy can observe.
                result = await mSelectedReader.OpenAsync();

                // READER_ALREADY_OPENED counts as success, so a reader that the library reports as
                // open still gets the data handler and the ready status.
                if (result.Code == BarcodeReader.Result.Codes.SUCCESS || result.Code == BarcodeReader.Result.Codes.READER_ALREADY_OPENED)
                {
                    // Subscribed only after a successful open. CloseBarcodeReader removes it from
                    // every reader in the current cache before closing.
                    mSelectedReader.BarcodeDataReady += MBarcodeReader_BarcodeDataReady;
                    ScannerStatusEvent?.Invoke(this, new ScannerStatusEventArgs("Barcode reader is ready"));
                }
                else
                {
                    // The library's result code and message are folded into one string. Nothing is
                    // thrown back to StartScanner's caller.
                    ScannerErrorEvent?.Invoke(this, new ScannerErrorEventArgs("Error opening barcode reader. Code: " + result.Code + " Message: " + result.Message));
                }
                // Raised after both branches, so it marks that the open attempt has finished, not
                // that it succeeded.
                ScannerReadyEvent?.Invoke(this, null);
            }
        }
        /// <summary>
        /// Removes the data handler before the awaited close, so no ScanEvent is forwarded while
        /// the close is pending. The handler is removed from every cached reader, not just the
        /// selected one. The selected reader is closed only when it reports itself open.
        /// </summary>
        public async void CloseBarcodeReader()
        {
            foreach (var reader in mBarcodeReaders.Values)
            {
                reader.BarcodeDataReady -= MBarcodeReader_BarcodeDataReady;
            }
            // Close the selected barcode reader
            if ((mSelectedReader != null) && mSelectedReader.IsReaderOpened)
            {
                BarcodeReader.Result result;
                // mSelectedReader is left set afterwards whatever the result, so a later
                // StartScanner or GetConnectionStatus still sees the same reader object.
                result = await mSelectedReader.CloseAsync();

                // Unlike the open path, no second result code is accepted. Any code other than
                // SUCCESS produces an error event.
                if (result.Code != BarcodeReader.Result.Codes.SUCCESS)
                {
                    ScannerErrorEvent?.Invoke(this, new ScannerErrorEventArgs("Error closing selected reader. Code: " + result.Code + " Message: " + result.Message));
                }
            }
        }
        /// <summary>
        /// Returns the cached reader for a name, and builds and caches one on the first request.
        /// Null and the default key both address the same default entry. Example:
        /// GetBarcodeReader("default") converts the name to null, finds nothing on a first call,
        /// constructs BarcodeReader(null, null) and stores it under "default". A later
        /// GetBarcodeReader(null) then returns that same instance.
        /// </summary>
        public BarcodeReader GetBarcodeReader(string readerName)
        {
            BarcodeReader barcodeReader = null;
            // Converting the default key to null means the two spellings of the default cannot
            // lead to two separate reader objects.
            if (readerName == DEFAULT_READER_KEY)
            {
                readerName = null;
            }
            // A null name cannot be used as a Dictionary key, so it is looked up under the default
            // key instead.
            if (readerName == null)
            {
                if (mBarcodeReaders.ContainsKey(DEFAULT_READER_KEY))
                {
                    barcodeReader = mBarcodeReaders[DEFAULT_READER_KEY];
                }
            }
            else if (mBarcodeReaders.ContainsKey(readerName))
            {
                // Named readers are cached under their own name, so distinct names give distinct
                // reader objects.
                barcodeReader = mBarcodeReaders[readerName];
            }
            // Reached on a cache miss. The new reader is not opened here; OpenBarcodeReader opens
            // the default one.
            if (barcodeReader == null)
            {
                // Try and create to check if reader exists
                barcodeReader = new BarcodeReader(readerName, null);
                if (barcodeReader != null)
                {
                    // It exists so store for future use
                    if (readerName == null)
                    {
                        // Guarded because Dictionary.Add throws on an existing key.
                        if (!mBarcodeReaders.ContainsKey(DEFAULT_READER_KEY))
                        {
                            // Stored under the default key so that the null lookup above finds it
                            // on the next call.
                            mBarcodeReaders.Add(DEFAULT_READER_KEY, barcodeReader);
                        }
                    }
                    else
                    {
                        if (!mBarcodeReaders.ContainsKey(readerName))
                        {
                            mBarcodeReaders.Add(readerName, barcodeReader);
                        }
                    }
                }
                else
                {
                    ScannerErrorEvent?.Invoke(this, new ScannerErrorEventArgs("Unable to get barcode reader"));
                }
            }
            // The returned instance is the one kept in the cache, so StartScanner and CloseScanner
            // act on the same object a caller receives here.
            return barcodeReader;
        }

        /// <summary>
        /// Builds one dictionary that maps the reader's setting keys to values for every symbology
        /// listed below, then sends it to the selected reader in a single SetAsync call. Each
        /// symbology is switched on, and its length limits, check-digit mode, start/stop and
        /// transmit flags are copied from the settings object. The application's enum values are
        /// translated into the library's SettingValues constants of the same name.
        /// </summary>
        private async void EnableSymbolgy(MidaDor.Symbology.SymbologySettings symbologySettings)
        {
            // The try covers both building and sending. A null mSelectedReader, because
            // StartScanner has not run, a null sub-settings object, or a duplicate key passed to
            // Add all end up as a ScannerErrorEvent and do not escape this async void method.
            try
            {
                // Set the active barcode reader symbologies
                if (mSelectedReader.IsReaderOpened)
                {
                    // Every symbology is enabled with a literal true, and only its parameters come
                    // from symbologySettings, so the settings object cannot switch a symbology off
                    // here.
                    var values = new Dictionary<string, object> { { mSelectedReader.SettingKeys.AztecEnabled, true } };
                    values.Add(mSelectedReader.SettingKeys.AztecMaximumLength, symbologySettings.Aztec.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.AztecMininumLength, symbologySettings.Aztec.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.ChinaPostEnabled, true);
                    values.Add(mSelectedReader.SettingKeys.ChinaPostMaximumLength, symbologySettings.ChinaPost.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.ChinaPostMinimumLength, symbologySettings.ChinaPost.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.CodabarEnabled, true);
                    // An enum value with no matching case adds no CodabarCheckDigitMode entry,
                    // which leaves that setting out of the batch. The same holds for every switch
                    // below.
                    switch (symbologySettings.Codabar.CheckMode)
                    {
                        case MidaDor.Symbology.CodabarSymbologySettings.CheckDigitMode.Check:
                            values.Add(mSelectedReader.SettingKeys.CodabarCheckDigitMode, mSelectedReader.SettingValues.CodabarCheckDigitMode_Check);
                            break;
                        case MidaDor.Symbology.CodabarSymbologySettings.CheckDigitMode.CheckAndStrip:
                            values.Add(mSelectedReader.SettingKeys.CodabarCheckDigitMode, mSelectedReader.SettingValues.CodabarCheckDigitMode_CheckAndStrip);
                            break;
                        case MidaDor.Symbology.CodabarSymbologySettings.CheckDigitMode.NoCheck:
                            values.Add(mSelectedReader.SettingKeys.CodabarCheckDigitMode, mSelectedReader.SettingValues.CodabarCheckDigitMode_NoCheck);
                            break;
                    }
                    // Codabar and Code 39 take length limits from a nested LengthSettings object,
                    // not from the symbology settings directly as Aztec does.
                    values.Add(mSelectedReader.SettingKeys.CodabarStartStopTransmitEnabled, symbologySettings.Codabar.SendStartStop);
                    values.Add(mSelectedReader.SettingKeys.CodabarMaximumLength, symbologySettings.Codabar.LengthSettings.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.CodabarMinimumLength, symbologySettings.Codabar.LengthSettings.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.CodablockAEnabled, true);
                    values.Add(mSelectedReader.SettingKeys.CodablockAMaximumLength, symbologySettings.CodablockA.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.CodablockAMinimumLength, symbologySettings.CodablockA.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.CodablockFEnabled, true);
                    values.Add(mSelectedReader.SettingKeys.CodablockFMaximumLength, symbologySettings.CodablockF.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.CodablockFMinimumLength, symbologySettings.CodablockF.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.Code11Enabled, true);
                    // Only the single-digit and double-digit modes, with and without strip, are
                    // mapped for Code 11, so any other value sends no Code 11 mode.
                    switch (symbologySettings.Code11.CheckMode)
                    {
                        case MidaDor.Symbology.Code11SymbologySettings.CheckDigitMode.DoubleDigitCheck:
                            values.Add(mSelectedReader.SettingKeys.Code11CheckDigitMode, mSelectedReader.SettingValues.Code11CheckDigitMode_DoubleDigitCheck);
                            break;
                        case MidaDor.Symbology.Code11SymbologySettings.CheckDigitMode.DoubleDigitCheckAndStrip:
                            values.Add(mSelectedReader.SettingKeys.Code11CheckDigitMode, mSelectedReader.SettingValues.Code11CheckDigitMode_DoubleDigitCheckAndStrip);
                            break;
                        case MidaDor.Symbology.Code11SymbologySettings.CheckDigitMode.SingleDigitCheck:
                            values.Add(mSelectedReader.SettingKeys.Code11CheckDigitMode, mSelectedReader.SettingValues.Code11CheckDigitMode_SingleDigitCheck);
                            break;
                        case MidaDor.Symbology.Code11SymbologySettings.CheckDigitMode.SingleDigitCheckAndStrip:
                            values.Add(mSelectedReader.SettingKeys.Code11CheckDigitMode, mSelectedReader.SettingValues.Code11CheckDigitMode_SingleDigitCheckAndStrip);
                            break;
                    }
                    values.Add(mSelectedReader.SettingKeys.Code11MaximumLength, symbologySettings.Code11.LengthSettings.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.Code11MinimumLength, symbologySettings.Code11.LengthSettings.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.Code128Enabled, true);
                    values.Add(mSelectedReader.SettingKeys.Code128MaximumLength, symbologySettings.Code128.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.Code128MinimumLength, symbologySettings.Code128.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.Code39Enabled, true);
                    // Same three-way check-digit mapping as Codabar, followed by the start/stop
                    // transmit flag.
                    switch (symbologySettings.Code39.CheckMode)
                    {
                        case MidaDor.Symbology.Code39SymbologySettings.CheckDigitMode.Check:
                            values.Add(mSelectedReader.SettingKeys.Code39CheckDigitMode, mSelectedReader.SettingValues.Code39CheckDigitMode_Check);
                            break;
                        case MidaDor.Symbology.Code39SymbologySettings.CheckDigitMode.CheckAndStrip:
                            values.Add(mSelectedReader.SettingKeys.Code39CheckDigitMode, mSelectedReader.SettingValues.Code39CheckDigitMode_CheckAndStrip);
                            break;
                        case MidaDor.Symbology.Code39SymbologySettings.CheckDigitMode.NoCheck:
                            values.Add(mSelectedReader.SettingKeys.Code39CheckDigitMode, mSelectedReader.SettingValues.Code39CheckDigitMode_NoCheck);
                            break;
                    }
                    values.Add(mSelectedReader.SettingKeys.Code39StartStopTransmitEnabled, symbologySettings.Code39.SendStartStop);
                    values.Add(mSelectedReader.SettingKeys.Code39MaximumLength, symbologySettings.Code39.LengthSettings.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.Code39MinimumLength, symbologySettings.Code39.LengthSettings.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.Code93Enabled, true);
                    // Code 93 adds a high-density flag next to its lengths.
                    values.Add(mSelectedReader.SettingKeys.Code93HighDensity, symbologySettings.Code93.HighDensity);
                    values.Add(mSelectedReader.SettingKeys.Code93MaximumLength, symbologySettings.Code93.LengthSettings.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.Code93MinimumLength, symbologySettings.Code93.LengthSettings.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.CompositeEnabled, true);
                    values.Add(mSelectedReader.SettingKeys.CompositeMaximumLength, symbologySettings.Composite.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.CompositeMinimumLength, symbologySettings.Composite.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.DatamatrixEnabled, true);
                    values.Add(mSelectedReader.SettingKeys.DatamatrixMaximumLength, symbologySettings.DataMatrix.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.DatamatrixMinimumLength, symbologySettings.DataMatrix.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.DotCodeEnabled, true);
                    values.Add(mSelectedReader.SettingKeys.DotCodeMaximumLength, symbologySettings.DotCode.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.DotCodeMinimumLength, symbologySettings.DotCode.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.Ean13Enabled, true);
                    // EAN-13 and EAN-8 get no length keys, only the flag for whether the check
                    // digit is transmitted.
                    values.Add(mSelectedReader.SettingKeys.Ean13CheckDigitTransmitEnabled, symbologySettings.EAN_13.SendCheckDigit);
                    values.Add(mSelectedReader.SettingKeys.Ean8Enabled, true);
                    values.Add(mSelectedReader.SettingKeys.Ean8CheckDigitTransmitEnabled, symbologySettings.EAN_8.SendCheckDigit);
                    values.Add(mSelectedReader.SettingKeys.GridMatrixEnabled, true);
                    values.Add(mSelectedReader.SettingKeys.GridMatrixMaximumLength, symbologySettings.GridMatrix.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.GridMatrixMinimumLength, symbologySettings.GridMatrix.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.Gs1128Enabled, true);
                    values.Add(mSelectedReader.SettingKeys.Gs1128MaximumLength, symbologySettings.GS1_128.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.Gs1128MinimumLength, symbologySettings.GS1_128.MinimumLength);
                    // All three RSS variants are turned on, but only the expanded variant gets
                    // length limits, and both come from GS1_DataBar.
                    values.Add(mSelectedReader.SettingKeys.RssEnabled, true);
                    values.Add(mSelectedReader.SettingKeys.RssExpandedEnabled, true);
                    values.Add(mSelectedReader.SettingKeys.RssLimitedEnabled, true);
                    values.Add(mSelectedReader.SettingKeys.RssExpandedMaximumLength, symbologySettings.GS1_DataBar.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.RssExpandedMinimumLength, symbologySettings.GS1_DataBar.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.HanXinEnabled, true);
                    values.Add(mSelectedReader.SettingKeys.HanXinMaximumLength, symbologySettings.HanXin.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.HanXinMinimumLength, symbologySettings.HanXin.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.Iata25Enabled, true);
                    values.Add(mSelectedReader.SettingKeys.Iata25MaximumLength, symbologySettings.IATA2Of5.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.Iata25MinimumLength, symbologySettings.IATA2Of5.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.Interleaved25Enabled, true);
                    // Interleaved 2 of 5 uses the same three-way check-digit mapping as Codabar
                    // and Code 39.
                    switch (symbologySettings.Interleaved2Of5.CheckMode)
                    {
                        case MidaDor.Symbology.Interleaved2Of5SymbologySettings.CheckDigitMode.Check:
                            values.Add(mSelectedReader.SettingKeys.Interleaved25CheckDigitMode, mSelectedReader.SettingValues.Interleaved25CheckDigitMode_Check);
                            break;
                        case MidaDor.Symbology.Interleaved2Of5SymbologySettings.CheckDigitMode.CheckAndStrip:
                            values.Add(mSelectedReader.SettingKeys.Interleaved25CheckDigitMode, mSelectedReader.SettingValues.Interleaved25CheckDigitMode_CheckAndStrip);
                            break;
                        case MidaDor.Symbology.Interleaved2Of5SymbologySettings.CheckDigitMode.NoCheck:
                            values.Add(mSelectedReader.SettingKeys.Interleaved25CheckDigitMode, mSelectedReader.SettingValues.Interleaved25CheckDigitMode_NoCheck);
                            break;
                    }
                    values.Add(mSelectedReader.SettingKeys.Interleaved25MaximumLength, symbologySettings.Interleaved2Of5.LengthSettings.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.Interleaved25MinimumLength, symbologySettings.Interleaved2Of5.LengthSettings.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.KoreanPostEnabled, true);
                    values.Add(mSelectedReader.SettingKeys.KoreanPostMaximumLength, symbologySettings.KoreanPost.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.KoreanPostMinimumLength, symbologySettings.KoreanPost.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.Matrix25Enabled, true);
                    values.Add(mSelectedReader.SettingKeys.Matrix25MaximumLength, symbologySettings.Matrix2Of5.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.Matrix25MinimumLength, symbologySettings.Matrix2Of5.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.MaxicodeEnabled, true);
                    values.Add(mSelectedReader.SettingKeys.MaxicodeMaximumLength, symbologySettings.Maxicode.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.MaxicodeMinimumLength, symbologySettings.Maxicode.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.MicroPdf417Enabled, true);
                    values.Add(mSelectedReader.SettingKeys.MicroPdf417MaximumLength, symbologySettings.MicroPDF417.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.MicroPdf417MinimumLength, symbologySettings.MicroPDF417.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.MsiEnabled, true);
                    // Each of the seven MSI modes maps one to one onto the reader value with the
                    // same name.
                    switch (symbologySettings.MSI.CheckMode)
                    {
                        case MidaDor.Symbology.MSISymbologySettings.CheckDigitMode.DoubleMod10Check:
                            values.Add(mSelectedReader.SettingKeys.MsiCheckDigitMode, mSelectedReader.SettingValues.MsiCheckDigitMode_DoubleMod10Check);
                            break;
                        case MidaDor.Symbology.MSISymbologySettings.CheckDigitMode.DoubleMod10CheckAndStrip:
                            values.Add(mSelectedReader.SettingKeys.MsiCheckDigitMode, mSelectedReader.SettingValues.MsiCheckDigitMode_DoubleMod10CheckAndStrip);
                            break;
                        case MidaDor.Symbology.MSISymbologySettings.CheckDigitMode.NoCheck:
                            values.Add(mSelectedReader.SettingKeys.MsiCheckDigitMode, mSelectedReader.SettingValues.MsiCheckDigitMode_NoCheck);
                            break;
                        case MidaDor.Symbology.MSISymbologySettings.CheckDigitMode.SingleMod10Check:
                            values.Add(mSelectedReader.SettingKeys.MsiCheckDigitMode, mSelectedReader.SettingValues.MsiCheckDigitMode_SingleMod10Check);
                            break;
                        case MidaDor.Symbology.MSISymbologySettings.CheckDigitMode.SingleMod10CheckAndStrip:
                            values.Add(mSelectedReader.SettingKeys.MsiCheckDigitMode, mSelectedReader.SettingValues.MsiCheckDigitMode_SingleMod10CheckAndStrip);
                            break;
                        case MidaDor.Symbology.MSISymbologySettings.CheckDigitMode.SingleMod11PlusMod10Check:
                            values.Add(mSelectedReader.SettingKeys.MsiCheckDigitMode, mSelectedReader.SettingValues.MsiCheckDigitMode_SingleMod11PlusMod10Check);
                            break;
                        case MidaDor.Symbology.MSISymbologySettings.CheckDigitMode.SingleMod11PlusMod10CheckAndStrip:
                            values.Add(mSelectedReader.SettingKeys.MsiCheckDigitMode, mSelectedReader.SettingValues.MsiCheckDigitMode_SingleMod11PlusMod10CheckAndStrip);
                            break;
                    }
                    values.Add(mSelectedReader.SettingKeys.MsiMaximumLength, symbologySettings.MSI.LengthSettings.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.MsiMinimumLength, symbologySettings.MSI.LengthSettings.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.Pdf417Enabled, true);
                    values.Add(mSelectedReader.SettingKeys.Pdf417MaximumLength, symbologySettings.PDF417.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.Pdf417MinimumLength, symbologySettings.PDF417.MinimumLength);
                    // Postal has no enabled key. The single Postal2DMode value chosen here is the
                    // only postal selection sent, and PostalType.None maps to Postal2DMode_None.
                    switch (symbologySettings.Postal.Type)
                    {
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.Australia:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_Australia);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.Bpo:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_Bpo);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.Canada:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_Canada);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.Dutch:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_Dutch);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.InfoMail:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_InfoMail);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.InfoMailAndBpo:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_InfoMailAndBpo);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.Japan:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_Japan);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.None:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_None);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.Planet:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_Planet);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.PlanetAndPostnet:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_PlanetAndPostnet);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.PlanetAndPostnetAndUpu:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_PlanetAndPostnetAndUpu);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.PlanetAndPostnetAndUpuAndUsps:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_PlanetAndPostnetAndUpuAndUsps);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.PlanetAndPostnetAndUpuAndUspsPlusBnb:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_PlanetAndPostnetAndUpuAndUspsPlusBnb);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.PlanetAndPostnetAndUpuPlusBnB:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_PlanetAndPostnetAndUpuPlusBnB);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.PlanetAndPostnetAndUsps:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_PlanetAndPostnetAndUsps);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.PlanetAndPostnetAndUspsPlusBnB:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_PlanetAndPostnetAndUspsPlusBnB);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.PlanetAndPostnetPlusBnb:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_PlanetAndPostnetPlusBnb);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.PlanetAndUpu:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_PlanetAndUpu);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.PlanetAndUpuAndUsps:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_PlanetAndUpuAndUsps);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.PlanetAndUsps:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_PlanetAndUsps);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.Postnet:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_Postnet);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.PostnetAndUpu:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_PostnetAndUpu);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.PostnetAndUpuAndUsps:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_PostnetAndUpuAndUsps);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.PostnetAndUpuAndUspsPlusBnb:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_PostnetAndUpuAndUspsPlusBnb);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.PostnetAndUpuPlusBnb:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_PostnetAndUpuPlusBnb);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.PostnetAndUsps:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_PostnetAndUsps);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.PostnetAndUspsPlusBnb:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_PostnetAndUspsPlusBnb);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.PostnetPlusBnb:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_PostnetPlusBnb);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.Upu:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_Upu);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.UpuAndUsps:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_UpuAndUsps);
                            break;
                        case MidaDor.Symbology.PostalSymbologySettings.PostalType.Usps:
                            values.Add(mSelectedReader.SettingKeys.Postal2DMode, mSelectedReader.SettingValues.Postal2DMode_Usps);
                            break;
                    }
                    // Both postal check-digit flags are sent whatever postal mode was chosen
                    // above.
                    values.Add(mSelectedReader.SettingKeys.PlanetCheckDigitTransmitEnabled, symbologySettings.Postal.SendPlanetCheckDigit);
                    values.Add(mSelectedReader.SettingKeys.PostnetCheckDigitTransmitEnabled, symbologySettings.Postal.SendPostnetCheckDigit);
                    values.Add(mSelectedReader.SettingKeys.QrCodeEnabled, true);
                    values.Add(mSelectedReader.SettingKeys.QrCodeMaximumLength, symbologySettings.QRCode.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.QrCodeMinimumLength, symbologySettings.QRCode.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.Standard25Enabled, true);
                    values.Add(mSelectedReader.SettingKeys.Standard25MaximumLength, symbologySettings.Standard2Of5.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.Standard25MinimumLength, symbologySettings.Standard2Of5.MinimumLength);
                    values.Add(mSelectedReader.SettingKeys.TelepenEnabled, true);
                    values.Add(mSelectedReader.SettingKeys.TelepenMaximumLength, symbologySettings.Telepen.MaximumLength);
                    values.Add(mSelectedReader.SettingKeys.TelepenMinimumLength, symbologySettings.Telepen.MinimumLength);
                    // UPC-A and UPC-E take check-digit and number-system transmit flags and no
                    // length limits.
                    values.Add(mSelectedReader.SettingKeys.UpcAEnable, true);
                    values.Add(mSelectedReader.SettingKeys.UpcACheckDigitTransmitEnabled, symbologySettings.UPC_A.SendCheckDigit);
                    values.Add(mSelectedReader.SettingKeys.UpcANumberSystemTransmitEnabled, symbologySettings.UPC_A.SendNumberSystem);
                    values.Add(mSelectedReader.SettingKeys.UpcEEnabled, true);
                    values.Add(mSelectedReader.SettingKeys.UpcECheckDigitTransmitEnabled, symbologySettings.UPC_E.SendCheckDigit);
                    values.Add(mSelectedReader.SettingKeys.UpcENumberSystemTransmitEnabled, symbologySettings.UPC_E.SendNumberSystem);

                    BarcodeReader.Result result;
                    // All settings go to the reader in one call, so one failure result covers the
                    // whole batch. Nothing is raised on success.
                    result = await mSelectedReader.SetAsync(values);

                    // Any code other than SUCCESS is reported with its code and message.
                    if (result.Code != BarcodeReader.Result.Codes.SUCCESS)
                    {
                        ScannerErrorEvent?.Invoke(this, new ScannerErrorEventArgs("Error setting symbology. Code: " + result.Code + " Message: " + result.Message));
                    }
                }
            }
            catch (Exception e) {
                // Only the message is reported, and the exception is not rethrown.
                ScannerErrorEvent?.Invoke(this, new ScannerErrorEventArgs("Error setting symbology, " + e.Message));
            }
        }

        /// <summary>
        /// Forwards each decoded barcode to ScanEvent. It is attached only to a reader that opened
        /// successfully, and ScanEvent is invoked directly inside the reader's event.
        /// </summary>
        private void MBarcodeReader_BarcodeDataReady(object sender, BarcodeDataArgs e)
        {
            // The scanner, not the reader, becomes the sender, so subscribers see which symbology
            // was decoded but not which cached reader decoded it.
            ScanEvent?.Invoke(this, new ScanDataEventArgs(e.Data, e.SymbologyName));
        }
    }
}
