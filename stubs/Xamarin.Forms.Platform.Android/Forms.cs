// Stand-in for Xamarin.Forms' Android Forms class (Forms.Init, Forms.Context): makes Forms run on the device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        /// <summary>The activity that called Init.</summary>
        public static Context Context { get; private set; }

        /// <summary>
        /// Gives Forms its platform: the main thread, timers and the animation ticker, sizes and the
        /// screen, and the system styles; then registers the renderers and the dependencies of every
        /// assembly of the app, loaded first so that none is missed.
        /// </summary>
        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity ?? throw new ArgumentNullException(nameof(activity));
            LoadAssemblies(activity.GetType().Assembly);

            Device.PlatformServices = new AndroidPlatformServices(activity);
            Device.Info = new AndroidDeviceInfo(activity.Resources.DisplayMetrics);
            Device.SetIdiom(TargetIdiom.Phone);

            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            DependencyService.Register<ISystemResourcesProvider, AndroidSystemResourcesProvider>();
        }

        /// <summary>
        /// Loads the app's assembly, everything it references but the framework, and Forms' XAML
        /// loader (which serves ResourceDictionary Source through a dependency).
        /// </summary>
        static void LoadAssemblies(Assembly root)
        {
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            var pending = new Queue<Assembly>();
            pending.Enqueue(root);
            pending.Enqueue(typeof(Xamarin.Forms.Xaml.Extensions).Assembly);
            while (pending.Count > 0)
            {
                var assembly = pending.Dequeue();
                if (!seen.Add(assembly.GetName().Name))
                    continue;
                foreach (var reference in assembly.GetReferencedAssemblies())
                {
                    if (IsFramework(reference.Name) || seen.Contains(reference.Name))
                        continue;
                    try
                    {
                        pending.Enqueue(Assembly.Load(reference));
                    }
                    catch (FileNotFoundException)
                    {
                        // Referenced at build time only; nothing of it runs.
                    }
                }
            }
        }

        static bool IsFramework(string name) =>
            name.StartsWith("System", StringComparison.Ordinal) || name.StartsWith("Microsoft", StringComparison.Ordinal)
            || name == "mscorlib" || name == "netstandard";
    }

    /// <summary>Registers a renderer for the elements of a type, as the platform's own attribute does.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }
}
