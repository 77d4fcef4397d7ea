/*
 * Adds a bindable SelectedItemBackgroundColor property to ViewCell, stored through GetValue and
 * SetValue so it can be set from XAML or a binding; Create is given no default value.
 */
using Xamarin.Forms;

namespace EvbeRa.Classes
{
    public class CustomViewCell : ViewCell
    {
        public static readonly BindableProperty SelectedItemBackgroundColorProperty =
           BindableProperty.Create(
              propertyName: "SelectedItemBackgroundColor",
              returnType: typeof(Color),
              declaringType: typeof(CustomViewCell));

        public Color SelectedItemBackgroundColor
        {
            get
            {
                return (Color)GetValue(SelectedItemBackgroundColorProperty);
            }

            set
            {
                SetValue(SelectedItemBackgroundColorProperty, value);
            }
        }
    }
}
