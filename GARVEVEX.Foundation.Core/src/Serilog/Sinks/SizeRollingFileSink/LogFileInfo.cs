using System.IO;
using System.Linq;

namespace GARVEVEX.Foundation.Core.Serilog.Sinks.SizeRollingFileSink
{
    /// <summary>
    /// One log file of the size-rolled set: "{BaseFileName}-{Sequence:000}.txt" in a log folder.
    /// The three-digit sequence keeps the files of a folder sorted by name in writing order.
    /// </summary>
    public class LogFileInfo
    {
        /// <summary>
        /// Shared by all sinks; the logger services set it from their BaseLogFileName.
        /// </summary>
        public static string BaseFileName { get; set; } = "mylog";

        public LogFileInfo(string directory, int sequence)
        {
            Directory = directory;
            Sequence = sequence;
        }

        public string Directory { get; }
        public int Sequence { get; }
        public string FullPath => Path.Combine(Directory, $"{BaseFileName}-{Sequence:000}.txt");

        /// <summary>
        /// The file after the last one already in the folder, so a new run never appends to an
        /// older file.
        /// </summary>
        public static LogFileInfo Next(string directory)
        {
            int last = System.IO.Directory.GetFiles(directory, BaseFileName + "-*.txt")
                .Select(f => Path.GetFileNameWithoutExtension(f).Substring(BaseFileName.Length + 1))
                .Select(s => int.TryParse(s, out int n) ? n : 0)
                .DefaultIfEmpty(0)
                .Max();
            return new LogFileInfo(directory, last + 1);
        }
    }
}
