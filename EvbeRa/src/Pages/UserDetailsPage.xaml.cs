/*
 * Compiled-XAML page that builds its layout and binds to a view model, which is created from the
 * given user data when one is passed.
 */
using EvbeRa.Models.UserDataModel;
using EvbeRa.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserDetailsPage : ContentPage
    {
        public UserDetailsPage()
        {
            InitializeComponent();

            BindingContext = new UserDetailsPageViewModel();
        }

        public UserDetailsPage(UserData userData) : this()
        {
            // this() has already set a default view model, so this line replaces it.
            BindingContext = new UserDetailsPageViewModel(userData);
        }
    }
}
