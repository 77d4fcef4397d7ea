/*
 * Drives a paged horoscope walkthrough: a page number chooses which screen is shown, along with
 * the sub-heading and the state of the Back and Next buttons. The constructor shows the first
 * page. After that, BackCommand and NextCommand pass a page id string through NavigateView and
 * Navigate back into SelectView. SelectView sets every bindable property for that page, and each
 * setter raises a change notification. Pages 1 to 5 are fixed screens, and every page above 5
 * shows one entry of the shared Globals.predictionlist.
 */
namespace EvbeRa.ViewModel
{
    using System;

    using Xamarin.Essentials;
    using Xamarin.Forms;

    using EvbeRa.Classes;
    using EvbeRa.Pages;
    using EvbeRa.Views;
    using EvbeRa.Views.Screen;

    using static EvbeRa.Classes.Language;
    using static EvbeRa.Classes.Language.AstroTopic;

    public class PredictionsViewModel : BaseViewModel
    {
        #region Local Variables
        private string _userName = string.Empty;
        private string _navHead = string.Empty;

        private string _subHead = string.Empty;

        /// <summary>
        /// Button visibility flags that SelectView, BindUI and BindUINext set for each page.
        /// </summary>
        private bool _backBtnVisible;

        private bool _nextBtnVisible;

        /// <summary>
        /// Page numbers held as strings, so each button knows which page it leads to.
        /// </summary>
        private string _backBtnId = string.Empty;
        private string _nextBtnId = string.Empty;

        /// <summary>
        /// Starting layouts that BindUI and BindUINext change later as pages are selected.
        /// </summary>
        private LayoutOptions _backHozLayout = LayoutOptions.StartAndExpand;
        private LayoutOptions _nextHozLayout = LayoutOptions.EndAndExpand;

        /// <summary>
        /// The screen currently shown; SelectView either changes its Content or replaces it
        /// outright.
        /// </summary>
        private ContentView _view;

        #endregion

        #region Constructor
        /// <summary>
        /// View must be created before SelectView runs, because pages 1 and 2 write to View.Content
        /// and would fail on a null View.
        /// </summary>
        public PredictionsViewModel(int pageNum)
        {
            // Section Head
            NavHead = Globals.InterfaceLangModel.Horoscope.P1.AppName;

            // Set once here and not changed by later navigation, because every page change reuses
            // this same instance.
            UserName = Globals.CurrentUserInfo.Name;

            // load View
            View = new ContentView();

            // set Default View
            SelectView(pageNum);
        }

