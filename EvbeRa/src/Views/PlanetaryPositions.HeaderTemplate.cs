/*
 * Builds the header row template for the planetary positions grid: nine equal columns, each
 * holding a label whose text is bound to a property of the binding context. White divider boxes go
 * in the first eight columns, and the grid sits on a blue background.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views
{
    public partial class PlanetaryPositions : ContentView
    {
        private DataTemplate CreateHeaderTemplate()
        {
            // The factory runs each time the template is created, so every header gets its own
            // grid and labels.
            return new DataTemplate(() =>
            {
                var headerGrid = new Grid
                {
                    Padding = new Thickness(0)
                };
                // Every column has the same weight of 3 stars, so each one takes a ninth of the
                // width.
                for (int column = 0; column < 9; column++)
                {
                    headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
                }

                AddHeaderLabel(headerGrid, "PlanetsHeader", 0);
                AddHeaderLabel(headerGrid, "DirHeader", 1);
                AddHeaderLabel(headerGrid, "RashiHeader", 2);
                AddHeaderLabel(headerGrid, "Lord1Header", 3);
                AddHeaderLabel(headerGrid, "DegreesHeader", 4);
                AddHeaderLabel(headerGrid, "NakshatraHeader", 5);
                AddHeaderLabel(headerGrid, "Lord2Header", 6);
                AddHeaderLabel(headerGrid, "KarakHeader", 7);
                AddHeaderLabel(headerGrid, "OtherHeader", 8);

                // Only columns 0 to 7 get a divider, so the last column has none.
                for (int column = 0; column < 8; column++)
                {
                    var divider = new BoxView
                    {
                        Style = FindStyle("dataGridHeaderBoxViewStyle"),
                        BackgroundColor = Color.White
                    };
                    Grid.SetColumn(divider, column);
                    headerGrid.Children.Add(divider);
                }

                var headerLayout = new StackLayout
                {
                    Spacing = 0,
                    Padding = new Thickness(0),
                    BackgroundColor = Color.FromRgb(0, 45, 175)
                };
                headerLayout.Children.Add(headerGrid);
                return headerLayout;
            });
        }

        private void AddHeaderLabel(Grid headerGrid, string path, int column)
        {
            var label = new Label
            {
                Margin = new Thickness(2, 10, 2, 10),
                FontSize = 14
            };
            // The path names a property on the binding context, so the header text comes from the
            // bound data rather than from fixed strings.
            label.SetBinding(Label.TextProperty, new Binding(path));
            label.Style = FindStyle("dataGridHeaderLabelStyle");
            Grid.SetColumn(label, column);
            headerGrid.Children.Add(label);
        }
    }
}
