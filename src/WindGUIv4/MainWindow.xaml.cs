/*
 * The window keeps the routing rules, one parameter set per pipe, the per-bank flags and the
 * module address list, and binds them to its grids. Button handlers pass these to the file and
 * network objects owned by _logic. Rules are edited in a modal NewRuleWindow, and its result is
 * used only when returnType is true. The service and calibration rules are held in their own
 * fields, apart from the rule list. Loading rules replaces the list and copies THC and
 * all-notes-off values in; importing settings replaces the parameter list and rebinds its grid.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using WindGUIv4.UTILITIES;
using WindGUIv4.VIEWS;
using WindladenGUI.LOGIC;

namespace WindGUIv4
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml: routing rules, pipe parameters and module addresses,
    /// each reaching its job through logic, its network and its fileAction.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Owns the network (pipe events, trap receiver, chest name) and the file actions that
        /// every button handler uses.
        /// </summary>
        private logic _logic = new logic();
        private ObservableCollectionWithItemNotify<ruleDataGrid> _rules = new ObservableCollectionWithItemNotify<ruleDataGrid>();
        /// <summary>
        /// Each call to serviceRule builds a new instance, so the service and calibration rules
        /// never share an object.
        /// </summary>
        private ruleDataGrid _serviceRule = serviceRule();
        private ruleDataGrid _calibRule = serviceRule();
        /// <summary>
        /// Filled by loadRules through ref and handed unchanged to saveRules, so saving before any
        /// load passes empty strings.
        /// </summary>
        private string _projectNo = "";
        private string _routingVersion = "";

        /// <summary>
        /// One paramDataSet per pipe, numbered 0 to E_WNROFPIPES − 1. Importing settings can
        /// replace this list, which is why that handler rebinds dgParameter.
        /// </summary>
        private IList<paramDataSet> _parameter = new ObservableCollection<paramDataSet>(
            Enumerable.Range(0, (int)windladeEnums.EWINDMODUL.E_WNROFPIPES).Select(i => new paramDataSet(i)));
        private boolProperty _noteStrict = new boolProperty();
        private boolProperty _allNotesOff = new boolProperty();
        private thc _thc = new thc();
        private modus _modus = new modus();
        private GlobalAllNotesOff _globalAllNotesOff = new GlobalAllNotesOff();

        private ObservableCollection<IpGridData> _ipList = new ObservableCollection<IpGridData>();

        public MainWindow()
        {
            InitializeComponent();
            dgRules.ItemsSource = _rules;
            dgParameter.ItemsSource = _parameter;
            dgIp.ItemsSource = _ipList;

            _logic._network.PipePlayed += network_PipePlayed;
            _logic._network.PropertyChanged += network_PropertyChanged;
            // Construction goes on when the receiver cannot start; the user only gets the message.
            if (!_logic._network.StartTrapReceiver())
            {
                MessageBox.Show("Port 162 für die Meldungen der Module kann nicht geöffnet werden.", Title);
            }
        }

        /// <summary>
        /// The rule dialog's service and calibration layouts hide the register, the receive port and
        /// the transposition, so those fields hold defined values that do not block adding.
        /// </summary>
        private static ruleDataGrid serviceRule()
        {
            // The initializer runs the constructor first, so dgRecvChn, dgStartNote, dgEndNote and
            // dgFirstOut stay "" and keep their errors until the dialog fills them.
            return new ruleDataGrid { dgStopPort = "0", dgStopChn = "1", dgStopNote = "0", dgRecvPort = "0", dgTransposition = "0" };
        }

        private bool isExtended
        {
            // IsChecked is a nullable bool, so the indeterminate state counts as not extended.
            get { return cbExtended.IsChecked == true; }
        }

        /// <summary>
        /// The address of the selected module row, for the FTP transfers.
        /// </summary>
        private string selectedIp
        {
            // Null when no row is selected; the transfer calls receive it as is.
            get { return (dgIp.SelectedItem as IpGridData)?.IpModulInfo; }
        }

        private void network_PipePlayed(object sender, PropertyChangedEventArgs e)
        {
            // Raised on a socket thread; "Ping" is no pipe number.
            int pipe;
            if (int.TryParse(e.PropertyName, out pipe))
            {
                // BeginInvoke moves the update to the UI thread, where network_PropertyChanged
                // writes tbPipe.
                Dispatcher.BeginInvoke(new Action(() => _logic._network.CurrentPipe = pipe));
            }
        }

        private void network_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Ignores which property changed and always shows the current pipe, formatted by
            // convertPipeToString with argument 2.
            tbPipe.Text = _logic.convertPipeToString(_logic._network.CurrentPipe, 2);
        }

        private NewRuleWindow showRuleWindow(NewRuleWindow window)
        {
            window.Owner = this;
            // ShowDialog blocks until the dialog closes, so callers read returnType and returnData
            // only after the user is done.
            window.ShowDialog();
            return window;
        }

        private void butNewRule_Click(object sender, RoutedEventArgs e)
        {
            NewRuleWindow window = showRuleWindow(new NewRuleWindow(isExtended));
            if (window.returnType)
            {
                _rules.Add(window.returnData);
            }
        }

        private void butEditRule_Click(object sender, RoutedEventArgs e)
        {
            ruleDataGrid rule = dgRules.SelectedItem as ruleDataGrid;
            if (rule == null)
            {
                return;
            }
            NewRuleWindow window = showRuleWindow(new NewRuleWindow(rule, isExtended));
            if (window.returnType)
            {
                // ruleDataGrid does not override Equals, so IndexOf finds the selected instance by
                // reference. Replacing it by index raises a collection change, and the grid shows
                // the returned rule.
                _rules[_rules.IndexOf(rule)] = window.returnData;
            }
        }

        private void butServiceRouting_Click(object sender, RoutedEventArgs e)
        {
            // The service and calibration calls differ only in the last argument, and neither uses
            // the extended layout.
            NewRuleWindow window = showRuleWindow(new NewRuleWindow(_serviceRule, false, true, false));
            if (window.returnType)
            {
                _serviceRule = window.returnData;
            }
        }

        private void butCalibration_Click(object sender, RoutedEventArgs e)
        {
            NewRuleWindow window = showRuleWindow(new NewRuleWindow(_calibRule, false, true, true));
            if (window.returnType)
            {
                _calibRule = window.returnData;
            }
        }

        private void butLoadRules_Click(object sender, RoutedEventArgs e)
        {
            List<int> dataTHC = new List<int>();
            List<bool> dataAllNotesOff = new List<bool>();
            List<List<string>> dataRules = new List<List<string>>();
            // When loadRules returns false, the current rules, THC and flags stay as they were.
            if (!_logic._file.loadRules(dataTHC, dataAllNotesOff, dataRules, ref _logic._network._modulChestName, ref _projectNo, ref _routingVersion))
            {
                return;
            }

            // Fields in the order of the file's header: SP;SCN;SN;RP;RCN;NS;NE;BS;BE;FST;TR;PLYMD;MODUS;COMMENT
            _rules.Clear();
            // Each list needs at least 14 fields and non-empty bank fields, or indexing throws.
            // Bank "C" gives 'C' − 'A' = 2, which is E_BANK_C. Play mode "1" gives E_PLY_1.
            foreach (List<string> fields in dataRules)
            {
                _rules.Add(new ruleDataGrid
                {
                    dgStopPort = fields[0],
                    dgStopChn = fields[1],
                    dgStopNote = fields[2],
                    dgRecvPort = fields[3],
                    dgRecvChn = fields[4],
                    dgStartNote = fields[5],
                    dgEndNote = fields[6],
                    SelectedBankStart = (EBANK)(fields[7][0] - 'A'),
                    SelectedBankEnd = (EBANK)(fields[8][0] - 'A'),
                    dgFirstOut = fields[9],
                    dgTransposition = fields[10],
                    SelectedPlayMode = (EPLAYMODE)int.Parse(fields[11]),
                    SelectedModus = (EMODUS)int.Parse(fields[12]),
                    dgComment = fields[13]
                });
            }
            // Take caps the copy at the array length. If the file holds fewer values, for example
            // 5 for 8 banks, only the first 5 are overwritten and the rest keep their old values.
            dataTHC.Take(_thc.Values.Length).ToArray().CopyTo(_thc.Values, 0);
            dataAllNotesOff.Take(_allNotesOff.Values.Length).ToArray().CopyTo(_allNotesOff.Values, 0);
        }

        private void butSaveRules_Click(object sender, RoutedEventArgs e)
        {
            // Only the rule list goes to the file; the service and calibration rules are not
            // passed.
            _logic._file.saveRules(_rules, _logic._network._modulChestName, _projectNo, _routingVersion);
        }

        private void butExportSettings_Click(object sender, RoutedEventArgs e)
        {
            _logic._file.saveProgramSettings(_parameter, _noteStrict, _allNotesOff, _thc, _globalAllNotesOff);
        }

        private void butImportSettings_Click(object sender, RoutedEventArgs e)
        {
            bool isAllCorrect = false;
            // isAllCorrect is set through ref. _modus is passed here, though export does not pass
            // it.
            _parameter = _logic._file.loadProgramSettings(_parameter, _modus, _noteStrict, _allNotesOff, ref isAllCorrect);
            // The returned list may be a different object, so the grid is bound again.
            dgParameter.ItemsSource = _parameter;
            if (!isAllCorrect)
            {
                MessageBox.Show("Die Einstellungen konnten nicht importiert werden.", Title);
            }
        }

        private void butDownloadParameter_Click(object sender, RoutedEventArgs e)
        {
            showTransfer(_logic._file.downloadParameter(selectedIp));
        }

        private void butUploadFile_Click(object sender, RoutedEventArgs e)
        {
            // The file name is relative, so it resolves against the working directory.
            showTransfer(_logic._file.uploadData("tmp.data", selectedIp));
        }

        private void butUploadParameter_Click(object sender, RoutedEventArgs e)
        {
            string file = Path.GetTempFileName();
            // All four include flags are true, so the JSON carries note-strict, all-notes-off, THC
            // and global all-notes-off along with the parameters.
            _logic._file.GenerateJSON(file, _noteStrict, true, _allNotesOff, true, _thc, true, _globalAllNotesOff, true, _parameter);
            showTransfer(_logic._file.uploadSelectedData(File.ReadAllText(file), selectedIp));
            File.Delete(file);
        }

        private void showTransfer(bool done)
        {
            MessageBox.Show(done ? "Übertragung abgeschlossen." : "Übertragung fehlgeschlagen.", Title);
        }

        private void butImportIp_Click(object sender, RoutedEventArgs e)
        {
            // The static file actions fill or write the bound collection directly, so the grid
            // follows without rebinding.
            fileAction.ImportIpList(_ipList);
        }

        private void butExportIp_Click(object sender, RoutedEventArgs e)
        {
            fileAction.ExportIpList(_ipList);
        }
    }
}
