using EvbeRa.Classes;
using EvbeRa.Interfaces;
using EvbeRa.Models;
using EvbeRa.Models.KundliModel;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace EvbeRa.ViewModel
{
    /// <summary>
    /// Settings: the birth chart's style, North or South Indian, saved in the settings table.
    /// </summary>
    public class AppSettingViewModel : BaseViewModel
    {
        #region Properties

        private string _heading = string.Empty;
        private string _subheading = string.Empty;
        private string _submitBtnText = string.Empty;
        private ObservableCollection<KundliStyleData> _kundlis;

        #endregion Properties

        #region Constructors

        public AppSettingViewModel()
        {
            var p1 = Globals.InterfaceLangModel.Horoscope.P1;
            Heading = p1.Settings;
            Subheading = p1.ChartStyle;
            SubmitBtnText = p1.Submit;

            // The chart is drawn North Indian only when that is saved, so any other value checks
            // South Indian, as the chart would show it.
            bool isNorth = SettingsModel.Get().KundaliStyle == SettingsModel.KundaliRegionStyle.NorthIndian.ToString();
            Kundlis = new ObservableCollection<KundliStyleData>
            {
                new KundliStyleData { KundliName = p1.NorthIndian, KundaliStyle = SettingsModel.KundaliRegionStyle.NorthIndian, IsChecked = isNorth },
                new KundliStyleData { KundliName = p1.SouthIndian, KundaliStyle = SettingsModel.KundaliRegionStyle.SouthIndian, IsChecked = !isNorth }
            };
        }

        #endregion Constructors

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

        public string Subheading
        {
            get => _subheading;
            set
            {
                _subheading = value;
                OnPropertyChanged(nameof(Subheading));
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

        public ObservableCollection<KundliStyleData> Kundlis
        {
            get => _kundlis;
            set
            {
                _kundlis = value;
                OnPropertyChanged(nameof(Kundlis));
            }
        }

        /// <summary>
        /// The parameter is the tapped style; it becomes the only one checked.
        /// </summary>
        public ICommand SelectKundliCommand
        {
            get
            {
                return new Command<KundliStyleData>((kundli) =>
                {
                    foreach (var item in Kundlis)
                    {
                        item.IsChecked = item == kundli;
                    }
                });
            }
        }

        /// <summary>
        /// Saves the checked style; the birth chart is drawn in it from then on.
        /// </summary>
        public ICommand SubmitCommand
        {
            get
            {
                return new Command(() =>
                {
                    var settings = SettingsModel.Get();
                    settings.KundaliStyle = Kundlis.First(k => k.IsChecked).KundaliStyle.ToString();
                    DependencyService.Get<ISQLite>().UpdateKundali(settings);
                });
            }
        }

        #endregion
    }
}
