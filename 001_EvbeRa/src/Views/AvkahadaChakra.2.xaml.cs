namespace EvbeRa.Views
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvkahadaChakra : ContentView
    {
        public AvkahadaChakra()
        {
            // Builds the compiled XAML layout; named elements stay null before this.
            this.InitializeComponent();
        }
    }
}
