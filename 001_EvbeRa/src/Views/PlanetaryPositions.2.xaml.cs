using DLToolkit.Forms.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PlanetaryPositions : ContentView
    {
        /// <summary>
        /// Creates the view; data comes from the inherited BindingContext.
        /// </summary>
        public PlanetaryPositions()
        {
            // Must run first: the XAML-named styles and templates exist only afterwards.
            InitializeComponent();
        }
    }
}
