namespace EvbeRa.Views
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class AvkahadaChakra : ContentView
    {
    }
}
