// Stand-in for the device's identity and storage (Android's Build values and the app's data
// directory): here both come from settings of the host, read from environment variables.
using System;
using System.IO;

namespace Android.OS
{
    /// <summary>
    /// The host settings every stand-in reads. MISAVIO_DATA_DIR is the one folder all app folders
    /// lie under; MISAVIO_MANUFACTURER and MISAVIO_MODEL are what Build reports.
    /// </summary>
    public static class HostSettings
    {
        public static string Get(string name, string defaultValue)
        {
            string value = System.Environment.GetEnvironmentVariable(name);
            return string.IsNullOrWhiteSpace(value) ? defaultValue : value;
        }

        public static string DataDirectory
        {
            get
            {
                string dir = Get("MISAVIO_DATA_DIR", Path.Combine(Path.GetTempPath(), "misavio-data"));
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        /// <summary>
        /// A folder under the data folder, created when missing.
        /// </summary>
        public static string Folder(string name)
        {
            string dir = Path.Combine(DataDirectory, name);
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
