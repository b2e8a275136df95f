using System;
using System.IO;
using System.Text;
using GARVEVEX.Foundation.Core.Interfaces;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting;

namespace GARVEVEX.Foundation.Core.Serilog.Sinks.SizeRollingFileSink
{
    /// <summary>
    /// Writes log events to a file in the folder given by the directory function, and rolls over to
    /// the next numbered file once the current one reaches the size limit. The folder is asked for
    /// again at every roll, so a dated folder changes with the date.
    /// </summary>
    public class RollingFileSink : ILogEventSink, IDisposable
    {
        private readonly Func<string> logDirectoryDelegate;
        private readonly ITextFormatter formatter;
        private readonly long fileSizeLimitBytes;
        private readonly IFileService fileService;
        private readonly Encoding encoding;
        private readonly object syncRoot = new object();

        private StreamWriter writer;

        /// <summary>
        /// Construct a <see cref="RollingFileSink"/>.
        /// </summary>
        /// <param name="logDirectoryDelegate">Gives the folder for the next file.</param>
        /// <param name="formatter">Renders each event.</param>
        /// <param name="fileSizeLimitBytes">Size at which the next file is started.</param>
        /// <param name="fileService">Creates folders and opens files for appending.</param>
        /// <param name="encoding">File encoding, or null for UTF-8.</param>
        public RollingFileSink(Func<string> logDirectoryDelegate, ITextFormatter formatter, long fileSizeLimitBytes, IFileService fileService, Encoding encoding)
        {
            this.logDirectoryDelegate = logDirectoryDelegate;
            this.formatter = formatter;
            this.fileSizeLimitBytes = fileSizeLimitBytes;
            this.fileService = fileService;
            this.encoding = encoding;
        }

        /// <summary>
        /// Emit the provided log event to the sink.
        /// </summary>
        public void Emit(LogEvent logEvent)
        {
            lock (syncRoot)
            {
                if (writer == null || writer.BaseStream.Length >= fileSizeLimitBytes)
                {
                    OpenNextFile();
                }

                formatter.Format(logEvent, writer);
                writer.Flush();
            }
        }

        /// <summary>
        /// Close the current file; the next event starts a new file.
        /// </summary>
        public void ForceRollOver()
        {
            lock (syncRoot)
            {
                CloseFile();
            }
        }

        public void Dispose()
        {
            ForceRollOver();
        }

        private void OpenNextFile()
        {
            CloseFile();
            string directory = logDirectoryDelegate();
            fileService.CreateAbsPath(directory);
            writer = fileService.OpenFileForWriting(LogFileInfo.Next(directory).FullPath, encoding);
        }

        private void CloseFile()
        {
            writer?.Dispose();
            writer = null;
        }
    }
}
