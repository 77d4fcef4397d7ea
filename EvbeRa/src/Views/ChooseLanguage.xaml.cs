/*
 * Loads the compiled XAML layout, then binds the view to a new ChooseLanguageViewModel.
 */
using EvbeRa.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseLanguage : ContentView
    {
        public ChooseLanguage()
        {
            InitializeComponent();
            // Each instance gets its own view model.
            this.BindingContext = new ChooseLanguageViewModel();
        }
    }
}
