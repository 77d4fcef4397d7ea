using EvbeRa.Models.UserDataModel;
using EvbeRa.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserDetailsForm : ContentView
    {
        public UserDetailsFormViewModel ViewModel { get; set; }

        /// <summary>
        /// The form edits userData. Navigation is this view's own, which reaches the page's
        /// navigation once the form is shown on it.
        /// </summary>
        public UserDetailsForm(UserData userData)
        {
            InitializeComponent();
            BindingContext = ViewModel = new UserDetailsFormViewModel(userData, Navigation);
        }
    }
}
