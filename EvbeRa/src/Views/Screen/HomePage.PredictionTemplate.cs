/*
 * Builds the template for a prediction list as tappable, light-blue framed cards. Each card holds
 * a cached image with a centred white title bound to the item's Head. The frame's ClassId is bound
 * to the item's Id, and the frame is wired to GridFrameClick. Styles are looked up in the page's
 * resources first, then in the application's.
 */
using Xamarin.Forms;

namespace EvbeRa.Views.Screen
{
    public partial class HomePage
    {
        private DataTemplate CreatePredictionTemplate()
        {
            // The factory runs once for each item, so every card gets its own frame, recognizer
            // and label.
            return new DataTemplate(() =>
            {
                // Create views with bindings for displaying each property.  
                Frame frame = new Frame
                {
                    HasShadow = true,
                    Padding = 0,
                    CornerRadius = 4,
                    BorderColor = Color.Gray,
                    BackgroundColor = Color.LightBlue,
                };
                Grid.SetColumn(frame, 0);
                frame.SetBinding(Element.ClassIdProperty, "Id");
                frame.Margin = new Thickness(7);

                var gestureRecognizer = new TapGestureRecognizer
                {
                    NumberOfTapsRequired = 1
                };
                gestureRecognizer.Tapped += GridFrameClick;
                frame.GestureRecognizers.Add(gestureRecognizer);
                Grid grid = new Grid();
                grid.HeightRequest = 100;

                FFImageLoading.Forms.CachedImage image = new FFImageLoading.Forms.CachedImage();
                image.Style = FindStyle("ffImageStyle");

                // Every card shows the same "career" image; only the title text changes from item
                // to item.
                image.Source = ImageSource.FromFile("career");
                grid.Children.Add(image);

                Label headLabel = new Label()
                {
                    HorizontalTextAlignment = TextAlignment.Center,
                    TextColor = Color.White,
                    Margin = new Thickness(10, 0, 10, 0),
                    VerticalTextAlignment = TextAlignment.Center,
                    Style = FindStyle("Title"),
                    FontSize = 16,

                };
                headLabel.SetBinding(Label.TextProperty, "Head");
                // No row or column is set, so the label shares the image's cell and is drawn on
                // top of it.
                grid.Children.Add(headLabel);

                frame.Content = grid;
                return frame;
            });
        }

        /// <summary>
        /// The page's resources take priority over the application's. It returns null when neither
        /// has the key, and the cast throws if the entry is not a Style.
        /// </summary>
        private Style FindStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out object value))
                return (Style)value;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return (Style)value;
            return null;
        }
    }

}
