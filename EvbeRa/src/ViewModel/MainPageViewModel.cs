/*
 * Sets the main page's navigation heading and chooses which page fills View. The first constructor
 * records the requested sidebar page, and SelectView then sets View's content and the sub-heading.
 * The second constructor always shows the language chooser and leaves SubHead empty.
 */
using EvbeRa.Classes;
using EvbeRa.Views;
using Xamarin.Forms;

namespace EvbeRa.ViewModel
{
    public class MainPageViewModel : BaseViewModel
    {
        #region Properties

        /// <summary>
        /// Starts at the enum's zero value, and the second constructor leaves it there.
        /// </summary>
        private Navigator.SidebarPages _sidebarPages = new Navigator.SidebarPages();
        private string _navHead = string.Empty;
        private string _subHead = string.Empty;
        private ContentView _view;
        #endregion

        #region Constructors

        public MainPageViewModel(Navigator.SidebarPages sidebarPages)
        {
            // View must exist before SelectView runs, because SelectView writes into its Content
            // rather than replacing View.
            View = new ContentView();
            NavHead = Classes.Globals.InterfaceLangModel.Horoscope.P1.AppName;
            _sidebarPages = sidebarPages;
            SelectView();
        }
        public MainPageViewModel(Navigator.SidebarPages sidebarPages,bool isAppStart)
        {
            View = new ContentView();
            NavHead = Classes.Globals.InterfaceLangModel.Horoscope.P1.AppName;
            View.Content = new ChooseLanguage();
        }


        /// <summary>
        /// Only AppSetting and ChooseLanguage are handled. Any other page leaves View without
        /// content and SubHead as the empty string.
        /// </summary>
        private void SelectView()
        {
            switch (_sidebarPages)
            {
                case Navigator.SidebarPages.AppSetting:
                    SubHead = Classes.Globals.InterfaceLangModel.Horoscope.P1.Settings;
                    View.Content = new AppSetting();
                    break;
                case Navigator.SidebarPages.ChooseLanguage:
                    SubHead = Classes.Globals.InterfaceLangModel.Horoscope.P1.ChooseLang;
                    View.Content = new ChooseLanguage();
                    break;
                default:
                    break;
            }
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
