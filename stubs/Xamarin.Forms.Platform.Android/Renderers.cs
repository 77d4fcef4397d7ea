// Stand-in for Xamarin.Forms' Android renderers (VisualElementRenderer, ViewRenderer, EntryRenderer, ButtonRenderer): a native view per element.
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using AButton = Android.Widget.Button;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    /// <summary>What the device sees of a renderer: its native view, and the element it draws.</summary>
    public interface IVisualElementRenderer
    {
        global::Android.Views.View View { get; }

        void SetElement(VisualElement element);
    }

    public abstract class VisualElementRenderer<TElement> : ViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context)
        {
        }

        public TElement Element { get; private set; }

        /// <summary>Whether the renderers of the element's children are put in this view; a leaf has none.</summary>
        protected bool AutoPackage { get; set; } = true;

        global::Android.Views.View IVisualElementRenderer.View => this;

        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        public void SetElement(TElement element)
        {
            var old = Element;
            Element = element;
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        /// <summary>A touch goes to the native views inside first.</summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            for (int i = ChildCount - 1; i >= 0; i--)
                if (GetChildAt(i).DispatchTouchEvent(e))
                    return true;
            return base.DispatchTouchEvent(e);
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>
        where TView : View where TNativeView : global::Android.Views.View
    {
        protected ViewRenderer(Context context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        protected abstract TNativeView CreateNativeControl();

        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
            AddView(control);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
                SetNativeControl(CreateNativeControl());
        }
    }

    public class EntryRenderer : ViewRenderer<Entry, EditText>
    {
        public EntryRenderer(Context context) : base(context)
        {
        }

        public EntryRenderer() : base(Forms.Context)
        {
        }

        /// <summary>
        /// This is a plain EditText that never gets the Entry's text, placeholder or colours and
        /// never sends typed text back to Entry.Text. Xamarin.Forms' EntryRenderer creates a
        /// FormsEditText and keeps both in step.
        /// </summary>
        protected override EditText CreateNativeControl() => new EditText(Context);
    }

    public class ButtonRenderer : ViewRenderer<Button, AButton>
    {
        public ButtonRenderer(Context context) : base(context)
        {
        }

        /// <summary>A touch down presses the element and up releases it; the native click clicks it.</summary>
        protected override AButton CreateNativeControl()
        {
            // The native button's text is never copied from the element in this stub, unlike
            // Xamarin.Forms' ButtonRenderer, which shows Button.Text.
            var button = new AButton(Context);
            button.Touch += (sender, e) =>
            {
                e.Handled = false;
                if (e.Event.Action == MotionEventActions.Down)
                    ((IButtonController)Element).SendPressed();
                else if (e.Event.Action == MotionEventActions.Up)
                    ((IButtonController)Element).SendReleased();
            };
            button.Click += (sender, e) => ((IButtonController)Element).SendClicked();
            return button;
        }
    }
}
