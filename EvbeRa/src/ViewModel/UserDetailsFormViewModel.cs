/*
 * Backs the profile form. Labels come from Globals.InterfaceLangModel, and the entered values stay
 * in this view model until Save copies them into the UserData passed in. A profile with Id 0
 * starts with an empty name, male, today's date and the current hour and minute; an existing one
 * is read from its stored strings. Choosing a place is handed off: SelectCityCommand sends
 * SelectCityMessage with this same UserData, the city search writes City, Country and coordinates
 * into it, and LoadBirthPlace must then run to refresh the shown text. Save checks name and place,
 * inserts or updates through ISQLite, and pops the page.
 */
using EvbeRa.Classes;
using EvbeRa.Interfaces;
using EvbeRa.Models.UserDataModel;
using System;
using System.Globalization;
using System.Windows.Input;
using Xamarin.Forms;

namespace EvbeRa.ViewModel
{
    /// <summary>
    /// The profile form: name, gender, date and time of birth and the birth place found by city
    /// search. Save stores a new profile or the edited one and goes back.
    /// </summary>
    public class UserDetailsFormViewModel : BaseViewModel
    {
        /// <summary>
        /// Sent with the profile when its birth place is to be chosen.
        /// </summary>
        public const string SelectCityMessage = "SelectCity";

        #region Properties

        /// <summary>
        /// The same object the page view model and the city search hold; messages are matched by
        /// reference to it. The city search writes the place fields straight into it, and Save
        /// writes the rest.
        /// </summary>
        private readonly UserData _userData;
        private readonly INavigation _navigation;
        private string _nameHeading = string.Empty;
        private string _genderHeading = string.Empty;
        private string _maleText = string.Empty;
        private string _femaleText = string.Empty;
        private string _dobHeading = string.Empty;
        private string _birthTimeHeading = string.Empty;
        private string _birthPlaceHeading = string.Empty;
        private string _saveBtnText = string.Empty;
        private string _nameRequired = string.Empty;
        private string _birthPlaceRequired = string.Empty;
        /// <summary>
        /// Name, gender, date and time live here until Save. Leaving without saving therefore
        /// leaves those fields of the profile unchanged, though a chosen city is already in it.
        /// </summary>
        private string _name = string.Empty;
        private bool _isMale = true;
        private DateTime _dob = DateTime.Today;
        /// <summary>
        /// Seconds are dropped: at 14:37:52 this starts as 14:37:00.
        /// </summary>
        private TimeSpan _birthTime = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, 0);
        private string _birthPlace = string.Empty;
        private bool _nameErrorVisible;
        private bool _birthPlaceErrorVisible;

        #endregion

        #region Constructors

