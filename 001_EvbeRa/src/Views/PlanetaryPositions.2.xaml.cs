using DLToolkit.Forms.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views
{
    public partial class PlanetaryPositions : ContentView
    {
    }
}
