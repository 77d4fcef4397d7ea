/*
 * Builds a XAML-compiled content view and binds it to a new AvkahadaChakraViewModel.
 */
using EvbeRa.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvkahadaChakra : ContentView
    {
        public AvkahadaChakra()
        {
            InitializeComponent();
            // Each view instance creates its own view model.
            BindingContext = new AvkahadaChakraViewModel();
        }
    }
}
