// Stand-in for the phone: starts the head's launcher activity on a main thread of its own, shows the
// screen as text and takes taps, typing, back and the menu, as a person would.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Runtime.CompilerServices;
using System.Threading;
using Activity = Android.App.Activity;
using ActivityAttribute = Android.App.ActivityAttribute;
using SyncContext = Android.App.SyncContext;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Intent = Android.Content.Intent;

namespace Phone
{
    public sealed class AndroidDevice
    {
        /// <summary>The display: 1080 x 1920 pixels at density 3 (480 dpi).</summary>
        public const float Density = 3f;

        const int QuietMillis = 100;

        static readonly object StartGate = new object();
        static readonly Handler Main = StartMainThread();
        static readonly HttpWatch Http = new HttpWatch();
        static AndroidDevice current;
        static long lastIdle = Environment.TickCount64;

        readonly List<string> events = new List<string>();
        readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();
        readonly ConditionalWeakTable<Cell, object> cellsShown = new ConditionalWeakTable<Cell, object>();
        readonly List<Dialog> dialogs = new List<Dialog>();
        List<Page> appeared = new List<Page>();
        List<Target> targets = new List<Target>();
        Activity activity;
        int stuckOperations;

        AndroidDevice(string dataDir, TimeSpan settleTimeout)
        {
            DataDir = dataDir;
            SettleTimeout = settleTimeout;
        }

        /// <summary>The app's personal folder (Environment.SpecialFolder.Personal).</summary>
        public string DataDir { get; }

        /// <summary>How long a command may take to settle before the screen is shown anyway.</summary>
        public TimeSpan SettleTimeout { get; }

        /// <summary>True once the app's activity has closed (back at its first screen).</summary>
        public bool Closed => activity == null || activity.IsFinishing;

        /// <summary>
        /// The screen as it is now; its numbers are the ones Tap and Type take. Like a phone's frame,
        /// it is drawn between messages, once the main thread has run those that are due.
        /// </summary>
        public string Screen
        {
            get
            {
                bool onMain = Looper.MyLooper() == Looper.MainLooper;
                string screen;
                while ((screen = OnMain(() => onMain || Looper.MainLooper.Queue.IsIdle ? Render() : null)) == null)
                {
                }
                return screen;
            }
        }

        /// <summary>
        /// Launches the app with dataDir as its personal folder (a new temporary folder when null),
        /// and waits for its first screen. One app runs at a time in a process.
        /// </summary>
        public static AndroidDevice Start(string dataDir = null, TimeSpan? settleTimeout = null)
        {
            dataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "android-device-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dataDir);
            var device = new AndroidDevice(Path.GetFullPath(dataDir), settleTimeout ?? TimeSpan.FromSeconds(10));
            lock (StartGate)
            {
                // Environment.SpecialFolder.Personal is the XDG documents folder on Linux.
                Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", device.DataDir);
                var metrics = Android.Content.Res.Resources.System.DisplayMetrics;
                metrics.Density = Density;
                metrics.WidthPixels = 1080;
                metrics.HeightPixels = 1920;
                current = device;
                device.OnMain(device.Launch);
            }
            device.Settle();
            return device;
        }

        /// <summary>Taps the element numbered n on the screen.</summary>
        public string Tap(int n) => Command(() => Find(n, t => t.Tap != null, "tap").Tap);

        /// <summary>Puts a finger down on the button numbered n and keeps it there.</summary>
        public string Press(int n)
        {
            var touch = Find(n, t => t.Touch != null, "press").Touch;
            return Command(() => () => touch(Android.Views.MotionEventActions.Down));
        }

        /// <summary>Lifts the finger from the button numbered n, which clicks it.</summary>
        public string Release(int n)
        {
            var touch = Find(n, t => t.Touch != null, "release").Touch;
            return Command(() => () => touch(Android.Views.MotionEventActions.Up));
        }

        /// <summary>Types text into the field numbered n (or picks the value of a picker).</summary>
        public string Type(int n, string text)
        {
            var type = Find(n, t => t.Type != null, "type into").Type;
            return Command(() => type(text));
        }

        /// <summary>Presses the back key.</summary>
        public string Back() => Command(() => PressBack);

