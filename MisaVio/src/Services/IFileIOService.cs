using MisaVio.DataObjects;
using System;

namespace MisaVio.Services
{
    /// <summary>
    /// ExternalFilePath must be set before the file methods that use the external storage path are
    /// called.
    /// </summary>
    public interface IFileIOService
    {
        /// <summary>
        /// Set this to a path on the device that the application can write to that has 
        /// the file permissions. Needed for reading and writing files out to the external storage
        /// of an Android device. Should be set in the OnStart event of the app.xaml.cs page.
        /// Example: Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/Documents/";
        /// </summary>
        string ExternalFilePath { get; set; }

        /// <summary>
        /// An external text file stored on the device that should record various application settings
        /// that the user can update directly.
        /// </summary>
        /// <returns></returns>
        AppSettings GetAppSettings(out string error);

        /// <summary>
        /// Saves the external app setting stored on the device.
        /// </summary>
        /// <param name="appSettings">A modified appsettings object to save to the device</param>
        /// <returns>True if setting saved succesfully</returns>
        bool SaveAppSettings(AppSettings appSettings);

        /// <summary>
        /// Creates a zip folder that contains whatever support information is available on the device. This
        /// can inlcude the master configuration file, the panel configuration files, theh port configuration, the
        /// log file, and the command history file.
        /// </summary>
        /// <returns>True if the file was zipped sucessfully</returns>
        bool CreateSupportZip(out string filePath, out string error);

        /// <summary>
        /// Logs an application error that can't be handled gracefully
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="handlerName"></param>
        /// <param name="exceptionMessage"></param>
        void LogUnhandledException(string fileName, string handlerName, string exceptionMessage);
    }
}
