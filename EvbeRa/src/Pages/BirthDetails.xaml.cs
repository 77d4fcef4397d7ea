/*
 * Compiled XAML view that builds its controls, then binds them to a fresh birth-details view
 * model.
 */
using EvbeRa.ViewModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BirthDetails : ContentView
    {
        public BirthDetails()
        {
            InitializeComponent();
            // Each view instance creates its own view model, so no binding state is shared between
            // instances.
            BindingContext = new BirthDetailsViewModel();
        }
    }
}
