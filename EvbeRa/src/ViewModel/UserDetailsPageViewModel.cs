using EvbeRa.Classes;
using EvbeRa.Models.UserDataModel;
using EvbeRa.Views;
using Xamarin.Forms;

namespace EvbeRa.ViewModel
{
    /// <summary>
    /// The page of one birth profile: shows the profile form, swaps it for the city search when
    /// the birth place is to be chosen, and back to the form once a city is chosen.
    /// </summary>
    public class UserDetailsPageViewModel : BaseViewModel
    {
        #region Properties

        private readonly UserData _userData;
        private readonly UserDetailsForm _userDetailsForm;
        private string _navHead = string.Empty;
        private string _subHead = string.Empty;
        private ContentView _view;

        #endregion

        #region Constructors

        /// <summary>
        /// A new profile.
        /// </summary>
        public UserDetailsPageViewModel() : this(new UserData())
        {
        }

        /// <summary>
        /// The profile to edit, or a new one when its Id is 0.
        /// </summary>
        public UserDetailsPageViewModel(UserData userData)
        {
            NavHead = Globals.InterfaceLangModel.Horoscope.P1.AppName;
            SubHead = Globals.InterfaceLangModel.Horoscope.P1.BirthDetails;

            _userData = userData;
            _userDetailsForm = new UserDetailsForm(userData);
            View = new ContentView { Content = _userDetailsForm };

            // Several pages may be alive at once; each acts only on messages about its own
            // profile.
            MessagingCenter.Subscribe<UserDetailsFormViewModel, UserData>(this, UserDetailsFormViewModel.SelectCityMessage, (sender, data) =>
            {
                if (data == _userData)
                {
                    View.Content = new SelectCityPage(data);
                }
            });
            MessagingCenter.Subscribe<SelectCityPageViewModel, UserData>(this, SelectCityPageViewModel.CitySelectedMessage, (sender, data) =>
            {
                if (data == _userData)
                {
                    _userDetailsForm.ViewModel.LoadBirthPlace();
                    View.Content = _userDetailsForm;
                }
            });
        }

        #endregion

        #region Getters And Setters

        public string NavHead
        {
            get => _navHead;
            set
            {
                _navHead = value;
                OnPropertyChanged(nameof(NavHead));
            }
        }

        public string SubHead
        {
            get => _subHead;
            set
            {
                _subHead = value;
                OnPropertyChanged(nameof(SubHead));
            }
        }

        public ContentView View
        {
            get => _view;
            set
            {
                _view = value;
                OnPropertyChanged(nameof(View));
            }
        }

        #endregion
    }
}
