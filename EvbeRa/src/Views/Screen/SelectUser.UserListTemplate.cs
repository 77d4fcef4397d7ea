/*
 * Builds in code the layout of one row in the page's user list. Each row shows a number, a name, a
 * date and time of birth, and three icon buttons for view, edit and delete, all filled by bindings
 * to the item properties Num, Name, Dob, BirthTime and Id. Tap recognizers send the row, name,
 * birth and button taps to event handlers on this page. Most tappable containers also bind ClassId
 * to the item's Id, so the tapped element carries that Id. The finished layout is wrapped in a
 * CustomViewCell and returned as an object.
 */
using SQLite;
using System;
using System.IO;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views.Screen
{
    public partial class SelectUser : ContentPage
    {
        /// <summary>
        /// Each call creates a new set of views and gesture recognizers, so no two cells share a
        /// control or a recognizer. The return type is object, but the value is always a
        /// CustomViewCell whose View is the row stack built below.
        /// </summary>
        private object LoadDataTemplate()
        {
            // One recognizer is created per tap target, because a recognizer instance is added to
            // a single view's GestureRecognizers. The name and birth recognizers share the
            // Stack_Tapped handler, so both areas react the same way.
            var rowTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            rowTap.Tapped += FrameCollection_Tapped;
            var nameTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            nameTap.Tapped += Stack_Tapped;
            var birthTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            birthTap.Tapped += Stack_Tapped;
            var viewTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            viewTap.Tapped += BtnView_Clicked;
            var editTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            editTap.Tapped += BtnEdit_Clicked;
            var deleteTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            deleteTap.Tapped += BtnDelete_Clicked;

            // The SubTitle key must exist in the application resources and hold a Style, or the
            // lookup or the cast fails when this template builds a row.
            var numLabel = new Label
            {
                StyleId = "Name",
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                BackgroundColor = Color.Transparent,
                TextColor = Color.FromHex("#4c87e1"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Style = (Style)Application.Current.Resources["SubTitle"]
            };
            // ClassId and Text are both bound to Num, so this label carries the displayed number
            // itself, not the item's Id that its parent stack carries.
            numLabel.SetBinding(Element.ClassIdProperty, "Num");
            numLabel.SetBinding(Label.TextProperty, "Num");

            var numStack = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                Children = { numLabel }
            };
            // Unlike the name and birth stacks, this stack has no gesture recognizer of its own. A
            // tap here is handled only by the row-level recognizer on the outer stack.
            numStack.SetBinding(Element.ClassIdProperty, "Id");

            var numFrame = new Frame
            {
                BorderColor = Color.Transparent,
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                CornerRadius = 5,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Content = numStack
            };
            Grid.SetColumn(numFrame, 0);

            var nameLabel = new Label
            {
                TextColor = Color.FromHex("#4c87e1"),
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            nameLabel.SetBinding(Label.TextProperty, "Name");

            var nameStack = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center,
                GestureRecognizers = { nameTap },
                Children = { nameLabel }
            };
            // The item's Id is bound on both the tappable stack and its frame, so either element
            // carries the same key.
            nameStack.SetBinding(Element.ClassIdProperty, "Id");

            var nameFrame = new Frame
            {
                BorderColor = Color.Transparent,
                BackgroundColor = Color.Transparent,
                CornerRadius = 5,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Content = nameStack
            };
            nameFrame.SetBinding(Element.ClassIdProperty, "Id");
            Grid.SetColumn(nameFrame, 1);

            var dobLabel = new Label
            {
                TextColor = Color.FromHex("#4c87e1"),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Style = (Style)Application.Current.Resources["SubTitle"]
            };
            dobLabel.SetBinding(Label.TextProperty, "Dob");

            var birthTimeLabel = new Label
            {
                TextColor = Color.FromHex("#4c87e1"),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Style = (Style)Application.Current.Resources["SubTitle"]
            };
            birthTimeLabel.SetBinding(Label.TextProperty, "BirthTime");

            // The date and the time of birth are stacked vertically in one column, and both are
            // covered by the single birth tap recognizer.
            var birthStack = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                GestureRecognizers = { birthTap },
                Children = { dobLabel, birthTimeLabel }
            };
            birthStack.SetBinding(Element.ClassIdProperty, "Id");

            var birthFrame = new Frame
            {
                BorderColor = Color.Transparent,
                BackgroundColor = Color.Transparent,
                CornerRadius = 5,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Content = birthStack
            };
            Grid.SetColumn(birthFrame, 2);

            // The birth frame sits inside a horizontal scroll view, so a long date or time scrolls
            // sideways instead of being clipped or widening the column. The scroll view, as the
            // direct child of the row grid, is what takes column 2.
            var birthScroll = new ScrollView
            {
                Orientation = ScrollOrientation.Horizontal,
                Content = birthFrame
            };
            Grid.SetColumn(birthScroll, 2);

            var viewImage = new Image
            {
                StyleId = "BtnView",
                Margin = new Thickness(0, 2, 0, 0),
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 18,
                Aspect = Aspect.AspectFit,
                Source = "IconView.png"
            };
            // Only the view icon gets press feedback. In the Pressed state it shrinks to 70
            // percent of its size, and in the Normal state it returns to full scale. The edit and
            // delete icons have no visual states.
            VisualStateManager.GetVisualStateGroups(viewImage).Add(new VisualStateGroup
            {
                Name = "CommonStates",
                States =
                {
                    new VisualState
                    {
                        Name = "Normal",
                        Setters =
                        {
                            new Setter { Property = VisualElement.ScaleProperty, Value = 1d }
                        }
                    },
                    new VisualState
                    {
                        Name = "Pressed",
                        Setters =
                        {
                            new Setter { Property = VisualElement.ScaleProperty, Value = 0.7 }
                        }
                    }
                }
            });

            // The tap recognizer sits on the grid around the icon, not on the image, so the tap
            // area is the grid's full cell and not just the 18-unit-high icon.
            var viewGrid = new Grid
            {
                BackgroundColor = Color.Transparent,
                GestureRecognizers = { viewTap },
                Children = { viewImage }
            };
            viewGrid.SetBinding(Element.ClassIdProperty, "Id");

            var viewFrame = new Frame
            {
                BorderColor = Color.Transparent,
                BackgroundColor = Color.Transparent,
                CornerRadius = 5,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Content = viewGrid
            };
            Grid.SetColumn(viewFrame, 0);

            var editImage = new Image
            {
                StyleId = "BtnEdit",
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 2, 0, 0),
                HeightRequest = 18,
                Aspect = Aspect.AspectFit,
                Source = "IconEdit.png"
            };

            var editGrid = new Grid
            {
                BackgroundColor = Color.Transparent,
                GestureRecognizers = { editTap },
                Children = { editImage }
            };
            editGrid.SetBinding(Element.ClassIdProperty, "Id");
            Grid.SetColumn(editGrid, 1);

            var editFrame = new Frame
            {
                BorderColor = Color.Transparent,
                BackgroundColor = Color.Transparent,
                CornerRadius = 5,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Content = editGrid
            };
            Grid.SetColumn(editFrame, 1);

            var deleteImage = new Image
            {
                StyleId = "BtnDelete",
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 2, 0, 0),
                HeightRequest = 18,
                Aspect = Aspect.AspectFit,
                Source = "IconDelete.png"
            };
            // The delete image binds ClassId to Id as well as its grid, so both the image and its
            // tap container carry the item's Id.
            deleteImage.SetBinding(Element.ClassIdProperty, "Id");

            var deleteGrid = new Grid
            {
                BackgroundColor = Color.Transparent,
                GestureRecognizers = { deleteTap },
                Children = { deleteImage }
            };
            deleteGrid.SetBinding(Element.ClassIdProperty, "Id");
            Grid.SetColumn(deleteGrid, 2);

            var deleteFrame = new Frame
            {
                BorderColor = Color.Transparent,
                BackgroundColor = Color.Transparent,
                CornerRadius = 5,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Content = deleteGrid
            };
            Grid.SetColumn(deleteFrame, 2);

            // The three equal star columns split the buttons area evenly after the two 5-unit
            // gaps. For example, a 120-unit area leaves 110, which gives each button about 36.7
            // units.
            var buttonsGrid = new Grid
            {
                ColumnSpacing = 5,
                BackgroundColor = Color.Transparent,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                },
                Children = { viewFrame, editFrame, deleteFrame }
            };
            Grid.SetColumn(buttonsGrid, 3);

            // The star weights 0.2, 1.1, 1 and 1.2 add up to 3.5, so the columns get about 6, 31,
            // 29 and 34 percent of the width left after column spacing. For example, 350 units
            // split into 20, 110, 100 and 120.
            var rowGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(.2, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1.1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1.2, GridUnitType.Star) }
                },
                Children = { numFrame, nameFrame, birthScroll, buttonsGrid }
            };

            // The outer stack holds the row tap recognizer and the tinted background. Its 15-unit
            // side padding and 3-unit vertical padding reduce the width that the row grid can
            // share out.
            var rowStack = new StackLayout
            {
                Background = new SolidColorBrush(Color.FromHex("#edf4fd")),
                Padding = new Thickness(15, 3, 15, 3),
                GestureRecognizers = { rowTap },
                Children = { rowGrid }
            };
            // The row-level Id binding lets FrameCollection_Tapped's sender carry the item's Id,
            // just as the inner tap targets do.
            rowStack.SetBinding(Element.ClassIdProperty, "Id");

            // The row stack becomes the cell's View. The bindings above resolve against whatever
            // item the cell is given as its binding context.
            return new EvbeRa.Classes.CustomViewCell
            {
                View = rowStack
            };
        }
    }
}

