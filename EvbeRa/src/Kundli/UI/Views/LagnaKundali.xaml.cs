/*
 * Code-behind for a Xamarin.Forms view that loads its XAML layout and binds it to a
 * LagnaKundaliViewModel.
 */
using EvbeRa.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Kundli.UI.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LagnaKundali : ContentView
    {
        public LagnaKundali()
        {
            InitializeComponent();
            // Each instance gets its own view model.
            this.BindingContext = new LagnaKundaliViewModel();
        }
    }
}
