using EvbeRa.Classes;
using EvbeRa.Interfaces;
using EvbeRa.Models;
using EvbeRa.Views.Forms;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace EvbeRa.ViewModel
{
    /// <summary>
    /// The language choice: the languages of the language list, the current one checked. Submit
    /// saves the checked one and opens the side bar with every text in it.
    /// </summary>
    public class ChooseLanguageViewModel : BaseViewModel
    {
        #region Properties

        private string _heading = string.Empty;
        private string _submitBtnText = string.Empty;
        private ObservableCollection<LanguageData> _languages;

        #endregion Properties

        #region Constructors

        public ChooseLanguageViewModel()
        {
            Heading = Globals.InterfaceLangModel.Horoscope.P1.ChooseLang;
            SubmitBtnText = Globals.InterfaceLangModel.Horoscope.P1.Submit;
            Languages = new ObservableCollection<LanguageData>(
                LangManager.GetAllLanguageNames(Globals.XmlFilePath).Select(name => new LanguageData
                {
                    LanguageName = name,
                    IsChecked = name == Globals.CurrentLangName
                }));
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Saves the checked language and makes it current with its texts. On the first launch
        /// (no start counted yet) the start is counted, so later launches open the side bar
        /// directly. Either way the side bar opens anew with Home, its menu in the new language.
        /// </summary>
        private void Submit()
        {
            var language = Languages.FirstOrDefault(l => l.IsChecked);
            if (language == null)
            {
                return;
            }
            var sqlite = DependencyService.Get<ISQLite>();
            var settings = SettingsModel.Get();
            settings.SelectedLanguageCode = language.LanguageName;
            sqlite.UpdateLang(settings);

            Globals.CurrentLanguage = new Language(language.LanguageName, Globals.LANGUAGE_XML);
            Globals.GetInterfaceLanguage();

            var appStart = sqlite.Get();
            if (appStart.AppStartCount < 1)
            {
                appStart.AppStartCount = appStart.AppStartCount + 1;
                sqlite.Update(appStart);
            }
            Application.Current.MainPage = new SideBar();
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

        public string SubmitBtnText
        {
            get => _submitBtnText;
            set
            {
                _submitBtnText = value;
                OnPropertyChanged(nameof(SubmitBtnText));
            }
        }

        public ObservableCollection<LanguageData> Languages
        {
            get => _languages;
            set
            {
                _languages = value;
                OnPropertyChanged(nameof(Languages));
            }
        }

        /// <summary>
        /// The parameter is the tapped language; it becomes the only one checked.
        /// </summary>
        public ICommand SelectLanguageCommand
        {
            get
            {
                return new Command<LanguageData>((language) =>
                {
                    foreach (var item in Languages)
                    {
                        item.IsChecked = item == language;
                    }
                });
            }
        }

        public ICommand SubmitCommand
        {
            get
            {
                return new Command(Submit);
            }
        }

        #endregion
    }
}
