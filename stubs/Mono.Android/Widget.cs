// Stand-in for Android's widgets (Android.Widget): text views, buttons and the toast.
using System;
using Android.Content;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class Toast
    {
        readonly string text;
        readonly ToastLength duration;

        Toast(string text, ToastLength duration)
        {
            this.text = text;
            this.duration = duration;
        }

        /// <summary>The device's side of Show: it puts the text on the screen for a moment.</summary>
        public static event Action<string, ToastLength> Shown;

        public static Toast MakeText(Context context, string text, ToastLength duration) =>
            new Toast(text, duration);

        public void Show() => Shown?.Invoke(text, duration);
    }

    public class TextView : Android.Views.View
    {
        public TextView(Context context) : base(context)
        {
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }
}
