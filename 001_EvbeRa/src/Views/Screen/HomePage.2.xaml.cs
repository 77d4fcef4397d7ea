using Xamarin.Forms;

namespace EvbeRa.Views.Screen
{
    public partial class HomePage : ContentPage
    {
    }
}
