/*
 * Shows the home page with a new HomeViewModel each time it appears, and overrides the back button
 * to show a rating popup or close the app.
 */
using EvbeRa.Classes;
using EvbeRa.Interfaces;
using EvbeRa.Models.datamodel;
using EvbeRa.ViewModel;
using EvbeRa.Views.PopUps;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace EvbeRa.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Home : ContentPage
	{
		public Home()
		{
			InitializeComponent();
		}

		void ContentPage_Appearing(object sender, EventArgs e)
		{
			BindingContext = new HomeViewModel(Navigation);
		}
		protected override bool OnBackButtonPressed()
		{
			var applike = ApplikeModel.Get();
			// With IsNeverShow false, a LikeCount of 6 or more shows the popup; a LikeCount of 5
			// closes the app.
			if (!applike.IsNeverShow && applike.LikeCount >= 6)
			{
                PopupNavigation.Instance.PushAsync(new LikeAppPopUp());
            }
			else
			{
				DependencyService.Get<ISQLite>().CloseAppWithToast();
			}
			
			// Returning true consumes the back press, so Xamarin does not pop the page itself.
			return true;
		}
	  
	}
}
