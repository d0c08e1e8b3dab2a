/*
 * Holds one parameter set: attack and tremolo timings, velocity limits, stacker, repetition,
 * calibration, the ramp and damp dynamics, and four values that shape an output curve. Every
 * property setter writes its field and raises PropertyChanged with the property's name. Most
 * setters skip both steps when the value is unchanged, while pdRamp and pdDamp always raise.
 * Setting any of the four curve values also redraws LinearPlot from all four current values,
 * synchronously on the WPF UI thread. Values are stored without range checks.
 */
using System;
using System.ComponentModel;
using System.Text.Json.Serialization;
using System.Windows;
using WindGUIv4.UTILITIES;

namespace WindladenGUI.LOGIC
{
    public class paramDataSet : INotifyPropertyChanged
    {
        private int _iAi;
        private int _iAr;
        private int _iAs;
        private int _iAd;
        private int _iTi;
        private int _iTr;
        private int _iTs;
        private int _iTd;
        private int _iVelNoteOnMin;
        private int _iVelNoteOffMin;
        private int _iLinOutputMin;
        private int _iStak;
        private int _iRepi;
        /// <summary>
        /// Ramp and damp live in this object; pdRamp and pdDamp read and write through it.
        /// </summary>
        private @dynamic _dyn;
        private int _iCalib;
        /// <summary>
        /// Identifies the set; only the int constructor and the Index setter change it, so the
        /// default constructor leaves it at 0.
        /// </summary>
        private int _index;

        private DynamicPlots _linearPlot;

        // Left out of the import: the plot follows from the four curve values.
        [JsonIgnore]
        public DynamicPlots LinearPlot
        {
            get { return _linearPlot; }
            set { _linearPlot = value; OnPropertyChanged("LinearPlot");}
        }



        /// <summary>
        /// Writes fields directly, so construction raises no events and makes no dispatcher call.
        /// It runs after the field initializers below, so the plot is built from threshold 200,
        /// knee 20, output minimum 0 (the default, since this method leaves _iLinOutputMin
        /// untouched) and output maximum 1023.
        /// </summary>
        private void initparamSet()
        {
            _iAi = 0;                                                         // adjust attack interrupt time 
            _iAr = 0;                                                         // adjust attack reset time
            _iAs = 0;                                                         // adjust attack speed
            _iAd = 0;                                                         // adjust attack dynamic
            _iTi = 0;                                                         // adjust tremolo interrupt time
            _iTr = 0;                                                         // adjust tremolo reset time
            _iTs = 0;                                                         // adjust tremolo speed
            _iTd = 0;                                                         // adjust tremolo Depth off
            _iStak = 0;                                                       // stacker
            _iRepi = 0;                                                       // repetition speed interrupt time
            _dyn = new @dynamic();                                            // dynamic of ramp and damp
            _dyn.Ramp = EDYNAMIC.E_DINLINEAR; // ramp
            _dyn.Damp = EDYNAMIC.E_DOUTLINEAR; // damp
            // The getters used here return the fields already set; the velocity limits and _iCalib
            // are not touched and keep their initializer values or 0.
            _linearPlot = new DynamicPlots(
                iThreshold: pdThreshold,
                iLinearKnee: pdLinearKnee,
                iLinearOutputMin: pdLinearOutputMin,
                iLinearOutputMax: pdLinearOutputMax
                );
        }

        private int _iVelNoteOnMax = 127;
        private int _iVelNoteOffMax = 127;
        /// <summary>
        /// These initializers run before any constructor body, which initparamSet relies on when it
        /// builds the plot.
        /// </summary>
        private int _iLinOutputMax = 1023;
        private int _iThreshold = 200;

        

        private int _iLinKnee = 20;
        

        public paramDataSet()
        {
            initparamSet();
        }
        /// <summary>
        /// _index is set before initparamSet, which never touches it, so the id survives
        /// initialization.
        /// </summary>
        public paramDataSet(int id)
        {
            _index = id;
            initparamSet();
        }

