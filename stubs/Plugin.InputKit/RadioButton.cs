// Stand-in for InputKit's RadioButton: a circle and a text side by side; a tap checks it and runs
// ClickCommand with CommandParameter.
using System.Windows.Input;
using Xamarin.Forms;

namespace Plugin.InputKit.Shared.Controls
{
    public class RadioButton : StackLayout
    {
        const string CheckedGlyph = "\u25C9";
        const string UncheckedGlyph = "\u25CB";

        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(RadioButton), null,
            propertyChanged: (b, o, n) => ((RadioButton)b).label.Text = (string)n);
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(RadioButton), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((RadioButton)b).UpdateCircle());
        public static readonly BindableProperty ClickCommandProperty = BindableProperty.Create(nameof(ClickCommand), typeof(ICommand), typeof(RadioButton));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(RadioButton));
        /// <summary>The circle's colour while unchecked.</summary>
        public static readonly BindableProperty CircleColorProperty = BindableProperty.Create(nameof(CircleColor), typeof(Color), typeof(RadioButton), Color.Default,
            propertyChanged: (b, o, n) => ((RadioButton)b).UpdateCircle());
        /// <summary>The circle's colour while checked.</summary>
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(RadioButton), Color.Default,
            propertyChanged: (b, o, n) => ((RadioButton)b).UpdateCircle());
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(RadioButton), Color.Default,
            propertyChanged: (b, o, n) => ((RadioButton)b).label.TextColor = (Color)n);
        public static readonly BindableProperty TextFontSizeProperty = BindableProperty.Create(nameof(TextFontSize), typeof(double), typeof(RadioButton), -1.0,
            propertyChanged: (b, o, n) => ((RadioButton)b).label.FontSize = (double)n);
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(RadioButton), null,
            propertyChanged: (b, o, n) => ((RadioButton)b).label.FontFamily = (string)n);

        readonly Label circle = new Label { VerticalTextAlignment = TextAlignment.Center };
        readonly Label label = new Label { VerticalTextAlignment = TextAlignment.Center };

        public RadioButton()
        {
            Orientation = StackOrientation.Horizontal;
            Children.Add(circle);
            Children.Add(label);
            UpdateCircle();
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => Click();
            GestureRecognizers.Add(tap);
        }

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public ICommand ClickCommand { get => (ICommand)GetValue(ClickCommandProperty); set => SetValue(ClickCommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public Color CircleColor { get => (Color)GetValue(CircleColorProperty); set => SetValue(CircleColorProperty, value); }
        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public double TextFontSize { get => (double)GetValue(TextFontSizeProperty); set => SetValue(TextFontSizeProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }

        /// <summary>
        /// A radio button is only ever checked by a tap; unchecking is left to the others' owner.
        /// </summary>
        void Click()
        {
            // InputKit's RadioButton also raises a Clicked event on a tap; this stub has no such
            // event, so a tap only checks the button and runs ClickCommand when CanExecute allows
            // it.
            IsChecked = true;
            var command = ClickCommand;
            if (command != null && command.CanExecute(CommandParameter))
                command.Execute(CommandParameter);
        }

        void UpdateCircle()
        {
            circle.Text = IsChecked ? CheckedGlyph : UncheckedGlyph;
            circle.TextColor = IsChecked ? Color : CircleColor;
        }
    }
}
