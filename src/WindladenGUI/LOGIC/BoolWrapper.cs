using System.ComponentModel;

namespace WindladenGUI.LOGIC
{
    /// <summary>
    /// One named switch of CheckboxListViewModel; a check box binds Value.
    /// </summary>
    public class BoolWrapper : INotifyPropertyChanged
    {
        private bool _value;

        public event PropertyChangedEventHandler PropertyChanged;

        public int Id { get; set; }
        public string Label { get; set; }

        public bool Value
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
