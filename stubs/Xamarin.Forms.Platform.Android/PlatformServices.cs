// Stand-in for Xamarin.Forms' Android platform services: main thread, timers, ticker, sizes, screen and system styles.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Util;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    sealed class AndroidPlatformServices : IPlatformServices
    {
        static readonly HttpClient Http = new HttpClient();

        readonly Context context;
        readonly Handler mainHandler = new Handler(Looper.MainLooper);

        public AndroidPlatformServices(Context context)
        {
            this.context = context;
        }

        public bool IsInvokeRequired => Looper.MyLooper() != Looper.MainLooper;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Always Light in this stub, whereas Xamarin.Forms reads the device's night-mode setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => mainHandler.Post(action);

        public Ticker CreateTicker() => new AndroidTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        }

        /// <summary>Android's text sizes in dp, by name; the old sizes are those before Forms 2.5.</summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Default:
                    return typeof(Button).IsAssignableFrom(targetElementType) || typeof(Label).IsAssignableFrom(targetElementType) ? 14 : 18;
                case NamedSize.Micro:
                    return useOldSizes ? 9 : 10;
                case NamedSize.Small:
                    return useOldSizes ? 11 : 14;
                case NamedSize.Medium:
                    return useOldSizes ? 14 : 17;
                case NamedSize.Large:
                    return useOldSizes ? 18 : 22;
                case NamedSize.Body:
                    return 16;
                case NamedSize.Caption:
                    return 12;
                case NamedSize.Header:
                    return 96;
                case NamedSize.Title:
                    return 24;
                case NamedSize.Subtitle:
                    return 16;
                default:
                    throw new ArgumentOutOfRangeException(nameof(size));
            }
        }

        /// <summary>Android has no colours by name for apps to ask for.</summary>
        public Color GetNamedColor(string name) => Color.Default;

        /// <summary>
        /// Nothing is drawn, so a view's own size is that of its text: half the font size a
        /// character wide and one line high.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            // In this stub a size comes from text length alone, for Label, Button and Entry,
            // whereas Xamarin.Forms measures the element's native view. For example, 10 characters
            // at font size 14 give 70 wide (capped by widthConstraint) and 16.8 high.
            string text = (view as Label)?.Text ?? (view as Button)?.Text ?? (view as Entry)?.Text;
            double fontSize = (view as IFontElement)?.FontSize ?? GetNamedSize(NamedSize.Default, view.GetType(), false);
            var size = new Size(Math.Min(widthConstraint, (text?.Length ?? 0) * fontSize / 2), fontSize * 1.2);
            return new SizeRequest(size);
        }

        /// <summary>
        /// The cancellation token is ignored in this stub, so a cancelled load still runs to the
        /// end; Xamarin.Forms passes the token to the request.
        /// </summary>
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) =>
            Http.GetStreamAsync(uri);

        public IIsolatedStorageFile GetUserStoreForApplication() =>
            new AndroidIsolatedStorageFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal));

        /// <summary>Asks the system to view the address, as any link tapped in an app does.</summary>
        public void OpenUriAction(Uri uri) =>
            context.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(uri.ToString())));

        public void QuitApplication() => (context as global::Android.App.Activity)?.Finish();

        /// <summary>Runs the callback on the main thread every interval for as long as it returns true.</summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            long delay = (long)interval.TotalMilliseconds;
            void Tick()
            {
                if (callback())
                    mainHandler.PostDelayed(Tick, delay);
            }
            mainHandler.PostDelayed(Tick, delay);
        }
    }

    /// <summary>Sends the animation frames: about 60 a second on the main thread while any animation runs.</summary>
    sealed class AndroidTicker : Ticker
    {
        /// <summary>
        /// Frames here come from a fixed 16 ms post on the main handler, whereas Xamarin.Forms
        /// drives its Android ticker from a repeating ValueAnimator.
        /// </summary>
        const long FrameMillis = 16;

        readonly Handler mainHandler = new Handler(Looper.MainLooper);
        int generation;
        bool running;

        protected override void EnableTimer()
        {
            if (running)
                return;
            running = true;
            int current = Interlocked.Increment(ref generation);
            mainHandler.Post(() => Frame(current));
        }

        protected override void DisableTimer()
        {
            running = false;
        }

        void Frame(int current)
        {
            if (!running || current != generation)
                return;
            SendSignals();
            if (running && current == generation)
                mainHandler.PostDelayed(() => Frame(current), FrameMillis);
        }
    }

    sealed class AndroidDeviceInfo : DeviceInfo
    {
        readonly DisplayMetrics metrics;

        public AndroidDeviceInfo(DisplayMetrics metrics)
        {
            this.metrics = metrics;
            // Orientation is set once here, from the metrics given at Init, and never changes in
            // this stub; Xamarin.Forms updates it when the device configuration changes.
            CurrentOrientation = metrics.HeightPixels >= metrics.WidthPixels ? DeviceOrientation.Portrait : DeviceOrientation.Landscape;
        }

        public override Size PixelScreenSize => new Size(metrics.WidthPixels, metrics.HeightPixels);

        public override Size ScaledScreenSize => new Size(metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density);

        public override double ScalingFactor => metrics.Density;
    }

    /// <summary>The system's text styles (Device.Styles) at Android's sizes.</summary>
    sealed class AndroidSystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var resources = new ResourceDictionary();
            resources[Device.Styles.TitleStyleKey] = LabelStyle(24);
            resources[Device.Styles.SubtitleStyleKey] = LabelStyle(16);
            resources[Device.Styles.BodyStyleKey] = LabelStyle(16);
            resources[Device.Styles.CaptionStyleKey] = LabelStyle(12);
            resources[Device.Styles.ListItemTextStyleKey] = LabelStyle(16);
            resources[Device.Styles.ListItemDetailTextStyleKey] = LabelStyle(14);
            return resources;
        }

        static Style LabelStyle(double fontSize) =>
            new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = fontSize } } };
    }

    /// <summary>The app's own storage for Forms (Application.Properties), a folder in the app's files.</summary>
    sealed class AndroidIsolatedStorageFile : IIsolatedStorageFile
    {
        readonly string root;

        public AndroidIsolatedStorageFile(string root)
        {
            this.root = root;
        }

        string Full(string path) => Path.Combine(root, path);

        public Task CreateDirectoryAsync(string path)
        {
            Directory.CreateDirectory(Full(path));
            return Task.CompletedTask;
        }

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) =>
            Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) =>
            Task.FromResult<Stream>(new FileStream(Full(path), mode, access));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
            Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
    }
}
