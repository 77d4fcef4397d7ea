/*
 * Builds a Lagna chart view for the current horoscope in either the North or South Indian layout,
 * as chosen by the saved settings. The constructor creates a white grid and an empty UserKundali,
 * then starts LoadPage without waiting. LoadPage runs CreateKundali on a thread-pool thread, which
 * fills houseDict with each house's sign number and then calls one of two layout builders. Each
 * builder queues its work on the main thread, creates the chart control, adds it to the grid and
 * sets the grid as UserKundali's content.
 */
using EvbeRa.Classes;
using EvbeRa.Controls;
using EvbeRa.Models;
using HoroCalc202x.CalcManager;
using HoroCalc202x.Muhurtha;
using Kundli.UI.Controls;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EvbeRa.ViewModel
{
    public class LagnaKundaliViewModel : BaseViewModel
    {
        private Muhurtha _muhu;
        private  Xamarin.Forms.Grid _grid;

        /// <summary>
        /// Maps each house to its sign, stored as the sign's integer value in text form. It is
        /// filled by GetHouseDict and read by both chart builders.
        /// </summary>
        Dictionary<House, string> houseDict = new Dictionary<House, string>();

        #region Properties

        private Xamarin.Forms.ContentView _view;
        private string _lK2Head = string.Empty;

        #endregion

        #region Constructors

        public LagnaKundaliViewModel()
        {
            LK2Head = Classes.Language.GetGen("Kundlis", "Lagna");
            _grid = new Xamarin.Forms.Grid();
            _grid.BackgroundColor = Xamarin.Forms.Color.FromHex("ffffff");
            UserKundali = new Xamarin.Forms.ContentView();
            // Not awaited, so UserKundali is still empty when the constructor returns and only
            // gains its chart later.
            LoadPage();
        }
        #endregion

        #region Methods

        public async Task LoadPage()
        {
            await Task.Run(async () =>
            {
                await CreateKundali();
            });
        }
        private async Task CreateKundali()
        {
            var settings = SettingsModel.Get();
            GetHouseDict();
            // Any style other than the NorthIndian name, including a missing one, gets the South
            // layout.
            if (settings.KundaliStyle == SettingsModel.KundaliRegionStyle.NorthIndian.ToString())
            {
                await AddNorthKundali();
            }
            else
            {
                await AddSouthKundali();
            }
        }
        /// <summary>
        /// Starts at the ascendant's sign and moves one sign per house, wrapping from Pisces back
        /// to Aries. With a Pisces ascendant, the first house gets Pisces and the second gets
        /// Aries. Uses Add, so a second call on the same instance throws on the repeated keys. The
        /// loop relies on House and Sign values being consecutive.
        /// </summary>
        private void GetHouseDict()
        {
            Sign startSign = Globals.CalcObjects.BaseAst.GetPlanetSign(PlanetEnu.Ascendant);
            for (House i = House.Ascendant; i <= House.Twelveth; i++)
            {
                houseDict.Add(i, Convert.ToString((int)startSign));
                if (startSign == Sign.Pisces)
                {
                    startSign = Sign.Aries;
                }
                else
                {
                    startSign = startSign + 1;
                }
            }
        }

        #endregion
        #region North Kundali

        /// <summary>
        /// Although marked async, this only queues work on the main thread and returns.
        /// CreateKundali's await therefore finishes before the control is built.
        /// </summary>
        public async Task AddNorthKundali()
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                KundaliControl kundaliControl = new KundaliControl();
                foreach (var item in houseDict)
                {
                    Sign sign;
                    // The stored text is a number, which Enum.TryParse turns back into that Sign
                    // value.
                    Enum.TryParse(item.Value, out sign);
                    kundaliControl.AddSignToHouse(item.Key, sign);
                }
                for (PlanetEnu i = PlanetEnu.Ascendant; i <= PlanetEnu.Rudra; i++)
                {
                    House house = Globals.CalcObjects.BaseAst.GetPlanetHouse(i);
                    string planetShort = Globals.GetPlanetNameInShort(i);
                    kundaliControl.AddPlanetToHouse(house, planetShort,i);
                }
                _grid.Children.Add(kundaliControl);
                UserKundali.Content = _grid;
            });
        }
        #endregion
        #region south Kundali

        public async Task AddSouthKundali()
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                SouthKundaliControl kundaliControl = new SouthKundaliControl();
                for (PlanetEnu i = PlanetEnu.Ascendant; i <= PlanetEnu.Rudra; i++)
                {
                    House planetHouse = Globals.CalcObjects.BaseAst.GetPlanetHouse(i);
                    string planetShort = Globals.GetPlanetNameInShort(i);
                    string signNumber;
                    // Looks up the sign of the planet's house and reuses that sign number as a
                    // House value, so the south control is addressed by sign rather than by house.
                    // If the lookup fails, parsing null fails and house keeps its default.
                    houseDict.TryGetValue(planetHouse, out signNumber);
                    House house;
                    Enum.TryParse(signNumber, out house);
                    kundaliControl.AddPlanetToHouse(house, planetShort, i);
                }
                _grid.Children.Add(kundaliControl);
                UserKundali.Content = _grid;
            });
        }
        #endregion

        #region Getters And Setters

        public string LK2Head
        {
            get => _lK2Head;
            set
            {
                _lK2Head = value;
                OnPropertyChanged(nameof(LK2Head));
            }
        }

        public Xamarin.Forms.ContentView UserKundali
        {
            get => _view;
            set
            {
                _view = value;
                OnPropertyChanged(nameof(UserKundali));
            }
        }
        #endregion

    }
}
