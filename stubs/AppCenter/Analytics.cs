// Stand-in for Microsoft.AppCenter.Analytics.Analytics (App Center SDK, not served).
// Events are written to the trace log and sent nowhere.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Analytics
{
    /// <summary>
    /// Tracks named events with string properties.
    /// </summary>
    public static class Analytics
    {
        private static bool enabled = true;

        public static Task<bool> IsEnabledAsync()
        {
            return Task.FromResult(enabled);
        }

        public static Task SetEnabledAsync(bool isEnabled)
        {
            enabled = isEnabled;
            return Task.CompletedTask;
        }

        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            if (enabled)
            {
                AppCenter.Log(LogLevel.Assert, $"Event {name} {string.Join(", ", (properties ?? new Dictionary<string, string>()).Select(p => p.Key + "=" + p.Value))}");
            }
        }
    }
}
