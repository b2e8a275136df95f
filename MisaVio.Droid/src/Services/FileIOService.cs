/*
 * Reads and writes the app's settings file, builds a support zip and appends crash reports, all
 * under the app's Personal folder. Settings are stored as XML: GetAppSettings parses Settings.xml
 * into AppSettings, and SaveAppSettings writes the AppSettings.ToXML output back to the same path.
 * CreateSupportZip packs the settings file, the MisaVio.db database and the log that
 * LogUnhandledException appends to, then copies the zip to ExternalFilePath. ExternalFilePath must
 * be set before that call.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Linq;
using Android.App;
using Android.Util;
using Java.Util.Zip;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Services;

namespace MisaVio.Droid.Services
{
    class FileIOService : IFileIOService
    {
        /// <summary>
        /// Destination folder for the copied support zip.
        /// </summary>
        public string ExternalFilePath { get; set; }

        /// <summary>
        /// If the file is missing, default AppSettings are returned with an empty error; otherwise
        /// the error is whatever FromXML returns. If reading or parsing throws before the object is
        /// created, null is returned along with the exception message.
        /// </summary>
        public AppSettings GetAppSettings(out string error)
        {
            StringReader stringReader;
            XDocument appSettingsDocument;
            AppSettings appSettings = null;

            string settingsPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Settings.xml");
            error = "";
            try
            {
                if (File.Exists(settingsPath))
                {
                    stringReader = new StringReader(File.ReadAllText(settingsPath));
                    appSettingsDocument = XDocument.Load(stringReader);
                    appSettings = new AppSettings();

                    error = appSettings.FromXML(appSettingsDocument.Root);
                }
                else
                    appSettings = new AppSettings();
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }

            return appSettings;
        }

        public bool SaveAppSettings(AppSettings appSettings)
        {
            XElement xmlData;

            string settingsPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Settings.xml");

            // Nothing is written when ToXML reports failure. Exceptions from the write itself are
            // not caught here.
            if (appSettings.ToXML(out xmlData))
                File.WriteAllText(settingsPath, xmlData.ToString());
            else
                return false;

            return true;
        }

        public bool CreateSupportZip(out string filePath, out string error)
        {
            bool retValue = true;
            error = "";
            filePath = "";

            try
            {
                string zipFileName;
                string zipPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "VALNETIA_Support_Files.zip");
                // Any zip left over from an earlier call is removed first.
                if (File.Exists(zipPath))
                    File.Delete(zipPath);

                string[] filesToZip;

                // The log is included only when it exists, because ZipFiles reads every listed
                // file and a missing one throws. Settings.xml has no such check, so if it is
                // absent the call fails and returns false.
                if (File.Exists(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "MisaVioUnhandledException.log")))
                    filesToZip = new string[3] { Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Settings.xml"), Path.Combine(Application.Context.GetDatabasePath("MisaVio.db").ToString()), Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "MisaVioUnhandledException.log") };
                else
                    filesToZip = new string[2] { Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Settings.xml"), Path.Combine(Application.Context.GetDatabasePath("MisaVio.db").ToString()) };
  
                ZipFiles(filesToZip, zipPath);

                // The suffix is the current time-of-day tick count, so each copy is named after
                // the moment it was made. The copy below overwrites any file that already has the
                // same name.
                zipFileName = "VALNETIA_Support_Files" + DateTime.Now.TimeOfDay.Ticks.ToString() + ".zip";

                // filePath is set before the copy, so if the copy fails, false is returned with a
                // path that may not exist.
                filePath = Path.Combine(ExternalFilePath, zipFileName);

                File.Copy(zipPath, Path.Combine(ExternalFilePath, zipFileName), true);
            }
            catch (Exception exception)
            {
                error = exception.Message;
                retValue = false;
            }

            return retValue;
        }

        public void LogUnhandledException(string fileName, string handlerName, string exceptionMessage)
        {
            // Each report is three CRLF-terminated lines: timestamp, handler name and message. The
            // same text also goes to the Android error log.
            string output = $"{DateTime.Now}\r\n{handlerName}\r\n{exceptionMessage}\r\n";

            File.AppendAllText(fileName, output);

            Log.Error("VALNETIA Unhandled Exception Report", output);
        }

        private void ZipFiles(string[] files, string zipFile)
        {
            using (FileStream fsOut = new FileStream(zipFile, FileMode.Create, FileAccess.Write))
            using (ZipOutputStream zipStream = new ZipOutputStream(fsOut))
            {
                foreach (string fName in files)
                {
                    // Entries are named by file name only, so folder structure is dropped. Each
                    // file is read fully into memory before it is written.
                    zipStream.PutNextEntry(new ZipEntry(Path.GetFileName(fName)));
                    byte[] data = File.ReadAllBytes(fName);
                    zipStream.Write(data, 0, data.Length);
                    zipStream.CloseEntry();
                }

                // Finish completes the archive before the using blocks dispose both streams.
                zipStream.Finish();
            }
        }
    }
}
