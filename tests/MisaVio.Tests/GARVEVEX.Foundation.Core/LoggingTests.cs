/*
 * Checks the Foundation logging. The registered LoggerService writes Information entries but not
 * Debug ones to its log file. TraceLoggerService writes to the Trace listeners with a level tag
 * and quoted arguments. The size-rolling sink starts a new file once a file reaches its byte
 * limit.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Serilog;
using GARVEVEX.Foundation.Core.Serilog.Sinks.SizeRollingFileSink;
using GARVEVEX.Foundation.Core.Services.Logging;
using GARVEVEX.Foundation.Core.UnityExt;
using Serilog;
using Serilog.Events;
using Xunit;

namespace MisaVio.Tests.FoundationCore
{
    [Collection("FoundationCore")]
    public class LoggingTests
    {
        [Fact]
        public void LoggerServiceWritesToTheDatedLogFile()
        {
            var logger = Resolver.Resolve<ILoggerService>();
            logger.Information("Picked {0} items", 42);
            logger.Debug("not at Information level");
            // The file is read after ForceRollOver, and the Debug line must be absent because it
            // is below the logger's level.
            logger.ForceRollOver();

            string text = File.ReadAllText(logger.GetLastLogFiles().First());
            Assert.Contains("[INF]", text);
            Assert.Contains("Picked 42 items", text);
            Assert.DoesNotContain("not at Information level", text);
        }

        [Fact]
        public void TraceLoggerServiceWritesToTheTraceOutput()
        {
            var output = new StringWriter();
            var listener = new TextWriterTraceListener(output);
            // The listener is added only around the call and removed in finally, so it neither
            // captures nor holds onto Trace output from other tests.
            Trace.Listeners.Add(listener);
            try
            {
                new TraceLoggerService().Warning("Printer {0} offline", "P1");
                listener.Flush();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            // The string argument is rendered in quotes, giving "P1".
            Assert.Contains("[WRN] Printer \"P1\" offline", output.ToString());
        }

        [Fact]
        public void FileRollsOverOnceTheSizeLimitIsReached()
        {
            string dir = Path.Combine(CoreHost.Root, "roll");
            // A 100-byte limit and a template of just the message and a newline make the sizes
            // easy to trace.
            var log = new LoggerConfiguration()
                .WriteTo.RollingFile(out RollingFileSink sink, LogEventLevel.Verbose, "{Message}{NewLine}", () => dir, fileSizeLimitBytes: 100)
                .CreateLogger();
            // Each message is 61 characters plus a newline. After the first, the file is under 100
            // bytes, so the second still goes in; that makes the file more than 100 bytes, so the
            // third starts a new file. The asserts expect this: two lines in the first file and
            // one in the second.
            string line = new string('x', 60);
            log.Information(line + "1");
            log.Information(line + "2");
            log.Information(line + "3");
            sink.ForceRollOver();

            // Sorting by path relies on the file names ordering the files in the order they were
            // created.
            var files = Directory.GetFiles(dir).OrderBy(f => f).ToArray();
            Assert.Equal(2, files.Length);
            Assert.Equal(2, File.ReadAllLines(files[0]).Length);
            Assert.Equal(new[] { line + "3" }, File.ReadAllLines(files[1]));
        }
    }
}
