/*
 * Binds a Java serial-port service interface into C# for Xamarin.Android. Each Register attribute
 * pairs a member with its Java name and JNI signature, and names the invoker handler that routes
 * calls.
 */
using System;
using Android.OS;
using Android.Runtime;

namespace Device.Common
{
    /// <summary>
    /// Names the Java type bound here and the invoker class that wraps Java objects implementing
    /// it.
    /// </summary>
    [Register("device/common/ISerialService", "", "Device.Common.ISerialServiceInvoker")]
    public interface ISerialService : IInterface, IJavaObject, IDisposable, Java.Interop.IJavaPeerable
    {
        [Register("close", "(Ljava/lang/String;)V", "GetClose_Ljava_lang_String_Handler:Device.Common.ISerialServiceInvoker, Dordario.BarcodeScannerBinding")]
        void Close(string p0);

        /// <summary>
        /// Per the JNI descriptor, the result is an android.os.ParcelFileDescriptor.
        /// </summary>
        [Register("getParcelFileDescriptor", "(Ljava/lang/String;)Landroid/os/ParcelFileDescriptor;", "GetGetParcelFileDescriptor_Ljava_lang_String_Handler:Device.Common.ISerialServiceInvoker, Dordario.BarcodeScannerBinding")]
        ParcelFileDescriptor GetParcelFileDescriptor(string p0);

        [Register("getSerialPortAllDevices", "()[Ljava/lang/String;", "GetGetSerialPortAllDevicesHandler:Device.Common.ISerialServiceInvoker, Dordario.BarcodeScannerBinding")]
        string[] GetSerialPortAllDevices();

        [Register("getSerialPortAllDevicesPath", "()[Ljava/lang/String;", "GetGetSerialPortAllDevicesPathHandler:Device.Common.ISerialServiceInvoker, Dordario.BarcodeScannerBinding")]
        string[] GetSerialPortAllDevicesPath();

        /// <summary>
        /// The descriptor reads as string, int, int and boolean, returning a boolean, so changing
        /// the parameters requires matching changes to the Java name, the descriptor and the
        /// handler.
        /// </summary>
        [Register("open", "(Ljava/lang/String;IIZ)Z", "GetOpen_Ljava_lang_String_IIZHandler:Device.Common.ISerialServiceInvoker, Dordario.BarcodeScannerBinding")]
        bool Open(string p0, int p1, int p2, bool p3);

        [Register("read", "(Ljava/lang/String;[BI)I", "GetRead_Ljava_lang_String_arrayBIHandler:Device.Common.ISerialServiceInvoker, Dordario.BarcodeScannerBinding")]
        int Read(string p0, byte[] p1, int p2);

        [Register("sendBreak", "(Ljava/lang/String;)V", "GetSendBreak_Ljava_lang_String_Handler:Device.Common.ISerialServiceInvoker, Dordario.BarcodeScannerBinding")]
        void SendBreak(string p0);

        /// <summary>
        /// In the descriptor, [B maps to byte[], the two ints follow it, and Z is the boolean
        /// result.
        /// </summary>
        [Register("write", "(Ljava/lang/String;[BII)Z", "GetWrite_Ljava_lang_String_arrayBIIHandler:Device.Common.ISerialServiceInvoker, Dordario.BarcodeScannerBinding")]
        bool Write(string p0, byte[] p1, int p2, int p3);
    }
}
