/*
 * Builds the user-selection page in code and wires the search, login, sync and toolbar events to
 * handlers, with an ad banner below the content.
 */
namespace EvbeRa.Views.Screen
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using EvbeRa.Classes;
    using EvbeRa.Views;
    using Xamarin.Essentials;

    public partial class SelectUser : ContentPage
    {
        private Image NavigationImage;
        private Label NavHead;
        private Label SubHead;
        private Grid MainGrid;
        private SearchBar Searchboxtxtbox;
        private StackLayout LoginGrid;
        private Label LoginHead;
        private Label LoginSubHead;
        private StackLayout SyncGrid;
        private Label SyncHead;
        private Label SyncSubHead;
        private Grid GridListView;
        private ListView UserList;
        private Label NameHead;
        private Label DateHead;
        private Label ActionHead;
        /// <summary>
        /// Starts hidden and shares a grid cell with MainGrid, so making it visible overlays the
        /// list area.
        /// </summary>
        private Grid NoDataGrid;

        private void InitializeComponent()
        {
            this.Appearing += this.ContentPage_Appearing;
            this.BackgroundColor = Color.White;
            ToolbarItem addItem = new ToolbarItem
            {
                IconImageSource = ImageSource.FromFile("IconAdd"),
            };
            addItem.Clicked += this.AddItem_Clicked;
            ToolbarItems.Add(addItem);

            NavigationImage = new Image {Source = ImageSource.FromFile("NavigationIcon.png"), VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Start, Aspect = Aspect.AspectFill, HeightRequest = 45,};
            NavHead = new Label {Style = (Style)Xamarin.Forms.Application.Current.Resources["Title"], FontSize=18 , TextColor=Color.White, MaxLines=1,};
            SubHead = new Label { FontSize=16 , TextColor=Color.White, Style = (Style)Xamarin.Forms.Application.Current.Resources["SubTitle"], MaxLines=1,};

            NavigationPage.SetTitleView(this, new Xamarin.Forms.StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0),
                Spacing = 0,
                Children =
                {
                    NavigationImage,
                    new StackLayout {
                        Orientation = StackOrientation.Vertical,
                        Spacing = 0,
                        Margin = new Thickness(10, 0, 0, 0),
                        Padding = new Thickness(0),
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        Children =
                        {
                            new ScrollView {
                                Orientation = ScrollOrientation.Horizontal,
                                Content = NavHead
                            },
                            new BoxView {HeightRequest = 1, BackgroundColor = Color.WhiteSmoke},
                            SubHead
                        }
                    }
                }
            });

            MainGrid = new Grid
            {
                RowSpacing = 0,
            };
            MainGrid.RowDefinitions.Add(new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("auto") });
            MainGrid.RowDefinitions.Add(new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("auto") });
            MainGrid.RowDefinitions.Add(new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*") });

            Grid srchgrid = new Grid
            {
                Margin = new Thickness(5, 20),
            };

            Searchboxtxtbox = new SearchBar
            {
                HorizontalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Start"),
            };

            Searchboxtxtbox.Unfocused += this.Searchboxtxtbox_Unfocused;
            Searchboxtxtbox.TextChanged += this.Searchboxtxtbox_TextChanged;
            Searchboxtxtbox.BackgroundColor = Color.Transparent;
            Searchboxtxtbox.SearchButtonPressed += this.SearchBar_SearchButtonPressed;
            Searchboxtxtbox.CancelButtonColor = Color.FromRgb(14, 32, 109);
            Searchboxtxtbox.PlaceholderColor = Color.FromRgb(14, 32, 109);
            Searchboxtxtbox.TextColor = Color.FromRgb(14, 32, 109);
            Searchboxtxtbox.FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("Medium");

            Frame frame = new Frame
            {
                CornerRadius = 15,
                HeightRequest = 35,
                BorderColor = Color.FromRgb(237, 244, 253),
                BackgroundColor = Color.FromRgb(230, 247, 254),
                HasShadow = false,
                Padding = new Thickness(0, 0, 0, -1),
                Content = Searchboxtxtbox,
            };

            srchgrid.Children.Add(frame);
            MainGrid.Children.Add(srchgrid);

            LoginGrid = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(15, 10, 15, 10),
                Children =
                {
                    new Image { HeightRequest = 40,  Aspect = Aspect.AspectFit, Source = ImageSource.FromFile("ObralinLogo.png")}
                },
            };

            LoginHead = new Label { Text = "Login", TextColor = Color.White, Style = (Style)Xamarin.Forms.Application.Current.Resources["SubTitle"]};
            Grid.SetColumn(LoginHead, 1);

            TapGestureRecognizer loginTap = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1,
            };
            loginTap.Tapped += this.Login_Clicked;

            Frame userFrame = new Frame
            {
                Padding = new Thickness(40, 2),
                CornerRadius = 20,
                BackgroundColor = Color.FromRgb(76, 135, 225),
                HeightRequest = 30,
                HorizontalOptions = LayoutOptions.Center,
                GestureRecognizers =
                {
                    loginTap
                },
                Content = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                    {
                        new Image { Aspect = Aspect.AspectFit, HeightRequest = 27, WidthRequest =27, Source = ImageSource.FromFile("User")},
                        LoginHead,
                    }
                }
            };

            LoginGrid.Children.Add(userFrame);
            LoginSubHead = new Label
            {
                Text = "Please login to enable advanced features",
                Style = (Style)Xamarin.Forms.Application.Current.Resources["SubTitle"],
                HorizontalOptions = LayoutOptions.Center
            };
            LoginGrid.Children.Add(LoginSubHead);
            MainGrid.Children.Add(LoginGrid, 0, 1);

            SyncGrid = new StackLayout
            {
                IsVisible = false,
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(15, 10, 15, 10),
            };

            SyncHead = new Label { Text = "Synchronize", TextColor = Color.White, Style = (Style)Xamarin.Forms.Application.Current.Resources["SubTitle"], HorizontalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center")};
            Grid.SetColumn(SyncHead, 1);

            TapGestureRecognizer syncTap = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1,
            };
            syncTap.Tapped += this.Sync_Clicked;

            Frame syncFrame = new Frame
            {
                Padding = new Thickness(40, 2),
                CornerRadius = 20,
                BackgroundColor = Color.FromRgb(76, 135, 225),
                HeightRequest = 30,
                HorizontalOptions = LayoutOptions.Center,
                GestureRecognizers =
                {
                    syncTap
                },
                Content = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                    {
                        new Image { Aspect = Aspect.AspectFit, HeightRequest = 27, WidthRequest =27, Source = ImageSource.FromFile("SyncIcon")},
                        SyncHead,
                    }
                }
            };
            SyncGrid.Children.Add(syncFrame);

            SyncSubHead = new Label
            {
                Text = "Click to synchronize birth details with obralin.example",
                Style = (Style)Xamarin.Forms.Application.Current.Resources["SubTitle"],
                HorizontalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center")
            };
            SyncGrid.Children.Add(SyncSubHead);
            MainGrid.Children.Add(SyncGrid, 0, 1);

            GridListView = new Grid
            {
                Padding = new Thickness(0, 0, 0, 10),
            };

            NameHead = new Label
            {
                VerticalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center"),
                BackgroundColor = Color.FromRgb(36, 58, 150),
                Style = (Style)Xamarin.Forms.Application.Current.Resources["headertitle"]
            };
            Grid.SetColumn(NameHead, 1);

            DateHead = new Label
            {
                VerticalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center"),
                BackgroundColor = Color.FromRgb(36, 58, 150),
                Style = (Style)Xamarin.Forms.Application.Current.Resources["headertitle"]
            };
            Grid.SetColumn(DateHead, 2);

            ActionHead = new Label
            {
                VerticalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center"),
                BackgroundColor = Color.FromRgb(36, 58, 150),
                Style = (Style)Xamarin.Forms.Application.Current.Resources["headertitle"]
            };
            Grid.SetColumn(ActionHead, 3);

            UserList = new ListView
            {
                HasUnevenRows = true,
                SeparatorVisibility = SeparatorVisibility.None,
                Header = new StackLayout
                {
                    Spacing = 0,
                    BackgroundColor= Color.White,
                    Children =
                    {
                        new Grid
                        {
                            BackgroundColor = Color.FromRgb(36, 58, 150),
                            HeightRequest = 40,
                            VerticalOptions = LayoutOptions.FillAndExpand,
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            Padding = new Thickness(15, 0, 15, 0),
                            ColumnDefinitions =
                            {
                                new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString(".2*")},
                                new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("1.1*")},
                                new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("1*")},
                                new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("1.2*")},
                            },
                            Children =
                            {
                                new Frame
                                {
                                    CornerRadius = 5,
                                    Padding = new Thickness(0),
                                    Margin = new Thickness(0),
                                    Content = new Label
                                    {
                                        VerticalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center"),
                                        BackgroundColor = Color.FromRgb(36, 58, 150),
                                        Text = "#",
                                        Style = (Style)Xamarin.Forms.Application.Current.Resources["headertitle"]
                                    }
                                },
                                {
                                    new Frame
                                    {
                                        CornerRadius = 5,
                                        Padding = new Thickness(0),
                                        Margin = new Thickness(0),
                                        Content = NameHead
                                    },
                                    1, 0
                                },
                                {
                                    new Frame
                                    {
                                        CornerRadius = 5,
                                        Padding = new Thickness(0),
                                        Margin = new Thickness(0),
                                        Content = DateHead
                                    },
                                    2, 0
                                },
                                {
                                    new Frame
                                    {
                                        CornerRadius = 5,
                                        Padding = new Thickness(0),
                                        Margin = new Thickness(0),
                                        Content = ActionHead
                                    },
                                    3, 0
                                }
                            }
                        }
                    }
                },
                ItemTemplate = new DataTemplate(() =>
                {
                    Grid Columngrid = new Grid
                    {
                        RowDefinitions =
                        {
                            new RowDefinition{Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("auto") },
                        },
                        ColumnDefinitions =
                        {
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString(".2*")},
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("1.1*")},
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("1*")},
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("1.2*")},
                        },
                    };
                    return new ViewCell
                    {
                        View = Columngrid
                    };
                })
            };
            GridListView.Children.Add(UserList);
            MainGrid.Children.Add(GridListView, 0, 2);

            NoDataGrid = new Grid
            {
                IsVisible = false,
                Children =
                {
                    new StackLayout {
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Center,
                        Children =
                        {
                           new Label { Style = (Style)Xamarin.Forms.Application.Current.Resources["Title"], Text = "There is no data", }
                        }
                    },

                }
            };

            Grid contentGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*") },
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("auto") },
                },
            };
            contentGrid.Children.Add(MainGrid);
            contentGrid.Children.Add(NoDataGrid);
            contentGrid.Children.Add(new StackLayout
            {
                Children =
                {
                    new AdBanner
                    {
                        HeightRequest = 50,
                        BackgroundColor = Color.Transparent,
                        HorizontalOptions = LayoutOptions.Fill,
                        VerticalOptions = LayoutOptions.Fill,
                    }
                }
            }, 0, 1);

            this.Content = new Grid
            {
                Children =
                {
                    contentGrid
                }
            };
        }
    }
}
