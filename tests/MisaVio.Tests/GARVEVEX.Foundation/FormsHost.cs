/*
 * Provides a minimal Xamarin.Forms platform so Forms elements can be used in tests. Init installs
 * it only when Forms has no platform yet. ActAsRenderer wires a set of entries so that a focus
 * request moves focus among them, and Find walks the logical tree depth-first. The
 * IPlatformServices members run main-thread work inline, run timers on the thread pool, and return
 * fixed or empty values for sizes, colors, streams and storage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace MisaVio.Tests.GARVEVEXFoundation
{
    /// <summary>
    /// Test-only platform for Xamarin.Forms: main-thread calls run inline, timers run on the thread
    /// pool, and an entry asking for focus gets it as a renderer would give it.
    /// </summary>
    public class FormsHost : IPlatformServices
    {
        public static void Init()
        {
            // Reading Device.PlatformServices throws InvalidOperationException when no platform is
            // set, the case caught here, so repeated Init calls keep the first platform installed.
            try { _ = Device.PlatformServices; }
            catch (InvalidOperationException) { Device.PlatformServices = new FormsHost(); }
        }

        /// <summary>Answers focus requests of the entries under the element as renderers do: one entry has focus at a time.</summary>
        public static void ActAsRenderer(Element element)
        {
            // ToList fixes the set of entries when the call is made, so every handler works over
            // the same entries and entries added later are not wired.
            var entries = Find<Entry>(element).ToList();
            foreach (var entry in entries)
            {
                entry.FocusChangeRequested += (s, e) =>
                {
                    // Every entry's IsFocused is set: true only for the requesting entry when it
                    // asks for focus, false for all the others. For example, with entries A and B,
                    // B asking for focus leaves A false and B true; an unfocus request clears
                    // both.
                    foreach (var other in entries)
                        ((IElementController)other).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, other == entry && e.Focus);
                    // Setting Result to true reports the focus change as handled.
                    e.Result = true;
                };
            }
        }

        /// <summary>
        /// Pre-order depth-first: a match is yielded before its descendants, and the children of
        /// non-matching elements are searched too.
        /// </summary>
        public static IEnumerable<T> Find<T>(Element element) where T : Element
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                if (child is T t) yield return t;
                foreach (var inner in Find<T>(child)) yield return inner;
            }
        }

        public bool IsInvokeRequired => false;
        /// <summary>
        /// The action runs inline, so it has finished, on the caller's thread, before
        /// BeginInvokeOnMainThread returns.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action) => action();
        public void StartTimer(TimeSpan interval, Func<bool> callback) =>
            Task.Run(async () => { do { await Task.Delay(interval); } while (callback()); });
        public string RuntimePlatform => Device.Android;
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
        public Color GetNamedColor(string name) => Color.Default;
        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
        /// <summary>
        /// Returns the hexadecimal string.GetHashCode of the input, which can differ between
        /// processes; GetMD5Hash returns the same value.
        /// </summary>
        public string GetHash(string input) => input.GetHashCode().ToString("x");
        public string GetMD5Hash(string input) => GetHash(input);
        public Ticker CreateTicker() => null;
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(null);
        public IIsolatedStorageFile GetUserStoreForApplication() => null;
        public void OpenUriAction(Uri uri) { }
        public void QuitApplication() { }
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
    }
}
