using System.Windows.Input;
using Xamarin.Forms;

namespace EvbeRa.Behaviors
{
    /// <summary>
    /// The animation a tapped view plays before its command runs.
    /// </summary>
    public enum AnimationType
    {
        None,
        Scale,
        Fade
    }

    /// <summary>
    /// Makes any view act as a button: a tap plays the chosen animation on the view, then runs
    /// Command with CommandParameter. The behaviour takes its view's binding context, so its
    /// bindings resolve as the view's own do.
    /// </summary>
    public class ViewTappedButtonBehavior : Behavior<View>
    {
        #region Properties

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ViewTappedButtonBehavior));

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(ViewTappedButtonBehavior));

        public static readonly BindableProperty AnimationTypeProperty =
            BindableProperty.Create(nameof(AnimationType), typeof(AnimationType), typeof(ViewTappedButtonBehavior), AnimationType.None);

        private View _view;
        private TapGestureRecognizer _tapGestureRecognizer;

        #endregion

        #region Attach

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            _view = bindable;
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += Bindable_BindingContextChanged;

            // The recognizer's own command carries the tap, so the tap reaches the view the same
            // way whether the platform raises Tapped or runs the recognizer's command.
            _tapGestureRecognizer = new TapGestureRecognizer { Command = new Command(OnTapped) };
            bindable.GestureRecognizers.Add(_tapGestureRecognizer);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.BindingContextChanged -= Bindable_BindingContextChanged;
            bindable.GestureRecognizers.Remove(_tapGestureRecognizer);
            _tapGestureRecognizer = null;
            _view = null;
        }

        private void Bindable_BindingContextChanged(object sender, System.EventArgs e)
        {
            BindingContext = ((View)sender).BindingContext;
        }

        #endregion

        #region Tap

        private async void OnTapped()
        {
            var view = _view;
            if (view == null)
            {
                return;
            }

            switch (AnimationType)
            {
                case AnimationType.Scale:
                    await view.ScaleTo(1.2, 50);
                    await view.ScaleTo(1, 50);
                    break;
                case AnimationType.Fade:
                    await view.FadeTo(0.5, 50);
                    await view.FadeTo(1, 50);
                    break;
            }

            var command = Command;
            var parameter = CommandParameter;
            if (command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }

        #endregion

        #region Getters And Setters

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public AnimationType AnimationType
        {
            get => (AnimationType)GetValue(AnimationTypeProperty);
            set => SetValue(AnimationTypeProperty, value);
        }

        #endregion
    }
}
