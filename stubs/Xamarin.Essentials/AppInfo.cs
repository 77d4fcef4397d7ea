// Stand-in for Xamarin.Essentials' AppInfo on Android: the package name and version of the app's
// manifest, which the head copies to its output as Properties/AndroidManifest.xml.
using System;
using System.IO;
using System.Xml.Linq;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        static readonly Lazy<XElement> Manifest = new Lazy<XElement>(() =>
            XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml")).Root);

        public static string PackageName => (string)Manifest.Value.Attribute("package");

        public static string VersionString => (string)Manifest.Value.Attribute(AndroidNs + "versionName");
    }
}
