using System.ComponentModel;

namespace EvbeRa.Models.KundliModel
{
    /// <summary>
    /// One row of the chart's abbreviation legend: up to three "short - full name" pairs.
    /// </summary>
    public class KundliAbbData
    {
        public string Data1 { get; set; }
        public string Data2 { get; set; }
        public string Data3 { get; set; }
    }

    /// <summary>
    /// One chart style offered in Settings; IsChecked marks the chosen one.
    /// </summary>
    public class KundliStyleData : INotifyPropertyChanged
    {
        private bool _isChecked;

        public string KundliName { get; set; }
        public SettingsModel.KundaliRegionStyle KundaliStyle { get; set; }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                _isChecked = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsChecked)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
