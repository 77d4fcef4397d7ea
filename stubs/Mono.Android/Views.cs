// Stand-in for Android's views and touch events (Android.Views): the native views that renderers set up.
using System;
using System.Collections.Generic;
using Android.Animation;
using Android.Content;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3
    }

    public sealed class MotionEvent
    {
        MotionEvent(MotionEventActions action)
        {
            Action = action;
        }

        public MotionEventActions Action { get; }

        /// <summary>A touch at one point; the device reports where and when only through the action.</summary>
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) =>
            new MotionEvent(action);
    }

    public class View
    {
        Drawable background;

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public Drawable Background
        {
            get => background;
            set => SetBackground(value);
        }

        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        public bool Pressed { get; set; }

        public StateListAnimator StateListAnimator { get; set; }

        public event EventHandler<TouchEventArgs> Touch;

        public event EventHandler Click;

        public void SetBackground(Drawable background)
        {
            this.background = background;
        }

        public virtual void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        /// <summary>
        /// A touch goes to the Touch listeners first; when none handles it, the view itself takes it.
        /// </summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            var touch = Touch;
            if (touch != null)
            {
                var args = new TouchEventArgs(true, e);
                touch(this, args);
                if (args.Handled)
                    return true;
            }
            return OnTouchEvent(e);
        }

        /// <summary>Down presses the view; up on a pressed view releases it and clicks it.</summary>
        public virtual bool OnTouchEvent(MotionEvent e)
        {
            switch (e.Action)
            {
                // Android presses and takes the touch only when the view is clickable, such as
                // after a click listener is set; this stub presses any view on a down.
                case MotionEventActions.Down:
                    Pressed = true;
                    return true;
                case MotionEventActions.Up:
                    if (!Pressed)
                        return false;
                    Pressed = false;
                    // Android posts the click to the view's message queue and runs it later; this
                    // stub runs the Click listeners at once, before OnTouchEvent returns.
                    PerformClick();
                    return true;
                case MotionEventActions.Cancel:
                    Pressed = false;
                    return true;
                default:
                    // Move also lands here and gives false, whereas a clickable Android view takes
                    // moves and drops the press once the finger leaves its bounds.
                    return false;
            }
        }

        public bool PerformClick()
        {
            var click = Click;
            click?.Invoke(this, EventArgs.Empty);
            return click != null;
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }

            public MotionEvent Event { get; }
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => children.Count;

        /// <summary>
        /// Android throws when the child already has a parent; this stub keeps no parent, so the
        /// same view can be added more than once and is then counted each time.
        /// </summary>
        public void AddView(View child) => children.Add(child);

        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
    }
}
