/*
 * Login tab page that builds its XAML controls, then fills the header texts and the two tab titles
 * from the shared interface-language model.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace EvbeRa.Views.Screen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Login : TabbedPage
    {
        public Login()
        {
            // Must run first so that NavHead, NavSubHead, SignIn and SignUp exist before
            // LoadInterface assigns to them.
            InitializeComponent();
            // Not awaited; the translated texts are set on the UI thread.
            LoadInterface();
        }
       

        public async Task LoadInterface()
        {
            await Device.InvokeOnMainThreadAsync(() =>
            {
                // Reads Globals.InterfaceLangModel.Horoscope.P1 each time, so that chain must be
                // non-null before the page is created.
                NavHead.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.AppName;
                NavSubHead.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.Astrologin;
                SignIn.Title = Classes.Globals.InterfaceLangModel.Horoscope.P1.SignInPage;
                SignUp.Title = Classes.Globals.InterfaceLangModel.Horoscope.P1.SignUpPage;
            });
        }
    }
}
