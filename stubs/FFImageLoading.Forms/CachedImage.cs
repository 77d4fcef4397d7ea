// Stand-in for FFImageLoading's CachedImage: a Forms Image whose downloaded pictures are kept for
// CacheDuration and which asks to be decoded at the size it is shown.
using System;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        /// <summary>How long a picture loaded from the web is kept before it is loaded again.</summary>
        public static readonly BindableProperty CacheDurationProperty = BindableProperty.Create(nameof(CacheDuration), typeof(TimeSpan), typeof(CachedImage), TimeSpan.FromDays(30),
            propertyChanged: (b, o, n) => ((CachedImage)b).ApplyCacheDuration());

        /// <summary>Whether the platform decodes the picture at the view's size instead of its own; read by the image renderer.</summary>
        public static readonly BindableProperty DownsampleToViewSizeProperty = BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);

        public TimeSpan CacheDuration { get => (TimeSpan)GetValue(CacheDurationProperty); set => SetValue(CacheDurationProperty, value); }
        public bool DownsampleToViewSize { get => (bool)GetValue(DownsampleToViewSizeProperty); set => SetValue(DownsampleToViewSizeProperty, value); }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == SourceProperty.PropertyName)
                ApplyCacheDuration();
        }

        /// <summary>
        /// A picture from the web is cached by Forms for as long as CacheDuration says; a file or
        /// resource needs no cache.
        /// </summary>
        void ApplyCacheDuration()
        {
            if (Source is UriImageSource uri)
            {
                uri.CachingEnabled = true;
                uri.CacheValidity = CacheDuration;
            }
        }
    }
}
