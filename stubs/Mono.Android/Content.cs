// Stand-in for Android's Context and Intent (Android.Content): what the app's code reaches the device through.
using System;
using System.Collections.Generic;
using Android.Content.Res;

namespace Android.Content
{
    public class Context
    {
        AssetManager assets;

        /// <summary>
        /// The device's side of StartActivity: it shows what the intent asks for. With nobody to take
        /// the intent, starting it fails as on a phone without a matching app.
        /// </summary>
        public static event Action<Intent> ActivityStarted;

        /// <summary>The files packed with the app (the head's Assets folder).</summary>
        public virtual AssetManager Assets => assets ?? (assets = new AssetManager());

        /// <summary>The screen's resources; every context of the device shares one display.</summary>
        public virtual Resources Resources => Resources.System;

        public virtual void StartActivity(Intent intent)
        {
            var handler = ActivityStarted;
            if (handler == null)
                throw new InvalidOperationException("No Activity found to handle Intent { act=" + intent.Action + " }");
            handler(intent);
        }
    }

    public class Intent
    {
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public static string ActionView => "android.intent.action.VIEW";
        public static string ActionSend => "android.intent.action.SEND";
        public static string ActionSendto => "android.intent.action.SENDTO";
        public static string ExtraText => "android.intent.extra.TEXT";
        public static string ExtraSubject => "android.intent.extra.SUBJECT";
        public static string ExtraEmail => "android.intent.extra.EMAIL";
        public static string ExtraTitle => "android.intent.extra.TITLE";

        public string Action { get; }

        public Android.Net.Uri Data { get; }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, string[] value)
        {
            extras[name] = value;
            return this;
        }

        /// <summary>Null when the extra is missing or is not a single text.</summary>
        public string GetStringExtra(string name) =>
            extras.TryGetValue(name, out var value) ? value as string : null;

        /// <summary>Null when the extra is missing or is not a list of texts.</summary>
        public string[] GetStringArrayExtra(string name) =>
            extras.TryGetValue(name, out var value) ? value as string[] : null;
    }
}

namespace Android.Content.Res
{
    public sealed class AssetManager
    {
        /// <summary>
        /// Opens a file packed with the app: the head copies its Assets folder next to the program.
        /// </summary>
        public System.IO.Stream Open(string fileName)
        {
            var path = System.IO.Path.Combine(AppContext.BaseDirectory, "Assets", fileName);
            if (!System.IO.File.Exists(path))
                throw new System.IO.FileNotFoundException(fileName, fileName);
            return System.IO.File.OpenRead(path);
        }
    }

    public class Resources
    {
        /// <summary>The resources of the system: the device sets its display here at start.</summary>
        public static Resources System { get; } = new Resources();

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
    }
}
