/*
 * Sets up a settings view from compiled XAML and binds it to a new settings view model.
 */
using EvbeRa.Classes;
using Plugin.InputKit.Shared.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppSetting : ContentView
    {
        public AppSetting()
        {
            InitializeComponent();
            // Each instance gets its own view model, which its XAML bindings then read.
            this.BindingContext = new ViewModel.AppSettingViewModel();
        }
    }
}
