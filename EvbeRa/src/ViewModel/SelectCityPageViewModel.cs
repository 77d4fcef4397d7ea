using EvbeRa.Classes;
using EvbeRa.Interfaces;
using EvbeRa.Models.GetCityModel;
using EvbeRa.Models.UserDataModel;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace EvbeRa.ViewModel
{
    /// <summary>
    /// The city search of the profile form: lists the cities whose name contains the typed text,
    /// and the chosen city becomes the profile's birth place.
    /// </summary>
    public class SelectCityPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Sent with the profile once its birth place is filled in.
        /// </summary>
        public const string CitySelectedMessage = "CitySelected";

        #region Properties

        private readonly UserData _userData;
        private string _textSearchBox = string.Empty;
        private string _lblCityHeading = string.Empty;
        private bool _stackMainVisible;
        private ObservableCollection<GetCity> _searchCity = new ObservableCollection<GetCity>();

        #endregion

        #region Constructors

        public SelectCityPageViewModel(UserData userData)
        {
            _userData = userData;
            TextSearchBox = Globals.InterfaceLangModel.Horoscope.P1.SearchCity + "...";
            LblCityHeading = Globals.InterfaceLangModel.Horoscope.P1.SelectCity;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The list shows only while the text finds a city.
        /// </summary>
        private void Search(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                SearchCity = new ObservableCollection<GetCity>();
                StackMainVisible = false;
                return;
            }

            var sqlite = DependencyService.Get<ISQLite>();
            var cities = sqlite.FindDirection(text.Trim()).Select(city => new GetCity
            {
                Id = city.id,
                Name = city.name,
                CountryId = sqlite.GetCountryName(city.CountryID)
            });
            SearchCity = new ObservableCollection<GetCity>(cities);
            StackMainVisible = SearchCity.Count > 0;
        }

        /// <summary>
        /// Latitude and longitude stay the stored degrees.minutes text (such as "28.36"); the time
        /// zone is written with the running culture, so double.Parse reads it back.
        /// </summary>
        private void SelectCity(GetCity city)
        {
            var sqlite = DependencyService.Get<ISQLite>();
            var direction = sqlite.GetDirectionById(city.Id);

            _userData.City = direction.name;
            _userData.Country = sqlite.GetCountryName(direction.CountryID);
            _userData.Latitude = direction.latitude;
            _userData.LatDir = direction.latDir;
            _userData.Longitude = direction.longitude;
            _userData.LongDir = direction.longDir;
            _userData.Timezone = double.Parse(direction.gmtdiff, CultureInfo.InvariantCulture).ToString(CultureInfo.CurrentCulture);

            MessagingCenter.Send(this, CitySelectedMessage, _userData);
        }

        #endregion

        #region Getters And Setters

        public string TextSearchBox
        {
            get => _textSearchBox;
            set
            {
                _textSearchBox = value;
                OnPropertyChanged(nameof(TextSearchBox));
            }
        }

        public string LblCityHeading
        {
            get => _lblCityHeading;
            set
            {
                _lblCityHeading = value;
                OnPropertyChanged(nameof(LblCityHeading));
            }
        }

        public bool StackMainVisible
        {
            get => _stackMainVisible;
            set
            {
                _stackMainVisible = value;
                OnPropertyChanged(nameof(StackMainVisible));
            }
        }

        public ObservableCollection<GetCity> SearchCity
        {
            get => _searchCity;
            set
            {
                _searchCity = value;
                OnPropertyChanged(nameof(SearchCity));
            }
        }

        /// <summary>
        /// The parameter is the search text: the bar's text on each change and on search.
        /// </summary>
        public ICommand SearchCommand
        {
            get
            {
                return new Command<string>((text) =>
                {
                    Search(text);
                });
            }
        }

        /// <summary>
        /// The parameter is the tapped row.
        /// </summary>
        public ICommand SelectCityCommand
        {
            get
            {
                return new Command<GetCity>((city) =>
                {
                    SelectCity(city);
                });
            }
        }

        #endregion
    }
}
