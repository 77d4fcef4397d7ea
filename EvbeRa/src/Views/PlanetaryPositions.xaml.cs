/*
 * Builds a planetary positions view whose header and planet rows come from code-built templates
 * and bind to a new view model.
 */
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
            // This must run first, so the named layouts exist before templates are set on them.
            InitializeComponent();
            // The header and the planet rows are built by CreateHeaderTemplate and
            // CreatePlanetRow.
            BindableLayout.SetItemTemplate(PlanetaryHeaderLayout, CreateHeaderTemplate());
            BindableLayout.SetItemTemplate(PlanetaryDataLayout, new DataTemplate(CreatePlanetRow));
            BindingContext = new PlanetaryPositionsViewModel();
        }
    }
}
