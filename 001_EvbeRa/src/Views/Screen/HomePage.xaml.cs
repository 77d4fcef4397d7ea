using EvbeRa.Classes;
using EvbeRa.Interface;
using EvbeRa.Models.Common;
using EvbeRa.Pages.Career;
using EvbeRa.ViewModels;
using DLToolkit.Forms.Controls;
using FFImageLoading.Forms;
using HoroCalc202x;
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
        public CalcManager.BasicAstroFactors BaseAstro { get; private set; }
        public Person Person { get; private set; }
        public CalcManager.CalculationMode CalcMode { get; private set; }
        public Manglik Manglik { get; private set; }
        public HomePage()
        {
            InitializeComponent();
            LoadAsync();
            LoadInterface();
        }
        public async Task LoadInterface()
        {
            await Task.Run(async () =>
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
            // The order matters: GetPersonDetails sets CurrPerson, LoadBirthDetails reads it to
            // build BaseAst, and the yogas and content below read BaseAst.
            GetPersonDetails(Globals.CurrentUserInfo);
            LoadBirthDetails(Globals.CurrentUserInfo);
            // Yogas and Career are created fresh on each page load, so they replace any earlier
            // ones.
            Globals.CalcObjects.Yogas = new CareerLib202x.Career.Yogas(Globals.CalcObjects.BaseAst);
            Globals.CalcObjects.Career = new CareerLib202x.Career();
            new Classes.Career_kundali.GetAllContent(Globals.CalcObjects.BaseAst, Globals.CalcObjects.CurrPerson, Globals.CalcObjects.Yogas, Globals.CalcObjects.Career);
        }
        private void GetPersonDetails(Models.UserDataModel.UserData userData)
        {
            var detailsBirth = new Person.PersonDetails();
            detailsBirth.Country = userData.Country;
            detailsBirth.Name = userData.Name;
            detailsBirth.Place = userData.City;
            var datedetails = new Calculator202x.Calculator.Calculation.BirthDetailsStru();
            // Dob is parsed once for each of day, month and year, and BirthTime once for each of
            // hour, minute and second. A value that does not parse as a date throws here.
            datedetails.Day = Convert.ToInt32(Convert.ToDateTime(userData.Dob).Day);
            // Timezone must be a plain number of hours, such as "5.5". It is parsed with the
            // current culture.
            datedetails.GMTDiff = double.Parse(userData.Timezone);
            // The text before the dot is whole degrees and the text after it is minutes, so
            // "28.36" gives 28 degrees and 36 minutes, not a decimal fraction. A value with no dot
            // throws when index 1 is read.
            datedetails.LatDeg = Convert.ToInt32(userData.Latitude.Split('.')[0].ToString());
            datedetails.LatMT = Convert.ToInt32(userData.Latitude.Split('.')[1].ToString());
            // Any direction other than "N", in any case, counts as South, including an empty or
            // unexpected value.
            datedetails.LatNS = (userData.LatDir.ToUpper() == "N") ? Calculator202x.Calculator.LatitudeNorthSouth.North : Calculator202x.Calculator.LatitudeNorthSouth.South;
            datedetails.LongDeg = Convert.ToInt32(userData.Longitude.Split('.')[0].ToString());
            datedetails.LongMT = Convert.ToInt32(userData.Longitude.Split('.')[1].ToString());
            // Any direction other than "E", in any case, counts as West.
            datedetails.LongEW = (userData.LongDir.ToUpper() == "E") ? Calculator202x.Calculator.LongitudeEastWest.East : Calculator202x.Calculator.LongitudeEastWest.West;
            datedetails.Hours = Convert.ToDateTime(userData.BirthTime).Hour;
            datedetails.Minutes = Convert.ToDateTime(userData.BirthTime).Minute;
            datedetails.Month = Convert.ToInt32(Convert.ToDateTime(userData.Dob).Month);
            datedetails.Seconds = Convert.ToDateTime(userData.BirthTime).Second;
            datedetails.Year = Convert.ToInt32(Convert.ToDateTime(userData.Dob).Year);
            // True maps to Male and false to Female.
            datedetails.Gender = (userData.Gender) ? Calculator202x.Calculator.Gender.Male : Calculator202x.Calculator.Gender.Female;
            Globals.CalcObjects.CurrPerson = new HoroCalc202x.Person(detailsBirth, datedetails);
        }
        public void LoadBirthDetails(EvbeRa.Models.UserDataModel.UserData userData)
        {
            // Lahiri is used for the ayanamsha here and as the calculation mode for Manglik and
            // Gemstone, so the three stay consistent.
            var AyanamshName = HoroCalc202x.CalcManager.AyanamshName.Lahiri;
            Globals.CalcObjects.CurrPlanets = new Calculator202x.Calculator.Calculation(Globals.CalcObjects.CurrPerson.BirthData,
                Calculator202x.Calculator.RahuMeanTrue.Mean, AyanamshName);
            // Calculate runs before BasicAstroFactors is built, so the factors are taken from
            // computed planet positions.
            Globals.CalcObjects.CurrPlanets.Calculate();
            Globals.CalcObjects.BaseAst = new CalcManager.BasicAstroFactors(Globals.CalcObjects.CurrPlanets);
            Globals.CalcObjects.Manglik = new Manglik(Globals.CalcObjects.BaseAst, Globals.CalcObjects.CurrPerson, HoroCalc202x.CalcManager.CalculationMode.Lahiri);
            Globals.CalcObjects.Gemstone = new Gemstone(Globals.CalcObjects.BaseAst, Globals.CalcObjects.CurrPerson, HoroCalc202x.CalcManager.CalculationMode.Lahiri);
            // These properties keep the same objects that are held in Globals.CalcObjects.
            this.BaseAstro = Globals.CalcObjects.BaseAst;
            this.Person = Globals.CalcObjects.CurrPerson;
            this.CalcMode = HoroCalc202x.CalcManager.CalculationMode.Lahiri;
            this.Manglik = Globals.CalcObjects.Manglik;
        }
        public async Task BindData()
        {
            await Task.Run(async () =>
            {
                ListViewPredictions.FlowItemsSource = Globals.predictionlist;
            });
        }
        async void FrameClick(object sender, EventArgs e)
        {
            Frame f = (Frame)sender;
            // The tile shrinks to 90 percent and returns to full size, taking 50 ms for each step.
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
                // An image with ClassId "Right" does nothing, and every other ClassId goes back a
                // page without animation.
                case "Right":
                    break;
                default:
                    Navigation.PopAsync(false);
                    break;
            }
        }
        async void GridFrameClick(object sender, EventArgs e)
        {
            Frame f = (Frame)sender;
            await f.ScaleTo(0.9, 50);
            await f.ScaleTo(1, 50);
        }
    }
}
