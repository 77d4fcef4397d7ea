/*
 * Drives the home list of birth profiles. Profiles are read through the ISQLite service and
 * numbered, then exposed as UserDetails, and the search replaces that collection with filtered
 * copies of the same loaded objects. Header texts come from Globals.InterfaceLangModel at
 * construction, and Globals.LoginModel decides whether the login row or the sync row shows. The
 * commands push the login, profile form, horoscope and delete pages, either through the
 * constructor's INavigation or through the popup service. Sync pulls birth details through
 * Globals, starts sending the local profiles back, and reloads the list on success; the delete
 * message from DeleteUserPopUp also reloads it.
 */
using EvbeRa.Classes;
using EvbeRa.Interfaces;
using EvbeRa.Models.UserDataModel;
using EvbeRa.Pages;
using EvbeRa.Views.Forms;
using EvbeRa.Views.PopUps;
using EvbeRa.Views.Screen;
using Rg.Plugins.Popup.Services;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace EvbeRa.ViewModel
{
    /// <summary>
    /// Home: the saved birth profiles numbered from 1, a search on their names, the login row or,
    /// once signed in, the sync row, and the view, edit, delete and add actions.
    /// </summary>
    public class HomeViewModel : BaseViewModel
    {
        #region Properties

        /// <summary>
        /// All non-popup pushes go through this navigation. It is not checked here, so a null value
        /// only fails once a command uses it.
        /// </summary>
        private readonly INavigation _navigation;
        /// <summary>
        /// Every saved profile as last loaded; the search filters this list.
        /// </summary>
        private List<UserData> _userEntries = new List<UserData>();
        /// <summary>
        /// Bound to the list view. Each load or search swaps in a whole new collection rather than
        /// editing items, so the property setter raises the change notice.
        /// </summary>
        private ObservableCollection<UserData> _userDetails;
        private string _navHead = string.Empty;
        private string _subHead = string.Empty;
        private string _textSearchBox = string.Empty;
        private bool _loginGridVisible;
        private string _loginHead = string.Empty;
        private string _loginSubHead = string.Empty;
        private bool _syncGridVisible;
        private string _syncHead = string.Empty;
        private string _nameHeading = string.Empty;
        private string _dateHeading = string.Empty;
        private string _actionHeading = string.Empty;

        #endregion Properties

        #region Constructors

        public HomeViewModel(INavigation navigation)
        {
            _navigation = navigation;

            // The texts and the login/sync choice are set only here. A sign-in made while this
            // view model lives does not switch the row to sync, because nothing else calls
            // LoadInterface.
            LoadInterface();
            LoadPage();

            // A profile deleted from its popup leaves the list without a new appearance of the page.
            MessagingCenter.Subscribe<DeleteUserPopUp, int>(this, DeleteUserPopUp.UserDeletedMessage, (sender, id) => LoadPage());
        }

        #endregion Constructors

        #region Methods

        private void LoadInterface()
        {
            var p1 = Globals.InterfaceLangModel.Horoscope.P1;
            NavHead = p1.AppName;
            SubHead = p1.ChoosePerson;
            TextSearchBox = p1.SearchUser + "...";
            NameHeading = p1.Name;
            DateHeading = p1.Date;
            ActionHeading = p1.Action;
            // A null LoginModel counts as signed out. Both branches set LoginSubHead, so the sync
            // row reuses it for its detail text, while LoginHead stays empty when signed in.
            if (Globals.LoginModel != null && Globals.LoginModel.Active == true)
            {
                LoginGridVisible = false;
                SyncGridVisible = true;
                SyncHead = p1.Sync;
                LoginSubHead = p1.SyncDetails;
            }
            else
            {
                LoginGridVisible = true;
                LoginHead = p1.Login;
                LoginSubHead = p1.PleaseLogin;
                SyncGridVisible = false;
            }
        }

        /// <summary>
        /// Reloads every profile and numbers them from 1 in list order. A filtered list keeps these
        /// numbers, so the third profile still shows 3 when it is the only match.
        /// </summary>
        public void LoadPage()
        {
            // Each call reads every profile afresh. Num is set only on these loaded objects and is
            // not written back to storage here.
            _userEntries = DependencyService.Get<ISQLite>().GetUser();
            // Numbering follows the order GetUser returns: three profiles get 1, 2 and 3, and an
            // empty result gives an empty collection.
            int i = 1;
            foreach (var data in _userEntries)
            {
                data.Num = i;
                i++;
            }
            UserDetails = new ObservableCollection<UserData>(_userEntries);
        }

        /// <summary>
        /// A case-insensitive prefix match on Name; blank text shows every profile again.
        /// </summary>
        private void Search(string text)
        {
            // Whitespace-only text counts as blank.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Both sides are lowered with the current culture. The text "ab" matches names
                // "Abc" and "aBx" but not "xab", because the match is a prefix match, not a
                // contains.
                var result = _userEntries.Where(s => s.Name.ToLower().StartsWith(text.ToLower())).ToList();
                UserDetails = new ObservableCollection<UserData>(result);
            }
            else
            {
                UserDetails = new ObservableCollection<UserData>(_userEntries);
            }
        }

        /// <summary>
        /// The sync reports success before the local profiles have all been sent, since
        /// AddBirthSync is not awaited; the list reloads only when the sync succeeds.
        /// </summary>
        public async Task Sync()
        {
            // AddBirthSync starts whether this returned true or false; only the reload depends on
            // the result.
            bool result = await Globals.SyncBirthDetails();
            AddBirthSync();
            if (result)
            {
                LoadPage();
            }
        }

        /// <summary>
        /// Reads all local profiles again and sends them one at a time, in list order, through
        /// Globals.AddBirthRecord. Each send is awaited before the next, and Task.Run keeps the
        /// read and the sends off the calling thread.
        /// </summary>
        public async Task AddBirthSync()
        {
            await Task.Run(async () =>
            {
                List<UserData> users = DependencyService.Get<ISQLite>().GetUser();
                foreach (var model in users)
                {
                    await Globals.AddBirthRecord(model);
                }
            });
        }

        /// <summary>
        /// The profile is read again from storage by its Id, so the horoscope and the form get the
        /// stored values.
        /// </summary>
        private UserData GetStoredUser(UserData userData)
        {
            // Loads every profile to find one. It returns null when no stored profile has that Id,
            // for example after a delete.
            return DependencyService.Get<ISQLite>().GetUser().FirstOrDefault(u => u.Id == userData.Id);
        }

        #endregion Methods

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

        public string TextSearchBox
        {
            get => _textSearchBox;
            set
            {
                _textSearchBox = value;
                OnPropertyChanged(nameof(TextSearchBox));
            }
        }

        public bool LoginGridVisible
        {
            get => _loginGridVisible;
            set
            {
                _loginGridVisible = value;
                OnPropertyChanged(nameof(LoginGridVisible));
            }
        }

        public string LoginHead
        {
            get => _loginHead;
            set
            {
                _loginHead = value;
                OnPropertyChanged(nameof(LoginHead));
            }
        }

        public string LoginSubHead
        {
            get => _loginSubHead;
            set
            {
                _loginSubHead = value;
                OnPropertyChanged(nameof(LoginSubHead));
            }
        }

        public bool SyncGridVisible
        {
            get => _syncGridVisible;
            set
            {
                _syncGridVisible = value;
                OnPropertyChanged(nameof(SyncGridVisible));
            }
        }

        public string SyncHead
        {
            get => _syncHead;
            set
            {
                _syncHead = value;
                OnPropertyChanged(nameof(SyncHead));
            }
        }

        public string NameHeading
        {
            get => _nameHeading;
            set
            {
                _nameHeading = value;
                OnPropertyChanged(nameof(NameHeading));
            }
        }

        public string DateHeading
        {
            get => _dateHeading;
            set
            {
                _dateHeading = value;
                OnPropertyChanged(nameof(DateHeading));
            }
        }

        public string ActionHeading
        {
            get => _actionHeading;
            set
            {
                _actionHeading = value;
                OnPropertyChanged(nameof(ActionHeading));
            }
        }

        public ObservableCollection<UserData> UserDetails
        {
            get => _userDetails;
            set
            {
                _userDetails = value;
                OnPropertyChanged(nameof(UserDetails));
            }
        }

        /// <summary>
        /// The parameter is the search text: the bar's text on each change and on search.
        /// </summary>
        public ICommand SearchCommand
        {
            // Each read of this property builds a new Command; the same holds for every command
            // below.
            get
            {
                return new Command<string>((text) =>
                {
                    Search(text);
                });
            }
        }

        public ICommand OpenLoginPageCommand
        {
            get
            {
                return new Command(async () =>
                {
                    // Login is pushed modally. Closing it does not rerun LoadInterface.
                    await _navigation.PushModalAsync(new Login());
                });
            }
        }

        public ICommand SyncUserCommand
        {
            get
            {
                return new Command(async () =>
                {
                    await Sync();
                });
            }
        }

        /// <summary>
        /// The parameter is the tapped row's profile; the horoscope opens for it.
        /// </summary>
        public ICommand ViewUserHoroscopeCommand
        {
            get
            {
                return new Command<UserData>(async (userData) =>
                {
                    // UserHoroscopeViewModel reads this global in its constructor, so it must be
                    // set before the page is created. It becomes null when the profile is no
                    // longer stored.
                    Globals.CurrentUserInfo = GetStoredUser(userData);
                    // The false argument turns off the push animation, here and in the other page
                    // pushes.
                    await _navigation.PushAsync(new UserHoroscope(), false);
                });
            }
        }

        public ICommand EditUserHoroscopeCommand
        {
            get
            {
                return new Command<UserData>(async (userData) =>
                {
                    var storedUser = GetStoredUser(userData);
                    // A profile missing from storage gets an alert instead of the form.
                    if (storedUser != null)
                    {
                        await _navigation.PushAsync(new UserDetailsPage(storedUser), false);
                    }
                    else
                    {
                        await PopupNavigation.Instance.PushAsync(new AlertPopUp("No data exists", "There is no data related to this profile"));
                    }
                });
            }
        }

        public ICommand DeleteUserHoroscopeCommand
        {
            get
            {
                return new Command<UserData>(async (userData) =>
                {
                    // Only the Id goes to the popup. The list reloads through the constructor's
                    // UserDeletedMessage subscription, not here.
                    await PopupNavigation.Instance.PushAsync(new DeleteUserPopUp(userData.Id));
                });
            }
        }

        public ICommand AddUserCommand
        {
            get
            {
                return new Command(async () =>
                {
                    // Unlike the edit command, no profile is passed. Nothing here reloads the list
                    // when the form closes; LoadPage is public for that.
                    await _navigation.PushAsync(new UserDetailsPage(), false);
                });
            }
        }

        #endregion
    }
}
