using System;
using System.Diagnostics;
using System.IO;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting;

namespace GARVEVEX.Foundation.Core.Serilog
{
    /// <summary>
    /// Implementation of output for DiagnosticTrace
    /// NOTE:  ASP default bufferSize is 32KB.  This can cause terrific slowdowns (90+ seconds) in the IIS
    /// staging area on simply shutting down AppPool.  Set to 1KB in Web.Config
    ///
    /// &lt;traceAutoFlush true="true"/&gt;
    /// &lt;trace autoflush="true" indentsize="4"&gt;
    ///   &lt;listeners&gt;
    ///     &lt;clear /&gt;
    ///     &lt;add name="consoleListener" type="System.Diagnostics.ConsoleTraceListener" traceOutputOptions="ProcessId,DateTime,ThreadId" /&gt;
    ///   &lt;/listeners&gt;
    /// &lt;/trace&gt;
    /// &lt;system.diagnostics&gt;
    ///   &lt;switches&gt;
    ///     &lt;!-- This can be adjusted between compile and run time --&gt;
    ///     &lt;add name="UsbLink" value="All" /&gt;
    ///   &lt;/switches&gt;
    /// &lt;/system.diagnostics&gt;
    /// </summary>
    public class DiagnosticTraceSink : ILogEventSink
    {
        readonly ITextFormatter formatter;

        /// <summary>
        /// Construct a <see cref="DiagnosticTraceSink"/>.
        /// </summary>
        public DiagnosticTraceSink()
            : this(null)
        {
        }

        /// <summary>
        /// Construct a <see cref="DiagnosticTraceSink"/>.
        /// </summary>
        /// <remarks>THIS CTOR IS THE ONLY CTOR REACHED BY THE LOGGER</remarks>
        /// <param name="formatter">Text formatter to use rendering output.</param>
        public DiagnosticTraceSink(ITextFormatter formatter)
        {
            this.formatter = formatter;
        }

        /// <summary>
        /// Emit the provided log event to the sink.
        /// </summary>
        /// <param name="logEvent">The log event to write.</param>
        public void Emit(LogEvent logEvent)
        {
            if (logEvent == null)
                throw new ArgumentNullException(nameof(logEvent));

            // With no formatter, only the rendered message is written, with no timestamp or level.
            string rtnMessage = string.Empty;

            if (formatter != null)
            {
                try
                {
                    using (var buf = new MemoryStream())
                    {
                        using (var stream = new StreamWriter(buf))
                        {
                            formatter.Format(logEvent, stream);
                            // Flush before rewinding, or the reader sees an empty buffer.
                            stream.Flush();

                            buf.Position = 0L;

                            // Disposing this reader also closes buf. The outer usings then dispose
                            // streams that are already closed.
                            using (var sr = new StreamReader(buf))
                            {
                                rtnMessage = sr.ReadToEnd();
                            }
                        }
                    }
                }
                catch
                {
                    // in case formatter fails -- resort to simple render
                    rtnMessage = logEvent.RenderMessage();
                }
            }
            else
            {
                rtnMessage = logEvent.RenderMessage();
            }

            // write directly to TextWriter with WriteLine (do not use Trace.WriteLine)
            // otherwise; WriteIdent() would be called after every single character
            //   (causes utter kaos and slow performance)
            if (rtnMessage != null && rtnMessage.EndsWith("\r\n"))
            {
                Trace.Write(rtnMessage);
            }
            else
            {
                Trace.WriteLine(rtnMessage);
            }
        }
    }
}