        /// <summary>Opens or closes the side menu of the page shown.</summary>
        public string Menu() => Command(() => Flyout(TopPage(Xamarin.Forms.Application.Current)) is FlyoutPage flyout
            ? () => flyout.IsPresented = !flyout.IsPresented
            : throw new InvalidOperationException("This screen has no side menu."));

        /// <summary>The number of the first numbered line that holds text; throws when none does.</summary>
        public int Find(string text)
        {
            foreach (var line in Screen.Split('\n'))
            {
                int at = line.IndexOf(text, StringComparison.Ordinal);
                if (at < 0)
                    continue;
                // The number nearest before the text, so a line of several targets gives the right one.
                int open = line.LastIndexOf('[', at);
                while (open >= 0)
                {
                    int close = line.IndexOf(']', open);
                    if (close > open && int.TryParse(line.Substring(open + 1, close - open - 1), out int n))
                        return n;
                    open = open == 0 ? -1 : line.LastIndexOf('[', open - 1);
                }
            }
            throw new InvalidOperationException("Nothing numbered shows \"" + text + "\" on the screen:\n" + Screen);
        }

        /// <summary>Runs code on the app's main thread, waits for what it starts to settle, and returns the screen.</summary>
        public string Run(Action action) => Command(() => action);

        /// <summary>
        /// Runs what the person does on the main thread; what the app throws there is a crash,
        /// which shows on the screen.
        /// </summary>
        string Command(Func<Action> what)
        {
            OnMain(() =>
            {
                if (Closed)
                    throw new InvalidOperationException("The app is closed.");
                var action = what();
                lock (events)
                    events.Clear();
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Crash(e);
                }
            });
            Settle();
            return Screen;
        }

        #region Start

