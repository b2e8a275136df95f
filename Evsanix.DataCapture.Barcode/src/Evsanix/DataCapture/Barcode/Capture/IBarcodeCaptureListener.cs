/*
 * Declares the managed side of a Java barcode capture listener. Each method is tied by its
 * Register attribute to a Java method name and JNI signature, and that pairing is how calls are
 * matched between the two sides. Two methods receive the capture, its session and the frame data;
 * the other two receive only the capture.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Capture {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/interface[@name='BarcodeCaptureListener']"
	[Register ("com/evsanix/datacapture/barcode/capture/BarcodeCaptureListener", "", "")]
	public partial interface IBarcodeCaptureListener : IJavaObject, IJavaPeerable {

		/// <summary>
		/// The signature lists BarcodeCapture, BarcodeCaptureSession and FrameData in that order
		/// and ends in V for void; FrameData arrives here as the managed IFrameData.
		/// </summary>
		[Register ("onBarcodeScanned", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureSession;Lcom/evsanix/datacapture/core/data/FrameData;)V", "")]
		void OnBarcodeScanned (global::Evsanix.DataCapture.Barcode.Capture.BarcodeCapture barcodeCapture, global::Evsanix.DataCapture.Barcode.Capture.BarcodeCaptureSession session, global::Evsanix.DataCapture.Core.Data.IFrameData frameData);

		[Register ("onObservationStarted", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;)V", "")]
		void OnObservationStarted (global::Evsanix.DataCapture.Barcode.Capture.BarcodeCapture barcodeCapture);

		[Register ("onObservationStopped", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;)V", "")]
		void OnObservationStopped (global::Evsanix.DataCapture.Barcode.Capture.BarcodeCapture barcodeCapture);

		/// <summary>
		/// Takes the same parameters as OnBarcodeScanned, so its signature string must change
		/// whenever they do.
		/// </summary>
		[Register ("onSessionUpdated", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureSession;Lcom/evsanix/datacapture/core/data/FrameData;)V", "")]
		void OnSessionUpdated (global::Evsanix.DataCapture.Barcode.Capture.BarcodeCapture barcodeCapture, global::Evsanix.DataCapture.Barcode.Capture.BarcodeCaptureSession session, global::Evsanix.DataCapture.Core.Data.IFrameData frameData);
	}
}
