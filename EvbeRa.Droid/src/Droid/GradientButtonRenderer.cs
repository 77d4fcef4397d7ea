/*
 * Draws a GradientButton's Android background as a two-colour linear gradient and dims it while it
 * is pressed. OnElementChanged hooks the Touch handler, clears the default state animator and
 * builds the drawable through DrawGradient. DrawGradient stores that drawable in _gradient, and
 * ButtonTouched later changes the same drawable's alpha. Any exception during setup is caught and
 * ignored, so the button then keeps its platform look.
 */
using System;
using Android.Animation;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using EvbeRa.Classes;
using EvbeRa.Droid;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(GradientButton), typeof(GradientButtonRenderer))]

namespace EvbeRa.Droid
{
    class GradientButtonRenderer : ButtonRenderer
    {

        /// <summary>
        /// Shared between DrawGradient and ButtonTouched. ButtonTouched changes this drawable's
        /// alpha, so DrawGradient must have run first.
        /// </summary>
        private GradientDrawable _gradient;

        public GradientButtonRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged(e);

            // When the element is replaced or removed, this detaches the handler so touch
            // subscriptions do not pile up across element changes.
            if (e.OldElement != null || Element == null)
            {
                Control.Touch -= ButtonTouched;
            }

            if (Control != null && Element != null)
            {
                try
                {
                    Control.Touch += ButtonTouched;

                    // An empty StateListAnimator holds no state animations, so it replaces the
                    // platform's default press animation on the button.
                    Control.StateListAnimator = new StateListAnimator();

                    Control.SetBackground(DrawGradient(e));
                }
                catch (Exception ex)
                {

                }
            }
        }

        void ButtonTouched(object sender, TouchEventArgs e)
        {
            // Leaving Handled false lets the native button still process the touch, so its click
            // keeps working.
            e.Handled = false;

            if (e.Event.Action == MotionEventActions.Down)
            {
                // Alpha 200 of 255 (about 78% opacity) while pressed. Up or Cancel restores it to full.
                _gradient.Alpha = 200;
                Control.SetBackground(_gradient);
            }
            else if (e.Event.Action == MotionEventActions.Up || e.Event.Action == MotionEventActions.Cancel)
            {
                _gradient.Alpha = 255;
                Control.SetBackground(_gradient);
            }
        }

        GradientDrawable DrawGradient(ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            // If the new element is not a GradientButton, this is null and the next line throws.
            // The catch in OnElementChanged absorbs that, and the default background stays.
            GradientButton genericButton = e.NewElement as GradientButton;

            // Horizontal runs the gradient left to right, and every other value runs it top to
            // bottom.
            var gradientOrientation = genericButton.GradientOrientation == GradientButton.GradientOrientationStates.Horizontal ?
                GradientDrawable.Orientation.LeftRight :
                GradientDrawable.Orientation.TopBottom;

            _gradient = new GradientDrawable(gradientOrientation,
                new[]     {
                    genericButton.StartColor.ToAndroid().ToArgb(),
                    genericButton.EndColor.ToAndroid().ToArgb(),
                }
            );

            // CornerRadius is scaled by 10 into pixels, so a radius of 3 becomes 30 px.
            _gradient.SetCornerRadius(genericButton.CornerRadius * 10);
            // A zero-width stroke draws no visible border.
            _gradient.SetStroke(0, genericButton.StartColor.ToAndroid());

            return _gradient;
        }
    }
}
