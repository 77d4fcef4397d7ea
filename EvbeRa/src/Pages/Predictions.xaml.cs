/*
 * Builds a compiled-XAML page and, when given a page number, binds it to a PredictionsViewModel
 * created for that number.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EvbeRa.ViewModel;

namespace EvbeRa.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Predictions : ContentPage
    {
        public Predictions()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chaining to this() loads the XAML first, so its bindings attach to the view model
        /// assigned afterwards.
        /// </summary>
        public Predictions(int pageNum) : this()
        {
			BindingContext = new PredictionsViewModel(pageNum);
        }
    }
}
