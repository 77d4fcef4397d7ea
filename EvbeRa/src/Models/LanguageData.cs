using System.ComponentModel;

namespace EvbeRa.Models
{
    /// <summary>
    /// One language in the language choice; IsChecked marks the chosen one.
    /// </summary>
    public class LanguageData : INotifyPropertyChanged
    {
        private bool _isChecked;

        public string LanguageName { get; set; }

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
