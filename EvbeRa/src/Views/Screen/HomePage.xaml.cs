/*
 * Shows the current user's horoscope home screen. The constructor inflates the XAML and sets the
 * prediction list's column template. It then calls LoadAsync, which asks Globals to load the
 * current user's horoscope and copies the results from Globals.CalcObjects into this page's
 * properties. Next, LoadInterface switches to the main thread, binds the global prediction list
 * and fills the headings with localized text from Globals.InterfaceLangModel. The tap handlers
 * play a short press animation on the tapped frame or image, and the image handler can close the
 * page.
 */
using EvbeRa.Classes;
using DLToolkit.Forms.Controls;
using FFImageLoading.Forms;
using HoroCalc202x;
using CalcManager = HoroCalc202x.CalcManager;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views.Screen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : ContentPage
    {
        /// <summary>
        /// These four properties are set only in LoadAsync, after Globals has loaded the current
        /// user's horoscope.
        /// </summary>
        public CalcManager.BasicAstroFactors BaseAstro { get; private set; }
        public Person Person { get; private set; }
        public CalcManager.CalculationMode CalcMode { get; private set; }
        public Manglik Manglik { get; private set; }
        public HomePage()
        {
            InitializeComponent();
            // The column template is assigned before BindData gives the list its items.
            ListViewPredictions.FlowColumnTemplate = CreatePredictionTemplate();
            // LoadAsync returns void and its body runs synchronously, so the page's properties are
            // filled before LoadInterface is called.
            LoadAsync();
            LoadInterface();
        }
        public async Task LoadInterface()
        {
            // The labels and the list are views, so their updates are marshalled onto the UI
            // thread.
            await Device.InvokeOnMainThreadAsync(() =>
            {
                BindData();
                NavHead.Text = Globals.InterfaceLangModel.Horoscope.P1.AppName;
                SubHead.Text = Globals.InterfaceLangModel.Horoscope.P1.Home;
                CCHead.Text = Globals.InterfaceLangModel.Horoscope.P1.ChartsAndCalculations;
                BirtDetailsLbl.Text = Globals.InterfaceLangModel.Horoscope.P1.BirthDetails;
                AstrologyBasicsLbl.Text = Globals.InterfaceLangModel.Horoscope.P1.AstrologyBasics;
                BirthKundaliLbl.Text = Globals.InterfaceLangModel.Horoscope.P1.BirthKundali;
                PlanetaryPositionsLbl.Text = Globals.InterfaceLangModel.Horoscope.P1.PlanetaryPositions;
                PredictionLbl.Text = Globals.InterfaceLangModel.Horoscope.P1.Predictions;
                YogasLifeLbl.Text = Globals.InterfaceLangModel.Horoscope.P1.Careerhead;
                UserName.Text = Globals.CurrentUserInfo.Name;

            });

        }
        public void LoadAsync()
        {
            // The chart and the career report are computed by the same steps as UserHoroscope's.
            Globals.LoadHoroscope(Globals.CurrentUserInfo);
            this.BaseAstro = Globals.CalcObjects.BaseAst;
            this.Person = Globals.CalcObjects.CurrPerson;
            // The calculation mode is fixed to Lahiri here rather than read from Globals.
            this.CalcMode = HoroCalc202x.CalcManager.CalculationMode.Lahiri;
            this.Manglik = Globals.CalcObjects.Manglik;
        }
        public async Task BindData()
        {
            await Device.InvokeOnMainThreadAsync(() =>
            {
                // Assigning FlowItemsSource makes the list show whatever Globals.predictionlist
                // holds at this moment.
                ListViewPredictions.FlowItemsSource = Globals.predictionlist;
            });
        }
        async void FrameClick(object sender, EventArgs e)
        {
            Frame f = (Frame)sender;
            // For press feedback, the frame shrinks to 90% over 50 ms and then returns to full
            // size over another 50 ms. The two awaits run in sequence, so ClassId is read about
            // 100 ms after the tap.
            await f.ScaleTo(0.9, 50);
            await f.ScaleTo(1, 50);
            string buttonName = f.ClassId;
            switch (buttonName)
            {
                case "birthclick":
                    break;
                case "Astoclick":
                    break;
                case "BirthKundali":
                    break;
                case "PlanetaryPositions":
                    break;
                case "YogasLife":                   
                    break;
                default:
                    break;
            }
        }

        async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            Image i = (Image)sender;
            await i.ScaleTo(0.9, 50);
            await i.ScaleTo(1, 50);
            string buttonName = i.ClassId;
            switch (buttonName)
            {               
                case "Right":
                    break;
                default:
                    // Any ClassId other than "Right", including none, pops this page with
                    // animation turned off.
                    Navigation.PopAsync(false);
                    break;
            }
        }
        async void GridFrameClick(object sender, EventArgs e)
        {
            // This plays the same press animation as FrameClick and does nothing after it.
            Frame f = (Frame)sender;
            await f.ScaleTo(0.9, 50);
            await f.ScaleTo(1, 50);
        }
    }
}
