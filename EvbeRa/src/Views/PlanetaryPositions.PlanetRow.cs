/*
 * Builds one row of a planetary-position table in code: a transparent frame around a grid whose
 * top row holds a label bound to each path in CellPaths, plus styled boxes, and whose bottom row
 * holds a line across every column. Styles are found by key, first in this view's resources and
 * then in the application's, so a missing key only leaves the default look.
 */
using EvbeRa.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views
{
    public partial class PlanetaryPositions : ContentView
    {
        private const string CellLabelStyleKey = "dataGridViewcellLabelStyle";
        private const string CellBoxViewStyleKey = "dataGridViewCellBoxViewStyle";
        private const string CellLineBoxViewStyleKey = "dataGridViewCellLineBoxViewStyle";

        /// <summary>
        /// Array order sets the column order, and each entry is a binding path on the row's binding
        /// context; the array length fixes the column count and the span of the bottom line.
        /// </summary>
        private static readonly string[] CellPaths =
        {
            "PlanetsData",
            "DirData",
            "RashiData",
            "Lord1Data",
            "DegreesData",
            "NakshatraData",
            "Lord2Data",
            "KarakData",
            "OtherData"
        };

        private View CreatePlanetRow()
        {
            var frame = new Frame
            {
                Padding = new Thickness(0),
                BorderColor = Color.Transparent,
                BackgroundColor = Color.Transparent
            };

            var grid = new Grid
            {
                Padding = new Thickness(0),
                RowSpacing = 0
            };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            for (int column = 0; column < CellPaths.Length; column++)
            {
                // Each column gets the same 3* weight, so the nine columns split the width
                // equally; only the ratio matters, not the 3.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
            }

            for (int column = 0; column < CellPaths.Length; column++)
            {
                var label = new Label
                {
                    Margin = new Thickness(2, 10, 2, 10),
                    FontSize = 14
                };
                // The path is resolved against the binding context the frame passes down, so a
                // property that does not exist leaves the label empty instead of throwing.
                label.SetBinding(Label.TextProperty, CellPaths[column]);
                label.Style = FindStyle(CellLabelStyleKey);
                Grid.SetRow(label, 0);
                Grid.SetColumn(label, column);
                grid.Children.Add(label);
            }

            AddCellBox(grid, 0);
            var startBox = AddCellBox(grid, 0);
            // StartAndExpand places this box at the start of its column instead of filling the
            // whole cell.
            startBox.HorizontalOptions = LayoutOptions.StartAndExpand;
            for (int column = 1; column < CellPaths.Length; column++)
            {
                AddCellBox(grid, column);
            }

            var line = new BoxView
            {
                Style = FindStyle(CellLineBoxViewStyleKey)
            };
            // Row 1 has Auto height, so the line's own size and style decide how thick the
            // separator is.
            Grid.SetRow(line, 1);
            Grid.SetColumn(line, 0);
            Grid.SetColumnSpan(line, CellPaths.Length);
            grid.Children.Add(line);

            frame.Content = grid;
            return frame;
        }

        /// <summary>
        /// Puts a styled box in row 0 of the given column and returns it, so the caller can still
        /// change its layout options.
        /// </summary>
        private BoxView AddCellBox(Grid grid, int column)
        {
            var box = new BoxView
            {
                Style = FindStyle(CellBoxViewStyleKey)
            };
            Grid.SetRow(box, 0);
            Grid.SetColumn(box, column);
            grid.Children.Add(box);
            return box;
        }

        private Style FindStyle(string key)
        {
            object value;
            // Local resources are checked before application ones, and "as Style" gives null when
            // the key holds something else.
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }
            // Application.Current may be null, which is why the null-conditional is used here.
            var appResources = Application.Current?.Resources;
            if (appResources != null && appResources.TryGetValue(key, out value))
            {
                return value as Style;
            }
            return null;
        }
    }
}
