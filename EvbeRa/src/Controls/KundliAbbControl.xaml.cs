using EvbeRa.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Controls
{
    /// <summary>
    /// The legend under the birth chart: each planet's abbreviation and its name.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class KundliAbbControl : ContentView
    {
        public KundliAbbControl()
        {
            InitializeComponent();
            BindingContext = new KundliAbbControlViewModel();
        }
    }
}
