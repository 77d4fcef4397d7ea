/*
 * Builds a table of planetary positions at birth for a view bound to PlanetaryHeader and
 * PlanetaryData. The table has one row of localized column titles and one data row per planet. The
 * constructor starts with empty collections, then starts BindHeader and BindData without waiting.
 * Each method builds its collection on a thread-pool thread from Language lookups and calculations
 * on Globals.CalcObjects.BaseAst, then swaps it in on the main thread. The two run independently,
 * so either collection may be filled first.
 */
using EvbeRa.Classes;
using EvbeRa.Controls;
using EvbeRa.Models.KundliModel;
using EvbeRa.Models.PlanetaryModel;
using HoroCalc202x.CalcManager;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace EvbeRa.ViewModel
{
    public class PlanetaryPositionsViewModel : BaseViewModel
    {
        #region Properties

        private ObservableCollection<PlanetaryHeader> _planetaryHeader;
        private ObservableCollection<PlanetaryData> _planetaryData;
        private string heading = string.Empty;

        #endregion Properties

        #region Constructors

        public PlanetaryPositionsViewModel()
        {
            Heading = Language.GetValue(Language.AstroTopic.General, "Kundlis", "PPosAtBTime");
            // Empty collections give the bindings a non-null list until the background work
            // replaces them.
            PlanetaryHeader = new ObservableCollection<PlanetaryHeader>();
            PlanetaryData = new ObservableCollection<PlanetaryData>();
            BindHeader();
            BindData();
        }

        #endregion Constructors

        #region Methods

        

        /// <summary>
        /// The header is a collection holding a single row, so the view can bind it the same way as
        /// the data list.
        /// </summary>
        public async void BindHeader()
        {
            await Task.Run(async () =>
            {

                ObservableCollection<PlanetaryHeader> planetaryHeaders = new ObservableCollection<PlanetaryHeader>();
                PlanetaryHeader planetaryHeader = new PlanetaryHeader();
                planetaryHeader.PlanetsHeader = Language.GetGen("Gen", "Tplanets");
                planetaryHeader.DirHeader = Language.GetGen("Kundlis", "Direction");
                planetaryHeader.RashiHeader = Language.GetGen("Gen", "Rashi");
                planetaryHeader.Lord1Header = Language.GetGen("Gen", "Lord");
                planetaryHeader.DegreesHeader = Language.GetGen("GEN", "Degrees");
                // The Nakshatra column title joins the nakshatra and quarter labels with a dash
                // symbol.
                planetaryHeader.NakshatraHeader = Language.GetGen("Gen", "Nak") + Language.GetSymbol("-") + Language.GetGen("Gen", "NakQtr");
                planetaryHeader.Lord2Header = Language.GetGen("Gen", "Lord");
                planetaryHeader.KarakHeader = Language.GetGen("GEN", "Karak");
                planetaryHeader.OtherHeader = Language.GetGen("Symbols", "---");
                planetaryHeaders.Add(planetaryHeader);

                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    PlanetaryHeader = planetaryHeaders;

                });

            });
        }

        public async void BindData()
        {
            await Task.Run(async () =>
            {
                ObservableCollection<PlanetaryData> planetaryDatas = new ObservableCollection<PlanetaryData>();

                // Runs planetNumber from 0 to 12, giving 13 rows, and casts each to PlanetEnu, so
                // the planets shown are the enum members with those values. planetNumber is also
                // the key into the PLNTABB table for the row label.
                for (int planetNumber = 0; planetNumber <= 12; planetNumber++)
                {
                    PlanetEnu planet = (PlanetEnu)planetNumber;
                    PlanetaryData planetaryData = new PlanetaryData();             
                    planetaryData.PlanetsData = Language.GetGen("PLNTABB", planetNumber.ToString());

                    // The ascendant gets no direction, so DirData stays unset for that row. For
                    // every other planet, any direction other than Direct is shown as Retro.
                    if (planet != PlanetEnu.Ascendant)
                    {
                        if (Globals.CalcObjects.BaseAst.GetPlanetDirection(planet) == DirRetro.Direct)
                        {
                            planetaryData.DirData = Language.GetGen("Gen", "Direct");
                        }
                        else
                        {
                            planetaryData.DirData = Language.GetGen("Gen", "Retro");
                        }

                    }
                    planetaryData.RashiData = Language.GetGen("Rashi", ((int)Globals.CalcObjects.BaseAst.GetPlanetSign(planet)).ToString());
                    // Shows the lord of the sign the planet is in, as that lord's planet
                    // abbreviation.
                    planetaryData.Lord1Data = Language.GetGen("PLNTABB", ((int)Globals.CalcObjects.BaseAst.GetSignLord(Globals.CalcObjects.BaseAst.GetPlanetSign(planet))).ToString());
                    // The planet's position goes through Expunger with 30, the width of one sign
                    // in degrees, before being formatted as degree text.
                    planetaryData.DegreesData = BasicAstroFactors.GetDegreesText(HoroCalc202x.Functions.Expunger(Globals.CalcObjects.BaseAst.CalcBase.GetPlanetPos(planet), 30d));
                    // Shows the nakshatra name, a dash, then the pada that GetNakshatraPad works
                    // out from the same position.
                    planetaryData.NakshatraData = Language.GetGen("Nakshatra", ((int)Globals.CalcObjects.BaseAst.GetPlanetNakshatra(planet)).ToString()) + Language.GetGen("Symbols", "-") + Globals.CalcObjects.BaseAst.GetNakshatraPad(Globals.CalcObjects.BaseAst.CalcBase.GetPlanetPos(planet));
                    planetaryData.Lord2Data = Language.GetGen("PLNTABB", ((int)Globals.CalcObjects.BaseAst.GetNakshatraLord(Globals.CalcObjects.BaseAst.GetPlanetNakshatra(planet))).ToString());
                    planetaryData.KarakData = Language.GetGen("SthiraKarak", ((int)Globals.CalcObjects.BaseAst.GetPlanetSthiraKaraka(planet)).ToString());
                    #region Placement State
                    // A Normal placement shows an empty cell. Any other state is looked up in the
                    // Gen table under its enum name.
                    string value = "";
                    PlanetPlacementState placementState = Globals.CalcObjects.BaseAst.GetPlanetPlacementState(planet);
                    if (placementState == PlanetPlacementState.Normal)
                    {
                        value = "";
                    }
                    else
                    {
                        value = Language.GetGen("Gen", placementState.ToString());
                    }
                    planetaryData.OtherData = value;
                    #endregion
                    planetaryDatas.Add(planetaryData);
                }
                // Assigning the finished list on the main thread replaces the constructor's empty
                // one with a single change notification.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    PlanetaryData = planetaryDatas;

                });
            });
        }
        #endregion Methods

        #region Getters And Setters

        public string Heading
        {
            get => heading;
            set
            {
                heading = value;
                OnPropertyChanged(nameof(Heading));
            }
        }
        public ObservableCollection<PlanetaryHeader> PlanetaryHeader
        {
            get => _planetaryHeader;
            set
            {
                _planetaryHeader = value;
                OnPropertyChanged(nameof(PlanetaryHeader));
            }
        }
        public ObservableCollection<PlanetaryData> PlanetaryData
        {
            get => _planetaryData;
            set
            {
                _planetaryData = value;
                OnPropertyChanged(nameof(PlanetaryData));
            }
        }
        #endregion

    }
}
