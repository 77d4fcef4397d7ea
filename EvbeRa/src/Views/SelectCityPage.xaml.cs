/*
 * Xamarin.Forms view that builds its compiled XAML layout, then binds it to a view model made from
 * the given user data.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EvbeRa.Models.UserDataModel;
using EvbeRa.Models.GetCityModel;
using EvbeRa.ViewModel;

namespace EvbeRa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectCityPage : ContentView
    {
        public SelectCityPageViewModel ViewModel { get; set; }

        public SelectCityPage(UserData userData)
		{
			InitializeComponent();
            // One instance serves as both ViewModel and binding context, so code and bindings
            // share state.
            BindingContext = ViewModel = new SelectCityPageViewModel(userData);
        }
    }
}
