using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EvbeRa.ViewModel;

namespace EvbeRa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PlanetaryPositions : ContentView
    {
        public PlanetaryPositions()
        {
            InitializeComponent();
            // Each instance creates its own view model, replacing any binding context inherited
            // from the parent page.
            BindingContext = new PlanetaryPositionsViewModel();
        }
    }
}
