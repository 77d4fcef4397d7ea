using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using Plugin.Share;

using EvbeRa;
using EvbeRa.Models;

namespace EvbeRa.Views
{
    public partial class PlanetaryPositions : ContentView
    {
    }
}