        /// <summary>
        /// Sets the heading, the screen and the button state for one page. For page 1 and page 2
        /// the button values are set here; for later pages they come from BindUI or BindUINext.
        /// </summary>
        private void SelectView(int pageNum)
        {
            switch (pageNum)
            {
                // First page: there is nothing to go back to, so Back is hidden and the lone Next
                // button is centred.
                case 1:
                    SubHead = Globals.InterfaceLangModel.Horoscope.P1.BirthDetails;
                    View.Content = new BirthDetails();
                    BackBtnVisible = false;
                    NextBtnVisible = true;
                    NextHozLayout = LayoutOptions.CenterAndExpand;
                    NextBtnId = (pageNum + 1).ToString();
                    break;
                // BindUI runs after the values above and overrides them: Back becomes "1", Next
                // stays "3", and Next moves back to the end.
                case 2:
                    SubHead = Globals.InterfaceLangModel.Horoscope.P1.AstrologyBasics;
                    View.Content = new AvkahadaChakra();
                    BackBtnVisible = true;
                    NextBtnVisible = true;
                    NextHozLayout = LayoutOptions.CenterAndExpand;
                    NextBtnId = (pageNum + 1).ToString();
                    BindUI(pageNum);
                    break;
                case 3:
                    SubHead = GetGen("Kundlis", "Lagna");
                    // Pages 3 to 5 replace the whole View instead of its Content, so bindings on
                    // View are told about the new screen.
                    View = new Kundli.UI.Views.LagnaKundali();
                    BindUI(pageNum);
                    break;
                case 4:
                    SubHead = GetValue(General, "Kundlis", "PPosAtBTime");
                    View = new PlanetaryPositions();
                    BindUI(pageNum);
                    break;
                case 5:
                    SubHead = Globals.InterfaceLangModel.Horoscope.P1.Careerhead;
                    View = new YourCareerandposibility();
                    BindUI(pageNum);
                    break;
                // Pages above 5 map onto predictionlist by subtracting 6, so page 6 shows entry 0
                // and page 8 shows entry 2. Numbers below 1 match no case and leave the current
                // page unchanged.
                default:
                    if (pageNum > 5)
                    {
                        SubHead = Globals.predictionlist[pageNum - 6].Head;
                        View = new Predictioncontent(pageNum - 6);
                        // Uses the entry's own Id, not pageNum, to find the last entry. For
                        // example, with 4 entries, page 9 reads index 3; if its Id is "9", then 9
                        // - 6 = 3 = Count - 1, so Next is hidden. Convert.ToInt32 throws
                        // FormatException on an Id that is not numeric.
                        if (Globals.predictionlist.Count - 1 == Convert.ToInt32(Globals.predictionlist[pageNum - 6].Id) - 6)
                        {
                            BindUINext(pageNum);
                        }
                        else
                        {
                            BindUI(pageNum);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Middle-page button state: both buttons are shown, pushed to opposite edges, and point at
        /// the neighbouring pages. For example, page 4 gives Back "3" and Next "5".
        /// </summary>
        private void BindUI(int pageNum)
        {
            BackBtnVisible = true;
            NextBtnVisible = true;
            BackHozLayout = LayoutOptions.StartAndExpand;
            NextHozLayout = LayoutOptions.EndAndExpand;
            BackBtnId = (pageNum - 1).ToString();
            NextBtnId = (pageNum + 1).ToString();
        }

        /// <summary>
        /// Final-page button state: only Back remains, so it is centred. NextBtnId keeps its
        /// earlier value, but the button is hidden.
        /// </summary>
        private void BindUINext(int pageNum)
        {
            BackBtnVisible = true;
            NextBtnVisible = false;
            BackHozLayout = LayoutOptions.CenterAndExpand;
            BackBtnId = (pageNum - 1).ToString();
        }
        /// <summary>
        /// Only the strings "1" to "50" are passed on. Any other id, including null or an empty
        /// string, matches no case and changes nothing, so page numbers above 50 cannot be reached
        /// through the buttons.
        /// </summary>
        public void NavigateView(string id)
        {
            switch (id)
            {
                case "1":
                    Navigate(id);
                    break;
                case "2":
                    Navigate(id);
                    break;
                case "3":
                    Navigate(id);
                    break;
                case "4":
                    Navigate(id);
                    break;
                case "5":
                    Navigate(id);
                    break;
                case "6":
                    Navigate(id);
                    break;
                case "7":
                    Navigate(id);
                    break;
                case "8":
                    Navigate(id);
                    break;
                case "9":
                    Navigate(id);
                    break;
                case "10":
                    Navigate(id);
                    break;
                case "11":
                    Navigate(id);
                    break;
                case "12":
                    Navigate(id);
                    break;
                case "13":
                    Navigate(id);
                    break;
                case "14":
                    Navigate(id);
                    break;
                case "15":
                    Navigate(id);
                    break;
                case "16":
                    Navigate(id);
                    break;
                case "17":
                    Navigate(id);
                    break;
                case "18":
                    Navigate(id);
                    break;
                case "19":
                    Navigate(id);
                    break;
                case "20":
                    Navigate(id);
                    break;
                case "21":
                    Navigate(id);
                    break;
                case "22":
                    Navigate(id);
                    break;
                case "23":
                    Navigate(id);
                    break;
                case "24":
                    Navigate(id);
                    break;
                case "25":
                    Navigate(id);
                    break;
                case "26":
                    Navigate(id);
                    break;
                case "27":
                    Navigate(id);
                    break;
                case "28":
                    Navigate(id);
                    break;
                case "29":
                    Navigate(id);
                    break;
                case "30":
                    Navigate(id);
                    break;
                case "31":
                    Navigate(id);
                    break;
                case "32":
                    Navigate(id);
                    break;
                case "33":
                    Navigate(id);
                    break;
                case "34":
                    Navigate(id);
                    break;
                case "35":
                    Navigate(id);
                    break;
                case "36":
                    Navigate(id);
                    break;
                case "37":
                    Navigate(id);
                    break;
                case "38":
                    Navigate(id);
                    break;
                case "39":
                    Navigate(id);
                    break;
                case "40":
                    Navigate(id);
                    break;
                case "41":
                    Navigate(id);
                    break;
                case "42":
                    Navigate(id);
                    break;
                case "43":
                    Navigate(id);
                    break;
                case "44":
                    Navigate(id);
                    break;
                case "45":
                    Navigate(id);
                    break;
                case "46":
                    Navigate(id);
                    break;
                case "47":
                    Navigate(id);
                    break;
                case "48":
                    Navigate(id);
                    break;
                case "49":
                    Navigate(id);
                    break;
                case "50":
                    Navigate(id);
                    break;
            }
        }

        /// <summary>
        /// Parses the id that NavigateView has already checked and shows that page in this same
        /// view model.
        /// </summary>
        private void Navigate(string pageNum)
        {
            SelectView(Convert.ToInt32(pageNum));
        }
        #endregion

        #region ViewModel Properties
        /// <summary>
        /// Like the other setters below, this raises the change notification on every set, even
        /// when the value is the same.
        /// </summary>
        public string UserName
        {
            set
            {
                _userName = value;
                OnPropertyChanged("UserName");
            }
            get
            {
                return _userName;
            }
        }

        public string NavHead
        {
            set
            {
                _navHead = value;
                OnPropertyChanged("NavHead");
            }
            get
            {
                return _navHead;
            }
        }
        /// <summary>
        /// Changes on every page selection; each case in SelectView sets it first.
        /// </summary>
        public string SubHead
        {
            set
            {
                _subHead = value;
                OnPropertyChanged("SubHead");
            }
            get
            {
                return _subHead;
            }
        }
        public bool BackBtnVisible
        {
            set
            {
                _backBtnVisible = value;
                OnPropertyChanged("BackBtnVisible");
            }
            get
            {
                return _backBtnVisible;
            }
        }
        public bool NextBtnVisible
        {
            set
            {
                _nextBtnVisible = value;
                OnPropertyChanged("NextBtnVisible");
            }
            get
            {
                return _nextBtnVisible;
            }
        }
        /// <summary>
        /// Set to pageNum + 1 on every page except the last prediction entry, which keeps the
        /// earlier value.
        /// </summary>
        public string NextBtnId
        {
            set
            {
                _nextBtnId = value;
                OnPropertyChanged("NextBtnId");
            }
            get
            {
                return _nextBtnId;
            }
        }
        public string BackBtnId
        {
            set
            {
                _backBtnId = value;
                OnPropertyChanged("BackBtnId");
            }
            get
            {
                return _backBtnId;
            }
        }
        /// <summary>
        /// Only BindUI and BindUINext change this, to StartAndExpand or CenterAndExpand.
        /// </summary>
        public LayoutOptions BackHozLayout
        {
            set
            {
                _backHozLayout = value;
                OnPropertyChanged("BackHozLayout");
            }
            get
            {
                return _backHozLayout;
            }
        }
        /// <summary>
        /// Set to CenterAndExpand for page 1 and by page 2 before its BindUI call; BindUI then sets
        /// it back to EndAndExpand.
        /// </summary>
        public LayoutOptions NextHozLayout
        {
            set
            {
                _nextHozLayout = value;
                OnPropertyChanged("NextHozLayout");
            }
            get
            {
                return _nextHozLayout;
            }
        }

        /// <summary>
        /// Raises the change notification only when the whole view is replaced. Changes made
        /// through View.Content on pages 1 and 2 do not pass through this setter.
        /// </summary>
        public ContentView View
        {
            set
            {
                _view = value;
                OnPropertyChanged("View");
            }
            get
            {
                return _view;
            }
        }
        
        /// <summary>
        /// A new Command is built on every read. Its string parameter is taken as the target page
        /// id, and that id goes through the same range check in NavigateView as Next does.
        /// </summary>
        public System.Windows.Input.ICommand BackCommand
        {
            get
            {
                return new Command<string>((id) =>
                {
                    Back(id);
                });
            }
        }

        /// <summary>
        /// Going back follows the same route as going forward; the direction is set only by the id
        /// the caller passes.
        /// </summary>
        public void Back(string id)
        {
            NavigateView(id);
        }

        /// <summary>
        /// Built the same way as BackCommand: a new Command on each read, with its string parameter
        /// taken as the page id.
        /// </summary>
        public System.Windows.Input.ICommand NextCommand
        {
            get
            {
                return new Command<string>((id) =>
                {
                    Next(id);
                });
            }
        }

        /// <summary>
        /// Accepts the same page ids as Back, and ids outside "1" to "50" are ignored in the same
        /// way.
        /// </summary>
        public void Next(string id)
        {
            NavigateView(id);
        }
        #endregion
    }
}