        static Handler StartMainThread()
        {
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                Looper.PrepareMainLooper();
                Looper.MainLooper.Queue.AddIdleHandler(new IdleWatch());
                ready.Set();
                Looper.Loop();
            })
            { IsBackground = true, Name = "main" };
            thread.Start();
            ready.Wait();

            AndroidEnvironment.UnhandledExceptionRaiser += (sender, e) =>
            {
                e.Handled = true;
                current?.Crash(e.Exception);
            };
            Toast.Shown += (text, length) => current?.Report("[toast] " + text);
            Android.Content.Context.ActivityStarted += intent => current?.Report(Describe(intent));
            MessagingCenter.Subscribe<Page, AlertArguments>(StartGate, Page.AlertSignalName, (page, alert) => current?.ShowAlert(alert));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(StartGate, Page.ActionSheetSignalName, (page, sheet) => current?.ShowActionSheet(sheet));
            return new Handler(Looper.MainLooper);
        }

        /// <summary>As the launcher does: the activity marked MainLauncher is made, created and started.</summary>
        void Launch()
        {
            while (PopupNavigation.Instance.PopupStack.Count > 0)
                PopupNavigation.Instance.PopAsync(false);
            var type = FindLauncher() ?? throw new InvalidOperationException("No activity with MainLauncher = true next to the device.");
            activity = (Activity)Activator.CreateInstance(type);
            Invoke(activity, "OnCreate", new object[] { null });
            Invoke(activity, "OnStart", Array.Empty<object>());
        }

        static void Invoke(Activity activity, string name, object[] args)
        {
            var method = typeof(Activity).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);
            try
            {
                method.Invoke(activity, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>Looks through the assemblies beside the device that build on Android for the launcher.</summary>
        static Type FindLauncher()
        {
            foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                if (!ReferencesAndroid(file))
                    continue;
                var assembly = Assembly.Load(AssemblyName.GetAssemblyName(file));
                var launcher = assembly.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t)
                    && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                if (launcher != null)
                    return launcher;
            }
            return null;
        }

        static bool ReferencesAndroid(string file)
        {
            try
            {
                using (var stream = File.OpenRead(file))
                using (var pe = new PEReader(stream))
                {
                    if (!pe.HasMetadata)
                        return false;
                    var metadata = pe.GetMetadataReader();
                    return metadata.AssemblyReferences.Any(r => metadata.GetString(metadata.GetAssemblyReference(r).Name) == "Mono.Android");
                }
            }
            catch (BadImageFormatException)
            {
                return false;
            }
        }

        #endregion

        #region Main thread and settling

        T OnMain<T>(Func<T> func)
        {
            if (Looper.MyLooper() == Looper.MainLooper)
                return func();
            T result = default;
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Main.Post(() =>
                {
                    try { result = func(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        void OnMain(Action action) => OnMain(() => { action(); return true; });

        /// <summary>
        /// Waits until the main thread has had nothing to do for a moment, no async handler begun on
        /// it is still running (unless a dialog waits for the person), and no web request is out.
        /// Handlers still running at the time-out are not waited for again.
        /// </summary>
        void Settle()
        {
            var clock = Stopwatch.StartNew();
            while (clock.Elapsed < SettleTimeout)
            {
                Thread.Sleep(10);
                int operations = SyncContext.PendingOperations;
                if (operations < stuckOperations)
                    stuckOperations = operations;
                bool waitingForPerson;
                lock (dialogs)
                    waitingForPerson = dialogs.Count > 0;
                bool busy = !Looper.MainLooper.Queue.IsIdle || Http.InFlight > 0
                    || (operations > stuckOperations && !waitingForPerson);
                if (!busy && Environment.TickCount64 - Interlocked.Read(ref lastIdle) >= QuietMillis)
                    return;
            }
            stuckOperations = SyncContext.PendingOperations;
        }

        /// <summary>Marks when the main thread ran out of work, and tells pages that come to the top.</summary>
        sealed class IdleWatch : MessageQueue.IIdleHandler
        {
            public bool QueueIdle()
            {
                try
                {
                    current?.SyncAppearing();
                }
                catch (Exception e) when (current != null)
                {
                    current.Crash(e);
                }
                Interlocked.Exchange(ref lastIdle, Environment.TickCount64);
                return true;
            }
        }

        /// <summary>
        /// Pages that come into view get Appearing, those that leave it Disappearing; again while an
        /// Appearing handler changes what is in view (a side menu setting its detail page).
        /// </summary>
        void SyncAppearing()
        {
            // A page on the screen has its native side, so Forms runs what waited for it (alerts).
            foreach (var popup in PopupNavigation.Instance.PopupStack)
                ((IVisualElementController)popup).IsPlatformEnabled = true;
            for (int round = 0; round < 10; round++)
            {
                var shown = new List<Page>();
                var app = Xamarin.Forms.Application.Current;
                if (activity != null && app?.MainPage != null && !Closed)
                    AddShown(TopPage(app), shown);
                if (shown.SequenceEqual(appeared))
                    return;
                foreach (var page in appeared.Where(p => !shown.Contains(p)).Reverse().ToList())
                    page.SendDisappearing();
                var before = appeared;
                appeared = shown;
                foreach (var page in shown)
                    ((IVisualElementController)page).IsPlatformEnabled = true;
                foreach (var page in shown.Where(p => !before.Contains(p)))
                    page.SendAppearing();
            }
        }

        static Page TopPage(Xamarin.Forms.Application app)
        {
            var modals = app.MainPage.Navigation.ModalStack;
            return modals.Count > 0 ? modals[modals.Count - 1] : app.MainPage;
        }

        static void AddShown(Page page, List<Page> shown)
        {
            if (page == null)
                return;
            shown.Add(page);
            switch (page)
            {
                case FlyoutPage flyout:
                    AddShown(flyout.Flyout, shown);
                    AddShown(flyout.Detail, shown);
                    break;
                case NavigationPage navigation:
                    AddShown(navigation.CurrentPage, shown);
                    break;
                case IPageContainer<Page> container:
                    AddShown(container.CurrentPage, shown);
                    break;
            }
        }

        #endregion

        #region Commands

        Target Find(int n, Func<Target, bool> can, string what) => OnMain(() => FindOnMain(n, can, what));

        Target FindOnMain(int n, Func<Target, bool> can, string what)
        {
            if (n < 1 || n > targets.Count)
                throw new ArgumentOutOfRangeException(nameof(n), "There is no [" + n + "] on the screen.");
            var target = targets[n - 1];
            if (!can(target))
                throw new InvalidOperationException("[" + n + "] " + target.Name + " is nothing to " + what + ".");
            return target;
        }

        /// <summary>
        /// A dialog closes as cancelled; a popup hears the key first and else closes; otherwise the
        /// activity gets it, as on the phone.
        /// </summary>
        void PressBack()
        {
            Dialog dialog;
            lock (dialogs)
                dialog = dialogs.LastOrDefault();
            if (dialog != null)
            {
                Close(dialog, dialog.OnBack);
                return;
            }
            var popups = PopupNavigation.Instance.PopupStack;
            if (popups.Count > 0)
            {
                if (!popups[popups.Count - 1].SendBackButtonPressed())
                    PopupNavigation.Instance.PopAsync();
                return;
            }
            if (Flyout(TopPage(Xamarin.Forms.Application.Current)) is FlyoutPage flyout && flyout.IsPresented)
            {
                flyout.IsPresented = false;
                return;
            }
            activity.OnBackPressed();
        }

        static FlyoutPage Flyout(Page page) => page as FlyoutPage;

        #endregion

        #region What the device shows besides the app

        sealed class Dialog
        {
            public string Title;
            public string Message;
            public List<KeyValuePair<string, Action>> Buttons = new List<KeyValuePair<string, Action>>();
            public Action OnBack;
        }

        void ShowAlert(AlertArguments alert)
        {
            var dialog = new Dialog { Title = alert.Title, Message = alert.Message, OnBack = () => alert.SetResult(false) };
            if (alert.Cancel != null)
                dialog.Buttons.Add(new KeyValuePair<string, Action>(alert.Cancel, () => alert.SetResult(false)));
            if (alert.Accept != null)
                dialog.Buttons.Add(new KeyValuePair<string, Action>(alert.Accept, () => alert.SetResult(true)));
            lock (dialogs)
                dialogs.Add(dialog);
        }

        void ShowActionSheet(ActionSheetArguments sheet)
        {
            var dialog = new Dialog { Title = sheet.Title, OnBack = () => sheet.SetResult(sheet.Cancel) };
            if (sheet.Destruction != null)
                dialog.Buttons.Add(new KeyValuePair<string, Action>(sheet.Destruction, () => sheet.SetResult(sheet.Destruction)));
            foreach (var button in sheet.Buttons ?? Enumerable.Empty<string>())
                dialog.Buttons.Add(new KeyValuePair<string, Action>(button, () => sheet.SetResult(button)));
            if (sheet.Cancel != null)
                dialog.Buttons.Add(new KeyValuePair<string, Action>(sheet.Cancel, () => sheet.SetResult(sheet.Cancel)));
            lock (dialogs)
                dialogs.Add(dialog);
        }

        void Close(Dialog dialog, Action answer)
        {
            lock (dialogs)
                dialogs.Remove(dialog);
            answer();
        }

        /// <summary>An exception the app left uncaught: the device notes it on the screen and goes on.</summary>
        void Crash(Exception e)
        {
            Report("[crash] " + e.GetType().Name + ": " + e.Message);
            Console.Error.WriteLine(e);
        }

        void Report(string line)
        {
            lock (events)
                events.Add(line);
        }

        /// <summary>What the phone opens for an intent: a page in the browser, the share sheet or the mail composer.</summary>
        static string Describe(Intent intent)
        {
            if (intent.Action == Intent.ActionView)
                return "[opened] VIEW " + intent.Data;
            if (intent.Action == Intent.ActionSend)
                return "[share] " + Join(" | ", intent.GetStringExtra(Intent.ExtraSubject), intent.GetStringExtra(Intent.ExtraText));
            if (intent.Action == Intent.ActionSendto)
                return "[email] to: " + string.Join(", ", intent.GetStringArrayExtra(Intent.ExtraEmail) ?? new string[0])
                    + " | subject: " + intent.GetStringExtra(Intent.ExtraSubject) + " | body: " + intent.GetStringExtra(Intent.ExtraText);
            return "[intent] " + intent.Action + " " + intent.Data;
        }

        static string Join(string separator, params string[] parts) =>
            string.Join(separator, parts.Where(p => !string.IsNullOrEmpty(p)));

        #endregion

        #region The screen

        /// <summary>
        /// The renderer registered for the element's type, made the first time the element shows,
        /// and what it set on its native view.
        /// </summary>
        internal string RendererInfo(VisualElement element)
        {
            if (!renderers.TryGetValue(element, out var renderer))
            {
                var type = Registrar.Registered.GetHandlerTypeForObject(element);
                if (type != null && typeof(IVisualElementRenderer).IsAssignableFrom(type))
                {
                    var withContext = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(Android.Content.Context) }, null);
                    renderer = (IVisualElementRenderer)(withContext != null
                        ? withContext.Invoke(new object[] { Forms.Context })
                        : Activator.CreateInstance(type, true));
                    renderer.SetElement(element);
                }
                renderers.Add(element, renderer);
            }
            if (renderer == null)
                return null;
            var view = NativeControl(renderer);
            var parts = new List<string>();
            if (view.Background != null)
                parts.Add(view.Background.ToString());
            if (view.PaddingLeft != 0 || view.PaddingTop != 0 || view.PaddingRight != 0 || view.PaddingBottom != 0)
                parts.Add($"padding={view.PaddingLeft},{view.PaddingTop},{view.PaddingRight},{view.PaddingBottom}");
            return parts.Count == 0 ? null : "{" + string.Join(" ", parts) + "}";
        }

        internal IVisualElementRenderer RendererOf(VisualElement element) =>
            renderers.TryGetValue(element, out var renderer) ? renderer : null;

        internal static Android.Views.View NativeControl(IVisualElementRenderer renderer) =>
            renderer.View is Android.Views.ViewGroup group && group.ChildCount > 0 ? group.GetChildAt(0) : renderer.View;

        /// <summary>A list row is told it appears the first time it shows, as when it scrolls into view.</summary>
        internal void CellShown(ListView list, Cell cell)
        {
            if (cellsShown.TryGetValue(cell, out _))
                return;
            cellsShown.Add(cell, null);
            list.SendCellAppearing(cell);
        }

        string Render()
        {
            var builder = new ScreenBuilder(this);
            var lines = new List<string>();
            Dialog dialog;
            lock (dialogs)
                dialog = dialogs.LastOrDefault();
            if (Closed)
                lines.Add("(the app is closed)");
            else if (dialog != null)
            {
                lines.Add("== " + (dialog.Title ?? "") + " ==");
                if (!string.IsNullOrEmpty(dialog.Message))
                    lines.AddRange(dialog.Message.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0));
                lines.Add(string.Join("  ", dialog.Buttons.Select(b =>
                    "[" + builder.Add(new Target { Name = b.Key, Tap = () => Close(dialog, b.Value) }) + "] " + b.Key)));
            }
            else
            {
                var popups = PopupNavigation.Instance.PopupStack;
                var app = Xamarin.Forms.Application.Current;
                if (popups.Count > 0)
                    lines.AddRange(builder.Page(popups[popups.Count - 1]));
                else if (app?.MainPage != null)
                    lines.AddRange(builder.Page(TopPage(app)));
            }
            lock (events)
                lines.AddRange(events);
            targets = builder.Targets;
            return string.Join("\n", lines);
        }

        #endregion

        /// <summary>
        /// Counts the web requests the app has out, from the call on HttpClient until its answer has
        /// been read, so that settling waits for them; the end of one counts as work just done.
        /// </summary>
        sealed class HttpWatch : System.Diagnostics.Tracing.EventListener
        {
            int inFlight;

            public int InFlight => Volatile.Read(ref inFlight);

            protected override void OnEventSourceCreated(System.Diagnostics.Tracing.EventSource source)
            {
                if (source.Name == "System.Net.Http")
                    EnableEvents(source, System.Diagnostics.Tracing.EventLevel.Informational);
            }

            protected override void OnEventWritten(System.Diagnostics.Tracing.EventWrittenEventArgs e)
            {
                if (e.EventName == "RequestStart")
                    Interlocked.Increment(ref inFlight);
                else if (e.EventName == "RequestStop")
                {
                    Interlocked.Exchange(ref lastIdle, Environment.TickCount64);
                    Interlocked.Decrement(ref inFlight);
                }
            }
        }
    }

    /// <summary>Something on the screen a person can tap, type into or press.</summary>
    sealed class Target
    {
        public string Name;
        public Action Tap;
        /// <summary>Takes what is typed, and gives what the field then does with it.</summary>
        public Func<string, Action> Type;
        public Action<Android.Views.MotionEventActions> Touch;
    }
}
