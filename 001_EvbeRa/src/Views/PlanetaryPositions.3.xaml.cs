using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using Plugin.Share;

using EvbeRa;
using EvbeRa.Services;
using EvbeRa.Models;
using SharedSampleCode.Services;

namespace EvbeRa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PlanetaryPositions : ContentView
    {
    }
}