        /// <summary>
        /// userData is the profile to edit, or a new one when its Id is 0.
        /// </summary>
        public UserDetailsFormViewModel(UserData userData, INavigation navigation)
        {
            _userData = userData;
            _navigation = navigation;

            var p1 = Globals.InterfaceLangModel.Horoscope.P1;
            NameHeading = p1.Name;
            GenderHeading = p1.Gender;
            MaleText = p1.Male;
            FemaleText = p1.Female;
            DobHeading = p1.DateOfBirth;
            BirthTimeHeading = p1.TimeOfBirth;
            BirthPlaceHeading = p1.BirthPlace;
            SaveBtnText = p1.Submit;
            NameRequired = p1.NameRequired;
            BirthPlaceRequired = p1.BirthPlaceRequired;

            // Id 0 means a new profile, so the field defaults above stay.
            if (userData.Id != 0)
            {
                _name = userData.Name;
                _isMale = userData.Gender;
                // Convert.ToDateTime parses with the current culture. A stored "1990-05-14" gives
                // that date, .Date drops any time part, and a null string gives DateTime.MinValue.
                _dob = Convert.ToDateTime(userData.Dob).Date;
                // A stored "14:05:00" parses as today at that clock time, and TimeOfDay keeps
                // 14:05:00.
                _birthTime = Convert.ToDateTime(userData.BirthTime).TimeOfDay;
            }
            // Runs for new profiles too, so the form shows the select-city prompt until a place is
            // chosen.
            LoadBirthPlace();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the chosen city and its country, or asks for one while none is chosen.
        /// </summary>
        public void LoadBirthPlace()
        {
            // An empty City shows the prompt. The error flag is left as it was, so a missing-place
            // message shown by Save stays visible.
            if (string.IsNullOrEmpty(_userData.City))
            {
                BirthPlace = Globals.InterfaceLangModel.Horoscope.P1.SelectCity;
            }
            else
            {
                // City "Pune" with Country "India" shows "Pune, India"; an empty Country shows
                // "Pune" alone.
                BirthPlace = string.IsNullOrEmpty(_userData.Country) ? _userData.City : _userData.City + ", " + _userData.Country;
                BirthPlaceErrorVisible = false;
            }
        }

        /// <summary>
        /// A profile with no name or no birth place is not saved; the form shows why. Dob and
        /// BirthTime are written with the running culture, so Convert.ToDateTime reads them back.
        /// </summary>
        private async void Save()
        {
            // Both checks run before returning, so both messages can show together. The name must
            // have a non-space character; City only has to be non-empty.
            NameErrorVisible = string.IsNullOrWhiteSpace(Name);
            BirthPlaceErrorVisible = string.IsNullOrEmpty(_userData.City);
            if (NameErrorVisible || BirthPlaceErrorVisible)
            {
                return;
            }

            _userData.Name = Name.Trim();
            _userData.Gender = IsMale;
            // 14 May 1990 becomes "1990-05-14"; the dashes are literal in this format.
            _userData.Dob = Dob.ToString("yyyy-MM-dd", CultureInfo.CurrentCulture);
            // DateTime.Today.Add only turns the TimeSpan into a clock time to format: 14:05 gives
            // "14:05:00", with ":" as the culture's time separator.
            _userData.BirthTime = DateTime.Today.Add(BirthTime).ToString("HH:mm:ss", CultureInfo.CurrentCulture);

            // Active is set only on insert; an update keeps whatever Active the object already
            // has.
            if (_userData.Id == 0)
            {
                _userData.Active = true;
                DependencyService.Get<ISQLite>().InsertUser(_userData);
            }
            else
            {
                DependencyService.Get<ISQLite>().UpdateUser(_userData);
            }

            // Reached only after a store. A failed check keeps the form open.
            await _navigation.PopAsync(false);
        }

        #endregion

        #region Getters And Setters

        public string NameHeading
        {
            get => _nameHeading;
            set
            {
                _nameHeading = value;
                OnPropertyChanged(nameof(NameHeading));
            }
        }

        public string GenderHeading
        {
            get => _genderHeading;
            set
            {
                _genderHeading = value;
                OnPropertyChanged(nameof(GenderHeading));
            }
        }

        public string MaleText
        {
            get => _maleText;
            set
            {
                _maleText = value;
                OnPropertyChanged(nameof(MaleText));
            }
        }

        public string FemaleText
        {
            get => _femaleText;
            set
            {
                _femaleText = value;
                OnPropertyChanged(nameof(FemaleText));
            }
        }

        public string DobHeading
        {
            get => _dobHeading;
            set
            {
                _dobHeading = value;
                OnPropertyChanged(nameof(DobHeading));
            }
        }

        public string BirthTimeHeading
        {
            get => _birthTimeHeading;
            set
            {
                _birthTimeHeading = value;
                OnPropertyChanged(nameof(BirthTimeHeading));
            }
        }

        public string BirthPlaceHeading
        {
            get => _birthPlaceHeading;
            set
            {
                _birthPlaceHeading = value;
                OnPropertyChanged(nameof(BirthPlaceHeading));
            }
        }

        public string SaveBtnText
        {
            get => _saveBtnText;
            set
            {
                _saveBtnText = value;
                OnPropertyChanged(nameof(SaveBtnText));
            }
        }

        public string NameRequired
        {
            get => _nameRequired;
            set
            {
                _nameRequired = value;
                OnPropertyChanged(nameof(NameRequired));
            }
        }

        public string BirthPlaceRequired
        {
            get => _birthPlaceRequired;
            set
            {
                _birthPlaceRequired = value;
                OnPropertyChanged(nameof(BirthPlaceRequired));
            }
        }

        /// <summary>
        /// Typing a name hides the message that one is needed.
        /// </summary>
        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                OnPropertyChanged(nameof(Name));
                // Typing only hides the message. It is shown again only by Save.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    NameErrorVisible = false;
                }
            }
        }

        public bool IsMale
        {
            get => _isMale;
            set
            {
                _isMale = value;
                OnPropertyChanged(nameof(IsMale));
                // IsFemale is derived from _isMale, so both notices are raised to update both
                // radio buttons.
                OnPropertyChanged(nameof(IsFemale));
            }
        }

        public bool IsFemale
        {
            get => !_isMale;
            // Setting IsFemale to false makes IsMale true, and setting it to true makes IsMale
            // false.
            set => IsMale = !value;
        }

        public DateTime Dob
        {
            get => _dob;
            set
            {
                _dob = value;
                OnPropertyChanged(nameof(Dob));
            }
        }

        public TimeSpan BirthTime
        {
            get => _birthTime;
            set
            {
                _birthTime = value;
                OnPropertyChanged(nameof(BirthTime));
            }
        }

        public string BirthPlace
        {
            get => _birthPlace;
            set
            {
                _birthPlace = value;
                OnPropertyChanged(nameof(BirthPlace));
            }
        }

        public bool NameErrorVisible
        {
            get => _nameErrorVisible;
            set
            {
                _nameErrorVisible = value;
                OnPropertyChanged(nameof(NameErrorVisible));
            }
        }

        public bool BirthPlaceErrorVisible
        {
            get => _birthPlaceErrorVisible;
            set
            {
                _birthPlaceErrorVisible = value;
                OnPropertyChanged(nameof(BirthPlaceErrorVisible));
            }
        }

        /// <summary>
        /// The parameter is "Male" or "Female", from the radio button tapped.
        /// </summary>
        public ICommand SelectGenderCommand
        {
            get
            {
                return new Command<string>((gender) =>
                {
                    // Any other string, null included, selects female.
                    IsMale = gender == "Male";
                });
            }
        }

        public ICommand SelectCityCommand
        {
            get
            {
                return new Command(() =>
                {
                    // The form does not navigate itself. UserDetailsPageViewModel swaps in the
                    // city search when the sent object is its own profile.
                    MessagingCenter.Send(this, SelectCityMessage, _userData);
                });
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                return new Command(() =>
                {
                    // Save is async void, so the command returns before storing and popping
                    // finish.
                    Save();
                });
            }
        }

        #endregion
    }
}
