// Stand-in for the popup library's ScaleAnimation: the popup's content scales into place, coming in
// from the centre or a side, and the backdrop may fade with it.
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Animations
{
    /// <summary>Where the content comes in from, or goes out to.</summary>
    public enum MoveAnimationOptions
    {
        Center,
        Left,
        Right,
        Top,
        Bottom
    }

    public class ScaleAnimation
    {
        public MoveAnimationOptions PositionIn { get; set; } = MoveAnimationOptions.Center;
        public MoveAnimationOptions PositionOut { get; set; } = MoveAnimationOptions.Center;
        /// <summary>The scale the content starts from on a push.</summary>
        public double ScaleIn { get; set; } = 1;
        /// <summary>The scale the content ends at on a pop.</summary>
        public double ScaleOut { get; set; } = 1;
        /// <summary>Milliseconds.</summary>
        public uint DurationIn { get; set; } = 200;
        /// <summary>Milliseconds.</summary>
        public uint DurationOut { get; set; } = 200;
        public Easing EasingIn { get; set; } = Easing.Linear;
        public Easing EasingOut { get; set; } = Easing.Linear;
        /// <summary>Whether the page's background colour fades in and out with the content.</summary>
        public bool HasBackgroundAnimation { get; set; }

        internal async Task Appearing(PopupPage page)
        {
            var content = page.Content;
            var tasks = new List<Task>();
            if (content != null)
            {
                var start = Offset(page, PositionIn);
                content.Scale = ScaleIn;
                content.TranslationX = start.X;
                content.TranslationY = start.Y;
                tasks.Add(content.ScaleTo(1, DurationIn, EasingIn));
                tasks.Add(content.TranslateTo(0, 0, DurationIn, EasingIn));
            }
            if (HasBackgroundAnimation)
                tasks.Add(FadeBackground(page, 0, 1, DurationIn, EasingIn));
            await Task.WhenAll(tasks);
        }

        internal async Task Disappearing(PopupPage page)
        {
            var content = page.Content;
            var tasks = new List<Task>();
            if (content != null)
            {
                var end = Offset(page, PositionOut);
                tasks.Add(content.ScaleTo(ScaleOut, DurationOut, EasingOut));
                tasks.Add(content.TranslateTo(end.X, end.Y, DurationOut, EasingOut));
            }
            if (HasBackgroundAnimation)
                tasks.Add(FadeBackground(page, 1, 0, DurationOut, EasingOut));
            await Task.WhenAll(tasks);
        }

        /// <summary>
        /// A side puts the content just outside the page on that side; the centre leaves it in place.
        /// </summary>
        static Point Offset(Page page, MoveAnimationOptions position)
        {
            double width = System.Math.Max(0, page.Width), height = System.Math.Max(0, page.Height);
            switch (position)
            {
                case MoveAnimationOptions.Left: return new Point(-width, 0);
                case MoveAnimationOptions.Right: return new Point(width, 0);
                case MoveAnimationOptions.Top: return new Point(0, -height);
                case MoveAnimationOptions.Bottom: return new Point(0, height);
                default: return Point.Zero;
            }
        }

        /// <summary>
        /// Scales the alpha of the page's background colour from one factor to the other, and puts
        /// the colour back as it was once done.
        /// </summary>
        static Task FadeBackground(Page page, double from, double to, uint length, Easing easing)
        {
            var color = page.BackgroundColor;
            var done = new TaskCompletionSource<bool>();
            new Xamarin.Forms.Animation(v => page.BackgroundColor = color.MultiplyAlpha(v), from, to)
                .Commit(page, nameof(FadeBackground), 16, length, easing, (v, cancelled) =>
                {
                    page.BackgroundColor = color;
                    done.TrySetResult(!cancelled);
                });
            return done.Task;
        }
    }
}
