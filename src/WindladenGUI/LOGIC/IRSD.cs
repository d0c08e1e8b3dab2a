/*
 * Represents one named integer parameter together with its allowed minimum and maximum. Whenever
 * any of the four values is assigned, it raises PropertyChanged with that property's name so bound
 * views follow. Value is stored as given and is not clamped to the range.
 */
using System.ComponentModel;

namespace WindladenGUI.LOGIC
{
    public class IRSD : INotifyPropertyChanged
    {

        private int _min;
        private int _max;
        private int _val;
        private windladeEnums.EPARAMETER _name;
        
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The defaults are written to the fields directly, so no events fire: range 0 to 100,
        /// value 0, name E_AD.
        /// </summary>
        public IRSD()
        {
            _min = 0;
            _max = 100;
            _val = 0;
            _name = windladeEnums.EPARAMETER.E_AD;
        }

        /// <summary>
        /// Goes through the setters, bounds first and then the value and name; each raises
        /// PropertyChanged, which reaches no one during construction.
        /// </summary>
        public IRSD(windladeEnums.EPARAMETER name, int val, int min, int max)
        {
            Minimum = min;
            Maximum = max;
            Value = val;
            Name = name;
        }

        public windladeEnums.EPARAMETER Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }
        
        public int Maximum
        {
            get
            {
                return _max;
            }
            set
            {
                _max = value;
                OnPropertyChanged("Maximum");
            }
        }
        
        
        public int Minimum
        {
            get
            {
                return _min;
            }
            set
            {
                _min = value;
                OnPropertyChanged("Minimum");
            }
        }
        
        public int Value
        {
            get
            {
                return _val;
            }
            set
            {
                _val = value;
                OnPropertyChanged("Value");
            }
        }

        protected void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
