using System.Collections.ObjectModel;
using System.ComponentModel;

namespace WindladenGUI.LOGIC
{
    public class ComboBox : INotifyPropertyChanged
    {
        #region "Variablen"

        #endregion "Variablen"

        #region "Eigenschaften"

        private int _Number;

        private ObservableCollection<string> _List;

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual ObservableCollection<string> IndexList
        {
            get
            {
                //Wenn noch nichts im Array gibt, wird ein neues ereugt
                if (_List == null)
                {
                    // Created lazily without raising an event, so the first reader still gets the
                    // instance that later additions go to.
                    _List = new ObservableCollection<string>();
                    return _List;
                }

                // Wir geben den Inhalt aus dem Array zurück
                return _List;
            }
            set //   Wir setzen den Wert
            {
                // After null is set, the next get creates an empty list without raising another
                // event.
                _List = value;

                OnPropertyChanged("IndexList");
            }
        }

        public int IndexNumber
        {
            get //Wir geben die Zahl aus
            {
                return _Number;
            }

            set //   Wir setzen den Wert
            {
                // Stored and announced even when unchanged or out of range.
                _Number = value;

                OnPropertyChanged("IndexNumber");
            }
        }

        #endregion "Eigenschaften"

        #region "Methoden"

        protected void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        #endregion "Methoden"
    }
}
