/*
 * One rule's fields, with validation errors reported through INotifyDataErrorInfo so a bound grid
 * or dialog can mark bad cells. Every numeric setter calls setNumber, which stores the text even
 * when it is invalid. setNumber then records or clears one error keyed by property name and raises
 * ErrorsChanged and PropertyChanged. Enum, comment and checked properties only raise
 * PropertyChanged. copy sets values through the same setters, so a copy's errors are recomputed
 * from its own values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using WindGUIv4.UTILITIES;

namespace WindladenGUI.LOGIC
{
    /// <summary>
    /// One routing rule as the rule dialog edits it and the rule file stores it. The numeric
    /// fields are kept as the typed text and checked on every change: each must be a whole number,
    /// channels 1 to 16 and notes 0 to 127. A new rule starts empty and so has errors until its
    /// fields are filled.
    /// </summary>
    public class ruleDataGrid : INotifyPropertyChanged, INotifyDataErrorInfo, ICloneable
    {
        /// <summary>
        /// Maps a property name to its single message; HasErrors stays true while any entry
        /// remains.
        /// </summary>
        private readonly Dictionary<string, string> _errors = new Dictionary<string, string>();
        private string _stopPort;
        private string _stopChn;
        private string _stopNote;
        private string _recvPort;
        private string _recvChn;
        private string _startNote;
        private string _endNote;
        private string _firstOut;
        private string _transposition;
        private string _comment;
        private EBANK _bankStart;
        private EBANK _bankEnd;
        private EPLAYMODE _playMode;
        private EMODUS _modus;
        private bool _checked;

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// An empty string fails TryParse, so all nine numeric fields start with an error;
        /// dgComment has no check.
        /// </summary>
        public ruleDataGrid()
        {
            dgStopPort = "";
            dgStopChn = "";
            dgStopNote = "";
            dgRecvPort = "";
            dgRecvChn = "";
            dgStartNote = "";
            dgEndNote = "";
            dgFirstOut = "";
            dgTransposition = "";
            dgComment = "";
        }

        /// <summary>
        /// Ports, first output and transposition accept any int, so they fail only on parsing: "-5"
        /// passes, "3.5" does not.
        /// </summary>
        public string dgStopPort { get { return _stopPort; } set { setNumber(ref _stopPort, value, int.MinValue, int.MaxValue); } }
        /// <summary>
        /// Channel "0" gets "Erlaubt sind Werte von 1 bis 16"; "16" clears the error.
        /// </summary>
        public string dgStopChn { get { return _stopChn; } set { setNumber(ref _stopChn, value, 1, 16); } }
        /// <summary>
        /// Notes cover 0 to 127, so "128" is rejected.
        /// </summary>
        public string dgStopNote { get { return _stopNote; } set { setNumber(ref _stopNote, value, 0, 127); } }
        public string dgRecvPort { get { return _recvPort; } set { setNumber(ref _recvPort, value, int.MinValue, int.MaxValue); } }
        public string dgRecvChn { get { return _recvChn; } set { setNumber(ref _recvChn, value, 1, 16); } }
        public string dgStartNote { get { return _startNote; } set { setNumber(ref _startNote, value, 0, 127); } }
        public string dgEndNote { get { return _endNote; } set { setNumber(ref _endNote, value, 0, 127); } }
        public string dgFirstOut { get { return _firstOut; } set { setNumber(ref _firstOut, value, int.MinValue, int.MaxValue); } }
        public string dgTransposition { get { return _transposition; } set { setNumber(ref _transposition, value, int.MinValue, int.MaxValue); } }

        public string dgComment
        {
            get { return _comment; }
            set { _comment = value; OnPropertyChanged(); }
        }

        public EBANK SelectedBankStart
        {
            get { return _bankStart; }
            set { _bankStart = value; OnPropertyChanged(); }
        }

        public EBANK SelectedBankEnd
        {
            get { return _bankEnd; }
            set { _bankEnd = value; OnPropertyChanged(); }
        }

        public EPLAYMODE SelectedPlayMode
        {
            get { return _playMode; }
            set { _playMode = value; OnPropertyChanged(); }
        }

        public EMODUS SelectedModus
        {
            get { return _modus; }
            set { _modus = value; OnPropertyChanged(); }
        }

        public bool dgChecked
        {
            get { return _checked; }
            set { _checked = value; OnPropertyChanged(); }
        }

        public bool HasErrors
        {
            get { return _errors.Count > 0; }
        }

        public IEnumerable GetErrors(string propertyName)
        {
            string error;
            // A null name asks for errors on the whole object, and none are kept, so the result is
            // empty. Names without an entry also get an empty array.
            if (propertyName != null && _errors.TryGetValue(propertyName, out error))
            {
                return new[] { error };
            }
            return new string[0];
        }

        /// <summary>
        /// Returns an independent rule with the same values.
        /// </summary>
        public ruleDataGrid copy()
        {
            // The constructor runs first and flags every numeric field; each setter that follows
            // then recomputes its error from the copied value.
            return new ruleDataGrid
            {
                dgStopPort = dgStopPort,
                dgStopChn = dgStopChn,
                dgStopNote = dgStopNote,
                dgRecvPort = dgRecvPort,
                dgRecvChn = dgRecvChn,
                dgStartNote = dgStartNote,
                dgEndNote = dgEndNote,
                dgFirstOut = dgFirstOut,
                dgTransposition = dgTransposition,
                dgComment = dgComment,
                SelectedBankStart = SelectedBankStart,
                SelectedBankEnd = SelectedBankEnd,
                SelectedPlayMode = SelectedPlayMode,
                SelectedModus = SelectedModus,
                dgChecked = dgChecked
            };
        }

        public object Clone()
        {
            // Returns the same as copy, for ICloneable users.
            return copy();
        }

        /// <summary>
        /// CallerMemberName supplies the calling property's name, for example "dgStopChn", which
        /// keys both the error entry and the events.
        /// </summary>
        private void setNumber(ref string field, string value, int min, int max, [CallerMemberName] string property = null)
        {
            // The value is stored before validation so the bound text shows what was typed, even
            // when it is invalid.
            field = value;
            int number;
            // Null and numbers beyond the int range fail parsing, so "99999999999" gets the
            // whole-number message, not the range message.
            if (!int.TryParse(value, out number))
            {
                _errors[property] = "Bitte eine ganze Zahl eingeben";
            }
            else if (number < min || number > max)
            {
                _errors[property] = "Erlaubt sind Werte von " + min + " bis " + max;
            }
            else
            {
                _errors.Remove(property);
            }
            // Raised on every set, even when the error state did not change.
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(property));
            OnPropertyChanged(property);
        }

        protected void OnPropertyChanged([CallerMemberName] string property = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }
    }
}
