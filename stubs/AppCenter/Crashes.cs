// Stand-in for Microsoft.AppCenter.Crashes (Crashes, ErrorReport, ErrorAttachmentLog, UserConfirmation; App Center SDK, not served).
// Errors are written to the trace log and sent nowhere; no crash reports are kept, so there is no last-session crash.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Crashes
{
    /// <summary>The user's answer to sending crash reports.</summary>
    public enum UserConfirmation
    {
        DontSend = 0,
        Send = 1,
        AlwaysSend = 2
    }

    /// <summary>A crash report handed to <see cref="Crashes.GetErrorAttachments"/>.</summary>
    public class ErrorReport
    {
        public string Id { get; set; }
        public DateTimeOffset AppErrorTime { get; set; }
    }

    /// <summary>A text or binary attachment of an error report.</summary>
    public class ErrorAttachmentLog
    {
        public string FileName { get; set; }
        public string ContentType { get; set; }
        public byte[] Data { get; set; }

        public static ErrorAttachmentLog AttachmentWithText(string text, string fileName)
        {
            return AttachmentWithBinary(Encoding.UTF8.GetBytes(text ?? string.Empty), fileName, "text/plain");
        }

        public static ErrorAttachmentLog AttachmentWithBinary(byte[] data, string fileName, string contentType)
        {
            return new ErrorAttachmentLog { Data = data, FileName = fileName, ContentType = contentType };
        }
    }

    public delegate IEnumerable<ErrorAttachmentLog> GetErrorAttachmentsCallback(ErrorReport report);

    public delegate bool ShouldAwaitUserConfirmationCallback();

    /// <summary>
    /// Crash and handled-error reporting.
    /// </summary>
    public static class Crashes
    {
        public static GetErrorAttachmentsCallback GetErrorAttachments { get; set; }

        public static ShouldAwaitUserConfirmationCallback ShouldAwaitUserConfirmation { get; set; }

        public static void NotifyUserConfirmation(UserConfirmation userConfirmation)
        {
            AppCenter.Log(LogLevel.Info, $"NotifyUserConfirmation({userConfirmation})");
        }

        public static Task<bool> HasCrashedInLastSessionAsync()
        {
            return Task.FromResult(false);
        }

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null, params ErrorAttachmentLog[] attachments)
        {
            AppCenter.Log(LogLevel.Assert, $"Error {exception} {string.Join(", ", (properties ?? new Dictionary<string, string>()).Select(p => p.Key + "=" + p.Value))}"
                + $" attachments: {string.Join(", ", (attachments ?? new ErrorAttachmentLog[0]).Select(a => a.FileName))}");
        }
    }
}
