/*
 * A popup page whose content comes entirely from its compiled XAML.
 */
namespace EvbeRa.Views.Forms
{
    using Rg.Plugins.Popup.Pages;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoadScreen : PopupPage
    {
        public LoadScreen()
        {
            // Builds the XAML-defined layout; named elements exist only after this call.
            InitializeComponent();
        }
    }
}
