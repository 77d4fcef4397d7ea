/*
 * Builds the tile list of the horoscope home for the profile in Globals.CurrentUserInfo, which
 * must be set before construction. The constructor calls Globals.LoadHoroscope for that profile
 * before BindTiles, which reads Globals.predictionlist. GetRow pairs tiles into two-column rows.
 * The rows are grouped under a charts heading and, when report entries exist, a predictions
 * heading. A tapped tile opens Predictions at the tile's page id.
 */
using EvbeRa.Classes;
using EvbeRa.Models;
using EvbeRa.Pages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace EvbeRa.ViewModel
{
    /// <summary>
    /// Computes the chart and career report of Globals.CurrentUserInfo and offers its pages as
    /// tiles: the five chart pages, then one tile per entry of the report.
    /// </summary>
    public class UserHoroscopeViewModel : BaseViewModel
    {
        #region Properties

        private readonly INavigation _navigation;
        private string _navHeading = string.Empty;
        private string _navSubheading = string.Empty;
        private string _userName = string.Empty;
        private ObservableCollection<HoroscopeGroupModel> _horoscopeGroupModel;

        #endregion Properties

        #region Constructors

        public UserHoroscopeViewModel(INavigation navigation)
        {
            _navigation = navigation;
            NavHeading = Globals.InterfaceLangModel.Horoscope.P1.AppName;
            NavSubheading = Globals.InterfaceLangModel.Horoscope.P1.Home;
            UserName = Globals.CurrentUserInfo.Name;

            // Runs before BindTiles; swapping the two would build the tiles before the load.
            Globals.LoadHoroscope(Globals.CurrentUserInfo);
            BindTiles();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The chart pages are numbered 1 to 5 as Predictions shows them; the report's entries
        /// carry their own page ids.
        /// </summary>
        private void BindTiles()
        {
            var p1 = Globals.InterfaceLangModel.Horoscope.P1;
            // Three rows hold the five chart pages, and the fifth spans both columns alone.
            var charts = new List<HoroscopeModel>
            {
                GetRow(p1.BirthDetails, "GraphicBirth", "1", p1.AstrologyBasics, "GraphicAstrology", "2"),
                GetRow(p1.BirthKundali, "GraphicKundali", "3", p1.PlanetaryPositions, "GraphicPositions", "4"),
                GetRow(p1.Careerhead, "youand", "5", null, null, null)
            };

            var predictions = new List<HoroscopeModel>();
            // Steps two entries per row. Five entries give rows (0,1), (2,3) and (4 with none), so
            // the last row has one wide tile.
            for (int i = 0; i < Globals.predictionlist.Count; i += 2)
            {
                var first = Globals.predictionlist[i];
                var second = i + 1 < Globals.predictionlist.Count ? Globals.predictionlist[i + 1] : null;
                // A missing second entry passes a null id, which GetRow reads as no second tile.
                // An entry whose own Id is null is hidden the same way.
                predictions.Add(GetRow(first.Head, "career", first.Id, second?.Head, "career", second?.Id));
            }

            var groups = new ObservableCollection<HoroscopeGroupModel>
            {
                new HoroscopeGroupModel(p1.ChartsAndCalculations, charts)
            };
            // With no report entries there is no predictions heading either.
            if (predictions.Count > 0)
            {
                groups.Add(new HoroscopeGroupModel(p1.Predictions, predictions));
            }
            HoroscopeGroupModel = groups;
        }

        /// <summary>
        /// A row without a second page spans its one tile over both columns.
        /// </summary>
        private HoroscopeModel GetRow(string firstTitle, string firstSource, string firstId, string secondTitle, string secondSource, string secondId)
        {
            // Only the id decides the second tile; its title and source do not matter.
            bool hasSecond = secondId != null;
            return new HoroscopeModel
            {
                FirstTitle = firstTitle,
                FirstSource = firstSource,
                FirstFrameId = firstId,
                FirstFrameVisible = true,
                FirstColumnNo = 0,
                FirstColumnSpanNo = hasSecond ? 1 : 2,
                SecondTitle = secondTitle,
                SecondSource = secondSource,
                SecondFrameId = secondId,
                SecondFrameVisible = hasSecond,
                SecondColumnNo = 1,
                SecondColumnSpanNo = 1
            };
        }

        #endregion Methods

        #region Getters And Setters

        public string NavHeading
        {
            get => _navHeading;
            set
            {
                _navHeading = value;
                OnPropertyChanged(nameof(NavHeading));
            }
        }

        public string NavSubheading
        {
            get => _navSubheading;
            set
            {
                _navSubheading = value;
                OnPropertyChanged(nameof(NavSubheading));
            }
        }

        public string UserName
        {
            get => _userName;
            set
            {
                _userName = value;
                OnPropertyChanged(nameof(UserName));
            }
        }

        public ObservableCollection<HoroscopeGroupModel> HoroscopeGroupModel
        {
            get => _horoscopeGroupModel;
            set
            {
                _horoscopeGroupModel = value;
                OnPropertyChanged(nameof(HoroscopeGroupModel));
            }
        }

        /// <summary>
        /// The parameter is the tapped tile's page id; Predictions opens at that page.
        /// </summary>
        public ICommand SelectHoroscopeCommand
        {
            get
            {
                return new Command<string>(async (id) =>
                {
                    // Convert.ToInt32 turns a null id into 0 and throws FormatException for text
                    // that is not a number.
                    await _navigation.PushAsync(new Predictions(Convert.ToInt32(id)));
                });
            }
        }

        #endregion
    }
}
