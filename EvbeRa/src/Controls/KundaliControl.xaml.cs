using HoroCalc202x.CalcManager;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Controls
{
    /// <summary>
    /// The North Indian chart: the houses stay in place, the first at the top centre and the rest
    /// counter-clockwise; each shows the number of the sign in it and the planets in it.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class KundaliControl : ContentView
    {
        public KundaliControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes the sign's number into the house's title.
        /// </summary>
        public void AddSignToHouse(House house, Sign sign)
        {
            GetHouseLabel(house).Text = ((int)sign).ToString();
        }

        /// <summary>
        /// The ascendant in the first house goes beside the house's number; every other body is
        /// added to the planets of its house.
        /// </summary>
        public void AddPlanetToHouse(House house, string planetShortName, PlanetEnu planet)
        {
            if (house == House.First && planet == PlanetEnu.Ascendant)
            {
                AscLabel.Text = planetShortName;
                AscLabel.ClassId = planet.ToString();
                return;
            }

            var label = new Label()
            {
                ClassId = planet.ToString(),
                Text = planetShortName,
                StyleClass = new[] { "kundaliDataLabel" }
            };
            GetHousePlanets(house).Children.Add(label);
        }

        private Label GetHouseLabel(House house)
        {
            switch (house)
            {
                case House.First: return FirstHouse;
                case House.Second: return SecondHouse;
                case House.Third: return ThirdHouse;
                case House.Fourth: return FourthHouse;
                case House.Fifth: return FifthHouse;
                case House.Sixth: return SixthHouse;
                case House.Seventh: return SeventhHouse;
                case House.Eighth: return EighthHouse;
                case House.Ninth: return NinthHouse;
                case House.Tenth: return TenthHouse;
                case House.Eleventh: return EleventhHouse;
                default: return TwelfthHouse;
            }
        }

        private FlexLayout GetHousePlanets(House house)
        {
            switch (house)
            {
                case House.First: return FirstHousePlanet;
                case House.Second: return SecondHousePlanet;
                case House.Third: return ThirdHousePlanet;
                case House.Fourth: return FourthHousePlanet;
                case House.Fifth: return FifthHousePlanet;
                case House.Sixth: return SixthHousePlanet;
                case House.Seventh: return SeventhHousePlanet;
                case House.Eighth: return EighthHousePlanet;
                case House.Ninth: return NinthHousePlanet;
                case House.Tenth: return TenthHousePlanet;
                case House.Eleventh: return EleventhHousePlanet;
                default: return TwelfthHousePlanet;
            }
        }
    }
}
