/*
 * Adapts a Datalogic BarcodeManager to the IDeviceScanner interface and turns its decode callbacks
 * into events. StartScanner creates the manager on first use, resets the Datalogic error state and
 * registers this object as read listener. OnRead then passes each decoded result to ScanEvent.
 * CloseScanner only unregisters the listener, so a later StartScanner reuses the same manager.
 */
using Com.Datalogic.Decode;
using System;
using Android.Content;
using MidaDor;
using Com.Datalogic.Device;
using DataLogicScanner;
using MidaDor.Symbology;

namespace DataLogicScanner
{
    public class DataLogicDeviceScanner : Java.Lang.Object, MidaDor.IDeviceScanner, IReadListener
    {
        private readonly Context appContext;
        /// <summary>
        /// Null until the first StartScanner and never reset, so CloseScanner followed by
        /// StartScanner registers on the same manager.
        /// </summary>
        BarcodeManager decoder;
        
        public event EventHandler ScannerOpenEvent;
        public event EventHandler ScannerReadyEvent;
        public event EventHandler<ScanDataEventArgs> ScanEvent;
        public event EventHandler<ScannerStatusEventArgs> ScannerStatusEvent;
        public event EventHandler<ScannerErrorEventArgs> ScannerErrorEvent;

        public DataLogicDeviceScanner(Context context)
        {
            this.appContext = context;
        
        }

        public void CloseScanner()
        {
            if (decoder != null)
            {
                try
                {
                    // Failures are reported through ScannerErrorEvent instead of being thrown to
                    // the caller.
                    this.decoder.RemoveReadListener(this);

                }
                catch (Exception ex)
                {
                    ScannerErrorEvent?.Invoke(this, new ScannerErrorEventArgs(ex.Message));
                }
            }


        }

        public void UpdateSymbologySettings(SymbologySettings symbologySettings)
        {
           
        }
        
       
    
        /// <summary>
        /// Reports the last recorded Datalogic error message if there is one; otherwise it returns
        /// a fixed "connected" text.
        /// </summary>
        public string GetConnectionStatus()
        {
            if (ErrorManager.Errors != null)
            {
                if (ErrorManager.Errors.Count > 0)
                {
                    return ErrorManager.LastError.Message;
                }
            }

            return "Scanner is connected and waiting for input";
        }

        public void OpenScanner()
        {
            
            
            // Raises the event with null event args; the manager itself is only created in
            // StartScanner.
            ScannerOpenEvent?.Invoke(this, null);

        }

        public void StartScanner()
        {
            

            // Clears old errors so GetConnectionStatus reflects only errors from this start.
            ErrorManager.ClearErrors();
            

            if (decoder == null)
            {
                decoder = new BarcodeManager();
            }


            // Lets Datalogic failures be thrown, so that a failing AddReadListener reaches the
            // DecodeException handler below.
            ErrorManager.EnableExceptions(true);



            try {
                this.decoder.AddReadListener(this);

            } catch ( DecodeException ex)
            {
                ScannerErrorEvent?.Invoke(this, new ScannerErrorEventArgs(ex.Message));
            }
            

        }

        

        /// <summary>
        /// Forwards the decoded text and the barcode ID as a string.
        /// </summary>
        public void OnRead(IDecodeResult arg0)
        {
            ScanEvent?.Invoke(this, new ScanDataEventArgs(arg0.Text, arg0.BarcodeID.ToString()));
        }
    }
}
