/*
 * Holds the state behind a configuration page: a copy flag and a text that notify bound views when
 * assigned, plus a group of settings objects. SetData fills these by calling Clone on each object
 * the caller passes in, rather than keeping the caller's references.
 */
using System.ComponentModel;

namespace WindladenGUI.LOGIC
{
    public class ConfigurationPageData : INotifyPropertyChanged
    {
        private bool _copied;                                   // checkbox for copy
        private string _text;                                   // text 

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CopyText goes through its setter, but no handler can be attached yet, so its event
        /// reaches nobody; _copied is written directly and raises nothing.
        /// </summary>
        public ConfigurationPageData()
        {
            // initialisation
            CopyText = "test";
            _copied = false;
            
        }
        
        public bool Copied
        {
            get
            {
                return _copied;
            }
            set
            {
                _copied = value;
                OnPropertyChanged("Copied");
            }
        }

        public string CopyText
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
                OnPropertyChanged("CopyText");
            }
        }
        /// <summary>
        /// This and the following settings properties are plain auto-properties, so assigning them,
        /// including from SetData, raises no PropertyChanged.
        /// </summary>
        public thc Thc
        {
            get;
            set;
        }
        public modus Modus
        {
            get;
            set;
        }
        public boolProperty NoteOff
        {
            get;
            set;
        }
        public boolProperty NoteStrict
        {
            get;
            set;
        }
        public ruleDataGrid Parameter
        {
            get;
            set;
        }
        public GlobalAllNotesOff GlobalAllNotesOff
        {
            get;
            set;
        }
        protected void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        /// <summary>
        /// deep copy of all data, do not take reference
        /// </summary>
        public void SetData(thc _thc, modus _modus, boolProperty _noteOff, boolProperty _noteStrict, ruleDataGrid _parameter, GlobalAllNotesOff _globalData)
        {
            // Assignments run in order, so a null argument throws at its own Clone call after the
            // earlier properties have already been replaced.
            Thc = (thc)_thc.Clone();
            Modus = (modus)_modus.Clone();
            NoteOff = (boolProperty)_noteOff.Clone();
            NoteStrict = (boolProperty)_noteStrict.Clone();
            Parameter = (ruleDataGrid)_parameter.Clone();
            GlobalAllNotesOff = _globalData.Clone();
        }

        
    }
}
