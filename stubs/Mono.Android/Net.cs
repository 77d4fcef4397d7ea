// Stand-in for Android's Uri (Android.Net.Uri): an address handed to an intent.
namespace Android.Net
{
    public sealed class Uri
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString) => new Uri(uriString ?? throw new System.ArgumentNullException(nameof(uriString)));

        public override string ToString() => text;
    }
}