        /// <summary>
        /// MemberwiseClone gives a shallow copy: value fields become independent, reference-type
        /// fields point at the same objects, and the PropertyChanged delegate is copied too, so the
        /// clone notifies the original's subscribers.
        /// </summary>
        public paramDataSet Clone()
        {
            return (paramDataSet)this.MemberwiseClone();
        }

        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                // As in most setters here, an equal value changes nothing and raises no event.
                if (_index != value)
                {
                    _index = value;
                    OnPropertyChanged("Index");
                }
            }
        }



        public event PropertyChangedEventHandler PropertyChanged;
        public int pdCalib
        {
            get
            {
                return _iCalib;
            }
            set
            {
                if (_iCalib != value)
                {
                    _iCalib = value;
                    OnPropertyChanged("pdCalib");
                }
            }
        }
        public int pdLinearKnee
        {
            get
            {
                return _iLinKnee;
            }
            set
            {
                // The field is stored before the redraw so that Update sees the new knee. For
                // example, moving the knee from 20 to 30 on a fresh set calls Update(200, 30, 0,
                // 1023), then raises pdLinearKnee.
                if (_iLinKnee != value)
                {
                    _iLinKnee = value;
                    // Invoke blocks until the UI thread has run the update, so these setters can
                    // be called from a worker thread. They need a running WPF Application and a
                    // non-null LinearPlot, and they wait while the UI thread is busy.
                    System.Windows.Application.Current.Dispatcher.Invoke(delegate
                    {
                        LinearPlot.Update(_iThreshold, _iLinKnee, _iLinOutputMin, _iLinOutputMax);
                    });
                    OnPropertyChanged("pdLinearKnee");
                }
            }
        }
        public int pdThreshold
        {
            get
            {
                return _iThreshold;
            }
            set
            {
                if (_iThreshold != value)
                {
                    // Same pattern as pdLinearKnee: all four current values are passed, so the
                    // plot follows the full set, not just this value.
                    _iThreshold = value;
                    System.Windows.Application.Current.Dispatcher.Invoke(delegate
                    {
                        LinearPlot.Update(_iThreshold, _iLinKnee, _iLinOutputMin, _iLinOutputMax);
                    });
                    OnPropertyChanged("pdThreshold");
                }
            }
        }
        public int pdLinearOutputMax
        {
            get
            {
                return _iLinOutputMax;
            }
            set
            {
                if (_iLinOutputMax != value)
                {
                    // Lowering the output maximum from 1023 to 800 with the other defaults redraws
                    // with Update(200, 20, 0, 800).
                    _iLinOutputMax = value;
                    System.Windows.Application.Current.Dispatcher.Invoke(delegate
                    {
                        LinearPlot.Update(_iThreshold, _iLinKnee, _iLinOutputMin, _iLinOutputMax);
                    });
                    OnPropertyChanged("pdLinearOutputMax");
                }
            }
        }
        public int pdLinearOutputMin
        {
            get
            {
                return _iLinOutputMin;
            }
            set
            {
                if (_iLinOutputMin != value)
                {
                    // The output minimum has no initializer and starts at 0, so setting it to 0 on
                    // a fresh set does nothing, not even a redraw.
                    _iLinOutputMin = value;
                    System.Windows.Application.Current.Dispatcher.Invoke(delegate
                    {
                        LinearPlot.Update(_iThreshold, _iLinKnee, _iLinOutputMin, _iLinOutputMax);
                    });
                    OnPropertyChanged("pdLinearOutputMin");
                }
            }
        }
        /// <summary>
        /// Attack timing values; each raises PropertyChanged under a literal name, which must be
        /// kept in step with the property name if it is renamed.
        /// </summary>
        public int pdAi
        {
            get
            {
                return _iAi;
            }
            set
            {
                if (_iAi != value)
                {
                    _iAi = value;
                    OnPropertyChanged("pdAi");
                }
            }
        }
        public int pdAr
        {
            get
            {
                return _iAr;
            }
            set
            {
                if (_iAr != value)
                {
                    _iAr = value;
                    OnPropertyChanged("pdAr");
                }
            }
        }
        public int pdAs
        {
            get
            {
                return _iAs;
            }
            set
            {
                if (_iAs != value)
                {
                    _iAs = value;
                    OnPropertyChanged("pdAs");
                }
            }
        }

        public int pdAd
        {
            get
            {
                return _iAd;
            }
            set
            {
                if (_iAd != value)
                {
                    _iAd = value;
                    OnPropertyChanged("pdAd");
                }
            }
        }

        /// <summary>
        /// Tremolo values follow the same change-checked pattern as the attack values above.
        /// </summary>
        public int pdTi
        {
            get
            {
                return _iTi;
            }
            set
            {
                if (_iTi != value)
                {
                    _iTi = value;
                    OnPropertyChanged("pdTi");
                }
            }
        }

        public int pdTr
        {
            get
            {
                return _iTr;
            }
            set
            {
                if (_iTr != value)
                {
                    _iTr = value;
                    OnPropertyChanged("pdTr");
                }
            }
        }

        public int pdTs
        {
            get
            {
                return _iTs;
            }
            set
            {
                if (_iTs != value)
                {
                    _iTs = value;
                    OnPropertyChanged("pdTs");
                }
            }
        }

        public int pdTd
        {
            get
            {
                return _iTd;
            }
            set
            {
                if (_iTd != value)
                {
                    _iTd = value;
                    OnPropertyChanged("pdTd");
                }
            }
        }

        /// <summary>
        /// The velocity properties put Max or Min before NoteOn or NoteOff, while the fields put it
        /// after; the pairs still match, so pdVelMaxNoteOff reads _iVelNoteOffMax.
        /// </summary>
        public int pdVelMaxNoteOff
        {
            get
            {
                return _iVelNoteOffMax;
            }
            set
            {
                if (_iVelNoteOffMax != value)
                {
                    _iVelNoteOffMax = value;
                    OnPropertyChanged("pdVelMaxNoteOff");
                }
            }
        }
        public int pdVelMaxNoteOn
        {
            get
            {
                return _iVelNoteOnMax;
            }
            set
            {
                if (_iVelNoteOnMax != value)
                {
                    _iVelNoteOnMax = value;
                    OnPropertyChanged("pdVelMaxNoteOn");
                }
            }
        }

        public int pdVelMinNoteOff
        {
            get
            {
                return _iVelNoteOffMin;
            }
            set
            {
                if (_iVelNoteOffMin != value)
                {
                    _iVelNoteOffMin = value;
                    OnPropertyChanged("pdVelMinNoteOff");
                }
            }
        }
        public int pdVelMinNoteOn
        {
            get
            {
                return _iVelNoteOnMin;
            }
            set
            {
                if (_iVelNoteOnMin != value)
                {
                    _iVelNoteOnMin = value;
                    OnPropertyChanged("pdVelMinNoteOn");
                }
            }
        }

        public int pdStak
        {
            get
            {
                return _iStak;
            }
            set
            {
                if (_iStak != value)
                {
                    _iStak = value;
                    OnPropertyChanged("pdStak");
                }
            }
        }

        public int pdRepi
        {
            get
            {
                return _iRepi;
            }
            set
            {
                if (_iRepi != value)
                {
                    _iRepi = value;
                    OnPropertyChanged("pdRepi");
                }
            }
        }

        /// <summary>
        /// There is no equality check here: assigning the current ramp still raises pdRamp, and the
        /// value is stored in _dyn rather than in a field of its own.
        /// </summary>
        public EDYNAMIC pdRamp
        {
            get
            {
                return _dyn.Ramp;
            }
            set
            {
                _dyn.Ramp = value;
                OnPropertyChanged("pdRamp");
            }
        }
        /// <summary>
        /// Same as pdRamp, for the damp curve, which starts as E_DOUTLINEAR.
        /// </summary>
        public EDYNAMIC pdDamp
        {
            get
            {
                return _dyn.Damp;
            }
            set
            {
                _dyn.Damp = value;
                OnPropertyChanged("pdDamp");
            }
        }

        /// <summary>
        /// The null check makes raising a no-op when nothing is subscribed, as during construction.
        /// </summary>
        protected void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
