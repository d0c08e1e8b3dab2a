using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace WindGUIv4.VIEWS
{
    /// <summary>
    /// Interaktionslogik für NewRuleWindow.xaml
    /// </summary>
    public partial class NewRuleWindow : Window
    {
        private Boolean _isService;
        private WindladenGUI.LOGIC.ruleDataGrid _data;
        private WindladenGUI.LOGIC.ruleDataGrid _origData;

        /// <summary>
        /// Default construtor, when creating a new rule
        /// </summary>
        public NewRuleWindow()
        {
            _isService = false;
            _data = new WindladenGUI.LOGIC.ruleDataGrid();
            InitializeComponent();
            this.DataContext = _data;
        }

        /// <summary>
        /// Opens the window for creating a new rule whether to hide the port elements for MIDI routing or not
        /// </summary>
        /// <param name="isExtended">true to show port elements, false to hide port elements</param>
        public NewRuleWindow(Boolean isExtended)
        {
            _isService = false;
            _data = new WindladenGUI.LOGIC.ruleDataGrid();
            InitializeComponent();
            this.DataContext = _data;
            // This must run after InitializeComponent, because it touches named controls and bound
            // properties of _data.
            extendedMidiCheck(isExtended);
        }

        /// <summary>
        /// Selects the whole text when an input field gets keyboard focus
        /// </summary>
        /// <param name="sender">The sending object</param>
        /// <param name="e">The event</param>
        private void TextBox_GotKeyboardFocus( object sender, KeyboardFocusChangedEventArgs e )
        {
            // Typed check, because this handler is attached through the TextBox style and the
            // sender is expected to be a TextBox.
            if (sender is TextBox tb)
            {
                tb.SelectAll();
            }
        }

        /// <summary>
        /// Method for preparing service routes
        /// </summary>
        /// <param name="isChecked">false to prepare the window for service routing or calibration</param>
        /// <param name="isCalib">prepares the calibration window</param>
        private void isServiceRouteCheck(Boolean isChecked, Boolean isCalib)
        {
            if (isChecked == false)
            {
                String strSelect = "";
                String strButtonL = "";

                // The culture name must match exactly; for example "de-AT" or "en-US" falls to the
                // default, which uses the German texts.
                var uiCulture = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();

                if (isCalib)
                {
                    switch (uiCulture)
                    {
                        case "de-DE":
                            strSelect = "Kalibrierung starten";
                            strButtonL = "Abbrechen";
                            break;
                        // Only the neutral "en" culture gets English texts.
                        case "en":
                            strSelect = "Start Calibration";
                            strButtonL = "Abort";
                            break;
                        default:
                            strSelect = "Kalibrierung starten";
                            strButtonL = "Abbrechen";
                            break;
                    }
                }
                else
                {
                    switch (uiCulture)
                    {
                        case "de-DE":
                            strSelect = "Service-Routing einschalten";
                            strButtonL = "Service-Routing speichern";
                            break;
                        case "en":
                            strSelect = "Switch on Service-Routing";
                            strButtonL = "Save Service-Routing";
                            break;
                        default:
                            strSelect = "Service-Routing einschalten";
                            strButtonL = "Service-Routing speichern";
                            break;
                    }

                    // Only the service-routing layout sets _isService, so the calibration layout's
                    // abort does not write back into the original.
                    _isService = true;
                }

                butAdd.Content = strSelect;
                butAbort.Content = strButtonL;
                // Hidden keeps the grid cells' space so the remaining routing columns stay
                // aligned; the register group is collapsed and takes no space.
                tbRecvPort.Visibility = Visibility.Hidden;
                labelTonPort.Visibility = Visibility.Hidden;
                tbTransp.Visibility = Visibility.Hidden;
                labelTransp.Visibility = Visibility.Hidden;
                gbComment.Visibility = Visibility.Hidden;
                gbRegister.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Method to hide port elements
        /// </summary>
        /// <param name="isExtended">false to hide port elements, true to leave them as they are</param>
        private void extendedMidiCheck(Boolean isExtended)
        {
            if (isExtended == false)
            {
                tbRegPort.Visibility = Visibility.Collapsed;
                tbRecvPort.Visibility = Visibility.Collapsed;
                labelTonPort.Visibility = Visibility.Collapsed;
                labelRegPort.Visibility = Visibility.Collapsed;
                // Hidden port fields are set to "0", so the hidden inputs hold a defined value and
                // do not keep validation errors that would block adding.
                _data.dgStopPort = "0";
                _data.dgRecvPort = "0";
            }
        }

        /// <summary>
        /// Opens the window for modifying a rule
        /// </summary>
        /// <param name="data">object with data to be loaded when modifying</param>
        public NewRuleWindow(WindladenGUI.LOGIC.ruleDataGrid data, Boolean isExtended)
        {
            // The original reference is kept, and the window edits a copy.
            _origData = data;
            _data = data.copy();
            InitializeComponent();
            this.DataContext = _data;
            extendedMidiCheck(isExtended);
        }

        /// <summary>
        /// Opens the window for service rules
        /// </summary>
        /// <param name="data">object with data to be loaded for service rule</param>
        /// <param name="isService">true for service rule</param>
        /// <param name="isCalib">true for calibration window</param>
        public NewRuleWindow(WindladenGUI.LOGIC.ruleDataGrid data, Boolean isExtended, Boolean isService, Boolean isCalib)
        {
            // Bindings edit this copy, not the caller's object; data itself is kept in _origData
            // so the abort path can write into it.
            _data = data.copy();

            _origData = data;

            InitializeComponent();
            this.DataContext = _data;
            cbMode.IsEnabled = false;
            // isExtended is passed as isChecked, so the service/calibration layout is applied only
            // when isExtended is false; isService is not read here.
            isServiceRouteCheck(isExtended, isCalib);
        }

        /// <summary>
        /// Adds new rule and closes the window, passes the return value to the main window as data
        /// </summary>
        /// <param name="sender">The sending object</param>
        /// <param name="e">The event</param>
        private void butAddRouting_Click(Object sender, RoutedEventArgs e)
        {
            // Only the command path is wired to butAdd; this handler leaves returnType true and
            // returnData as a detached copy, so later edits to _data do not reach the caller.
            saveDataToStruct();
            returnType = true;
            this.Close();
        }

        /// <summary>
        /// Aborts adding a rule and closes the window
        /// </summary>
        /// <param name="sender">The sending object</param>
        /// <param name="e">The event</param>
        private void butAbort_Click(Object sender, RoutedEventArgs e)
        {
            // In service mode, abort still writes the current field values into the caller's
            // original object, so the caller sees the edits even though returnType is false.
            if (_isService == true)
            {
                this.saveDataToStruct(_origData);
            }

            returnType = false;
            this.Close();
        }

        public WindladenGUI.LOGIC.ruleDataGrid returnData { get; set; }

        public Boolean returnType { get; set; }

        private void saveDataToStruct()
        {
            _data.dgStopPort = tbRegPort.Text;
            _data.dgStopChn = tbRegChn.Text;
            _data.dgStopNote = tbRegNote.Text;
            _data.dgRecvPort = tbRecvPort.Text;
            _data.dgRecvChn = tbRecvChn.Text;
            _data.dgStartNote = tbStartNote.Text;
            _data.dgEndNote = tbEndNote.Text;
            // Casting SelectedItem throws if a combo box has no selection; unboxing a null into an
            // enum fails.
            _data.SelectedBankStart = (WindGUIv4.UTILITIES.EBANK)cbStartBank.SelectedItem;
            _data.SelectedBankEnd = (WindGUIv4.UTILITIES.EBANK)cbEndBank.SelectedItem;
            _data.dgFirstOut = tbFirstOut.Text;
            _data.dgTransposition = tbTransp.Text;
            _data.SelectedPlayMode = (WindGUIv4.UTILITIES.EPLAYMODE)cbPlayMode.SelectedItem;
            _data.SelectedModus = (WindGUIv4.UTILITIES.EMODUS)cbMode.SelectedItem;
            _data.dgComment = tbComment.Text;
            // Every saved rule leaves the dialog unchecked, whatever dgChecked held before.
            _data.dgChecked = false;
            // The caller gets a copy, so it does not share the instance that stays bound to this
            // window.
            returnData = _data.copy();
            return;
        }

        private void saveDataToStruct(WindladenGUI.LOGIC.ruleDataGrid tmp)
        {
            tmp.dgStopPort = tbRegPort.Text;
            tmp.dgStopChn = tbRegChn.Text;
            tmp.dgStopNote = tbRegNote.Text;
            tmp.dgRecvPort = tbRecvPort.Text;
            tmp.dgRecvChn = tbRecvChn.Text;
            tmp.dgStartNote = tbStartNote.Text;
            tmp.dgEndNote = tbEndNote.Text;
            tmp.SelectedBankStart = (WindGUIv4.UTILITIES.EBANK)cbStartBank.SelectedItem;
            tmp.SelectedBankEnd = (WindGUIv4.UTILITIES.EBANK)cbEndBank.SelectedItem;
            tmp.dgFirstOut = tbFirstOut.Text;
            tmp.dgTransposition = tbTransp.Text;
            tmp.SelectedPlayMode = (WindGUIv4.UTILITIES.EPLAYMODE)cbPlayMode.SelectedItem;
            tmp.SelectedModus = (WindGUIv4.UTILITIES.EMODUS)cbMode.SelectedItem;
            tmp.dgComment = tbComment.Text;
            tmp.dgChecked = false;
            return;
        }

        /// <summary>
        /// AllowToAdd Execution, checks for errors in the input fields
        /// </summary>
        /// <param name="sender">The sending object</param>
        /// <param name="e">The event</param>
        private void AllowToAdd_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Validation comes only from the INotifyDataErrorInfo state of _data; while any bound
            // field has an error, the default button and the command stay disabled.
            e.CanExecute = !_data.HasErrors;
        }

        /// <summary>
        /// AllowToAdd quits the window itself and passes the return value
        /// </summary>
        /// <param name="sender">The sending object</param>
        /// <param name="e">The event</param>
        private void AllowToAdd_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Fields are read back from the controls rather than relying on the bindings, so
            // hidden or collapsed fields also go into the result.
            saveDataToStruct();
            returnType = true;
            this.Close();
        }
    }

    public static class CustomCommands
    {
        /// <summary>
        /// The name and owner type identify this command in the window's CommandBinding; executing
        /// it goes through AllowToAdd_CanExecute first.
        /// </summary>
        public static readonly RoutedUICommand AllowToAdd = new RoutedUICommand
            (
                "AllowToAdd",
                "AllowToAdd",
                typeof(CustomCommands)
            );
    }
}
