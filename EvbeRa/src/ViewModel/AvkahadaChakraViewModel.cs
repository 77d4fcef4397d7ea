using EvbeRa.Classes;
using EvbeRa.Models;
using HoroCalc202x;
using HoroCalc202x.CalcManager;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace EvbeRa.ViewModel
{
    /// <summary>
    /// The avkahada chakra of the chart being viewed: lagna, rashi and nakshatra with their lords,
    /// the panchang of birth (tithi, yoga, karan) and the Moon's varna, vashya, yoni, gana, nadi,
    /// paya, tatwa, vihaga and first letter. Names come from the language database, each kind under
    /// its own category, keyed by the number below.
    /// </summary>
    public class AvkahadaChakraViewModel : BaseViewModel
    {
        #region Tables

        // By the Moon's sign, Aries first: 1 Brahmin, 2 Kshatriya, 3 Vaishya, 4 Shudra.
        private static readonly int[] Varnas = { 2, 3, 4, 1, 2, 3, 4, 1, 2, 3, 4, 1 };

        // By the Moon's sign: 1 Chatushpada, 2 Manava, 3 Jalachara, 4 Vanachara, 5 Keeta. Sagittarius
        // and Capricorn change at 15°; their first halves are listed here.
        private static readonly int[] Vashyas = { 1, 1, 2, 3, 4, 2, 2, 5, 2, 1, 2, 3 };

        // By nakshatra, Ashwini first: 1 Ashwa, 2 Gaja, 3 Mesha, 4 Sarpa, 5 Shwan, 6 Marjar, 7 Mushak,
        // 8 Gau, 9 Mahish, 10 Vyaghra, 11 Mriga, 12 Vanar, 13 Nakul, 14 Simha.
        private static readonly int[] Yonis = { 1, 2, 3, 4, 4, 5, 6, 3, 6, 7, 7, 8, 9, 10, 9, 10, 11, 11, 5, 12, 13, 12, 14, 1, 14, 8, 2 };

        // By nakshatra: 1 Deva, 2 Manushya, 3 Rakshasa.
        private static readonly int[] Ganas = { 1, 2, 3, 2, 1, 2, 1, 1, 3, 3, 2, 2, 1, 3, 1, 3, 1, 3, 3, 2, 2, 1, 3, 3, 2, 2, 1 };

        // By nakshatra, repeating every six: 1 Adi, 2 Madhya, 3 Antya.
        private static readonly int[] Nadis = { 1, 2, 3, 3, 2, 1 };

        // By the Moon's house from the lagna: 1 Swarna, 2 Rajat, 3 Tamra, 4 Loha.
        private static readonly int[] Payas = { 1, 2, 3, 4, 2, 1, 3, 4, 2, 3, 1, 4 };

        #endregion Tables

        #region Properties

        private ObservableCollection<KeyValuePair<string, string>> _avkahadaData;
        private string _heading = string.Empty;

        #endregion Properties

        #region Constructors

        public AvkahadaChakraViewModel()
        {
            Heading = Language.GetGen("Avkahada", "Heading");
            BindAvkahada(GetAstroData());
        }

        #endregion Constructors

        #region Methods

        public AstroData GetAstroData()
        {
            var baseAst = Globals.CalcObjects.BaseAst;
            double moonPos = baseAst.CalcBase.GetPlanetPos(PlanetEnu.Moon);
            double sunPos = baseAst.CalcBase.GetPlanetPos(PlanetEnu.Sun);
            Sign lagna = baseAst.GetPlanetSign(PlanetEnu.Ascendant);
            Sign rashi = baseAst.GetPlanetSign(PlanetEnu.Moon);
            NakshatraEnu nakshatra = baseAst.GetPlanetNakshatra(PlanetEnu.Moon);
            int nak = (int)nakshatra;
            int charan = baseAst.GetNakshatraPad(moonPos);

            // A tithi is each 12° the Moon gains on the Sun, a karan each half of it; a yoga is each
            // 13°20' of the Sun's and Moon's longitudes added.
            double elongation = Functions.Expunger(moonPos - sunPos, 360);
            int tithi = (int)(elongation / 12) + 1;
            int yoga = (int)(Functions.Expunger(moonPos + sunPos, 360) / (360.0 / 27)) + 1;
            // The first half-tithi is Kimstughna (11) and the last three Shakuni, Chatushpada and
            // Naga (8 to 10); the 56 between cycle through the seven movable karans (1 to 7).
            int halfTithi = (int)(elongation / 6);
            int karan = halfTithi == 0 ? 11 : halfTithi >= 57 ? halfTithi - 49 : (halfTithi - 1) % 7 + 1;

            int vashya = Vashyas[(int)rashi - 1];
            if (Functions.Expunger(moonPos, 30) >= 15)
            {
                if (rashi == Sign.Sagittarius)
                {
                    vashya = 1;
                }
                else if (rashi == Sign.Capricorn)
                {
                    vashya = 3;
                }
            }

            // The five birds hold the nakshatras 1-5, 6-11, 12-16, 17-21 and 22-27.
            int vihaga = nak <= 5 ? 1 : nak <= 11 ? 2 : nak <= 16 ? 3 : nak <= 21 ? 4 : 5;

            var astroData = new AstroData();
            astroData.Lagna = Language.GetGen("Rashi", ((int)lagna).ToString());
            astroData.LagnaLord = Language.GetGen("PLANETS", ((int)baseAst.GetSignLord(lagna)).ToString());
            astroData.Rashi = Language.GetGen("Rashi", ((int)rashi).ToString());
            astroData.RashiLord = Language.GetGen("PLANETS", ((int)baseAst.GetSignLord(rashi)).ToString());
            astroData.Nakshatra = Language.GetGen("Nakshatra", nak.ToString());
            astroData.NakshatraLord = Language.GetGen("PLANETS", ((int)baseAst.GetNakshatraLord(nakshatra)).ToString());
            astroData.Charan = charan.ToString();
            astroData.Tithi = Language.GetGen("Tithi", tithi.ToString());
            astroData.Yoga = Language.GetGen("Yoga", yoga.ToString());
            astroData.Karan = Language.GetGen("Karan", karan.ToString());
            astroData.Varna = Language.GetGen("Varna", Varnas[(int)rashi - 1].ToString());
            astroData.Vashya = Language.GetGen("Vashya", vashya.ToString());
            astroData.Yoni = Language.GetGen("Yoni", Yonis[nak - 1].ToString());
            astroData.Gana = Language.GetGen("Gana", Ganas[nak - 1].ToString());
            astroData.Nadi = Language.GetGen("Nadi", Nadis[(nak - 1) % 6].ToString());
            astroData.Paya = Language.GetGen("Paya", Payas[(int)baseAst.GetPlanetHouse(PlanetEnu.Moon) - 1].ToString());
            // Fire, earth, air and water signs follow each other from Aries.
            astroData.Tatwa = Language.GetGen("Tatwa", (((int)rashi - 1) % 4 + 1).ToString());
            astroData.Vihaga = Language.GetGen("Vihaga", vihaga.ToString());
            // Each quarter of a nakshatra has its syllable, 108 in all.
            astroData.Firstletter = Language.GetGen("Namakshar", ((nak - 1) * 4 + charan).ToString());
            astroData.Sunsign = Language.GetGen("Rashi", ((int)baseAst.GetPlanetSign(PlanetEnu.Sun)).ToString());
            return astroData;
        }

        /// <summary>
        /// One row a field, titled from the "Avkahada" terms under the field's name.
        /// </summary>
        public void BindAvkahada(AstroData astroData)
        {
            AvkahadaData = new ObservableCollection<KeyValuePair<string, string>>
            {
                GetRow("Lagna", astroData.Lagna),
                GetRow("LagnaLord", astroData.LagnaLord),
                GetRow("Rashi", astroData.Rashi),
                GetRow("RashiLord", astroData.RashiLord),
                GetRow("Nakshatra", astroData.Nakshatra),
                GetRow("NakshatraLord", astroData.NakshatraLord),
                GetRow("Charan", astroData.Charan),
                GetRow("Tithi", astroData.Tithi),
                GetRow("Yoga", astroData.Yoga),
                GetRow("Karan", astroData.Karan),
                GetRow("Varna", astroData.Varna),
                GetRow("Vashya", astroData.Vashya),
                GetRow("Yoni", astroData.Yoni),
                GetRow("Gana", astroData.Gana),
                GetRow("Nadi", astroData.Nadi),
                GetRow("Paya", astroData.Paya),
                GetRow("Tatwa", astroData.Tatwa),
                GetRow("Vihaga", astroData.Vihaga),
                GetRow("Firstletter", astroData.Firstletter),
                GetRow("Sunsign", astroData.Sunsign)
            };
        }

        private KeyValuePair<string, string> GetRow(string head, string value)
        {
            return new KeyValuePair<string, string>(Language.GetGen("Avkahada", head), value);
        }

        #endregion Methods

        #region Getters And Setters

        public string Heading
        {
            get => _heading;
            set
            {
                _heading = value;
                OnPropertyChanged(nameof(Heading));
            }
        }

        public ObservableCollection<KeyValuePair<string, string>> AvkahadaData
        {
            get => _avkahadaData;
            set
            {
                _avkahadaData = value;
                OnPropertyChanged(nameof(AvkahadaData));
            }
        }

        #endregion
    }
}
