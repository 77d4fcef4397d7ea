using EvbeRa.Classes;
using EvbeRa.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views.Pages
{
    /// <summary>
    /// The page of a side bar entry (settings, language choice): its view under the app's
    /// heading.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        public MainPage(Navigator.SidebarPages sidebarPages)
        {
            InitializeComponent();
            BindingContext = new MainPageViewModel(sidebarPages);
        }

        /// <summary>
        /// At the first start: the language choice.
        /// </summary>
        public MainPage(Navigator.SidebarPages sidebarPages, bool isAppStart)
        {
            InitializeComponent();
            BindingContext = new MainPageViewModel(sidebarPages, isAppStart);
        }
    }
}
