/*
 * Builds a page that empties the shared prediction list, then binds a new view model given this
 * page's navigation.
 */
using EvbeRa.Classes;
using EvbeRa.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserHoroscope : ContentPage
    {
        public UserHoroscope()
        {
            InitializeComponent();

            // The list is static and shared, so earlier entries are cleared before the view model
            // is created.
            Globals.predictionlist.Clear();

            BindingContext = new UserHoroscopeViewModel(Navigation);
        }
        
    }
}
