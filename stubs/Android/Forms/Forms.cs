// Stand-in for Xamarin.Forms.Forms of Xamarin.Forms.Platform.Android: Init sets Device.PlatformServices to a host
// implementation (main-thread work on the main looper, timers on System.Threading.Timer) and
// registers the system resources Xamarin.Forms' Application needs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static Context Context { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            Looper.PrepareMainLooper();
            Device.PlatformServices = new Xamarin.Forms.Platform.Android.HostPlatformServices();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, Xamarin.Forms.Platform.Android.HostSystemResourcesProvider>();
            // Every assembly the app ships (those beside it) is loaded from here on, as on the device from the app's start:
            // XAML loaded at run time looks in the loaded assemblies, so it finds the XmlnsDefinitions of each (the toolkit's too).
            foreach (string file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
                Assembly.Load(AssemblyName.GetAssemblyName(file));
            IsInitialized = true;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    internal class HostSystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var resources = new ResourceDictionary();
            resources[Device.Styles.TitleStyleKey] = new Style(typeof(Label));
            resources[Device.Styles.SubtitleStyleKey] = new Style(typeof(Label));
            resources[Device.Styles.BodyStyleKey] = new Style(typeof(Label));
            resources[Device.Styles.CaptionStyleKey] = new Style(typeof(Label));
            resources[Device.Styles.ListItemTextStyleKey] = new Style(typeof(Label));
            resources[Device.Styles.ListItemDetailTextStyleKey] = new Style(typeof(Label));
            return resources;
        }
    }

    internal class HostPlatformServices : IPlatformServices
    {
        private static readonly HttpClient http = new HttpClient();

        public bool IsInvokeRequired => !Looper.MainLooper.IsCurrentThread;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
                action();
            else
                Looper.MainLooper.Post(action);
        }

        public Ticker CreateTicker() => new HostTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            var bytes = MD5.HashData(Encoding.UTF8.GetBytes(input));
            var sb = new StringBuilder();
            foreach (byte b in bytes)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }

        /// <summary>
        /// Android's default text sizes for the named sizes.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Large: return 22;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Caption: return 12;
                default: return 18;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => http.GetStreamAsync(uri, cancellationToken);

        public IIsolatedStorageFile GetUserStoreForApplication() => new HostIsolatedStorage();

        public void OpenUriAction(Uri uri)
        {
        }

        /// <summary>
        /// Runs the callback on the main thread each interval while it returns true.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ =>
            {
                // A timer of an earlier start in this process ends with it, as its process would.
                if (Device.PlatformServices != this)
                {
                    timer.Dispose();
                    return;
                }
                BeginInvokeOnMainThread(() =>
                {
                    if (!callback())
                        timer.Dispose();
                });
            }, null, interval, interval);
        }

        public void QuitApplication()
        {
        }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(0, 0));
    }

    internal class HostTicker : Ticker
    {
        private Timer timer;

        protected override void EnableTimer()
        {
            IPlatformServices services = Device.PlatformServices;
            timer = new Timer(_ =>
            {
                // The ticker of an earlier start in this process stops with it.
                if (Device.PlatformServices != services)
                    DisableTimer();
                else
                    services.BeginInvokeOnMainThread(() => SendSignals());
            }, null, 0, 16);
        }

        protected override void DisableTimer()
        {
            timer?.Dispose();
            timer = null;
        }
    }

    /// <summary>
    /// Application.Properties are kept in a folder under the host data folder.
    /// </summary>
    internal class HostIsolatedStorage : IIsolatedStorageFile
    {
        private static string Full(string path) => Path.Combine(HostSettings.Folder("files"), path);

        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTime(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(new FileStream(Full(path), mode, access));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
    }
}
