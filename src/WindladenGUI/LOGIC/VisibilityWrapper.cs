using System.ComponentModel;
using System.Windows;

namespace WindladenGUI.LOGIC
{
    /// <summary>
    /// The visibility of one named element of VisibilityListViewModel; the view binds Value.
    /// </summary>
    public class VisibilityWrapper : INotifyPropertyChanged
    {
        private Visibility _value;

        public event PropertyChangedEventHandler PropertyChanged;

        public int Id { get; set; }
        public string Label { get; set; }

        public Visibility Value
        {
            get { return _value; }
            set
            {
                _value = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
            }
        }
    }
}
