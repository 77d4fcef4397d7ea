/*
 * Turns the profile held in Globals.CurrentUserInfo into the titled rows of the birth details
 * screen, each title taken from the current interface language. The constructor sets the heading
 * and then builds the rows once. A later change to the profile or the language shows only after
 * BindBirthData runs again, which replaces the whole collection and notifies the view.
 */
using EvbeRa.Classes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace EvbeRa.ViewModel
{
    /// <summary>
    /// The birth details of Globals.CurrentUserInfo, one titled row each.
    /// </summary>
    public class BirthDetailsViewModel : BaseViewModel
    {
        #region Properties

        private ObservableCollection<KeyValuePair<string, string>> _birthData;
        private string _heading = string.Empty;

        #endregion Properties

        #region Constructors

        public BirthDetailsViewModel()
        {
            Heading = Globals.InterfaceLangModel.Horoscope.P1.BirthDetails;
            BindBirthData();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Titled as the profile form titles them. Date and time are read as the chart reads them.
        /// </summary>
        public void BindBirthData()
        {
            var p1 = Globals.InterfaceLangModel.Horoscope.P1;
            var userData = Globals.CurrentUserInfo;
            // Rows appear in this order: name, gender, date, time, place, latitude, longitude,
            // time zone. Convert.ToDateTime parses with the current culture, and text it cannot
            // parse throws a FormatException.
            BirthData = new ObservableCollection<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(p1.Name, userData.Name),
                new KeyValuePair<string, string>(p1.Gender, userData.Gender ? p1.Male : p1.Female),
                new KeyValuePair<string, string>(p1.DateOfBirth, Convert.ToDateTime(userData.Dob).ToString("dd-MM-yyyy")),
                new KeyValuePair<string, string>(p1.TimeOfBirth, Convert.ToDateTime(userData.BirthTime).ToString("HH:mm:ss")),
                new KeyValuePair<string, string>(p1.BirthPlace, $"{userData.City}, {userData.Country}"),
                new KeyValuePair<string, string>(p1.Latitude, GetCoordinateText(userData.Latitude, userData.LatDir)),
                new KeyValuePair<string, string>(p1.Longitude, GetCoordinateText(userData.Longitude, userData.LongDir)),
                new KeyValuePair<string, string>(p1.TimeZone, userData.Timezone)
            };
        }

        /// <summary>
        /// A coordinate is stored as degrees.minutes, so "28.36" with "N" shows as 28°36' N.
        /// </summary>
        private string GetCoordinateText(string coordinate, string direction)
        {
            // Split cuts at every dot: "28.36" gives "28" and "36", and "28.36.5" still shows
            // 28°36' because later parts are ignored. With no dot there is only one part, so
            // reading parts[1] throws an IndexOutOfRangeException.
            var parts = coordinate.Split('.');
            return $"{parts[0]}°{parts[1]}' {direction}";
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

        public ObservableCollection<KeyValuePair<string, string>> BirthData
        {
            get => _birthData;
            set
            {
                // Assigning a new collection raises the change, which is how BindBirthData
                // refreshes the list on screen.
                _birthData = value;
                OnPropertyChanged(nameof(BirthData));
            }
        }

        #endregion
    }
}
