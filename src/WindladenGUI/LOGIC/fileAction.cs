/*
 * Moves routing rules, program settings and IP lists between UI collections, files and the module.
 * Routing rules travel as semicolon-separated text: createRoutingString builds it from grid rows,
 * saveRules writes it, and loadRules parses it back into caller-owned lists and ref strings.
 * Settings go out through saveProgramSettings and GenerateJSON as indented JSON whose Parameter,
 * NoteStrict and AllNotesOff keys jsonData maps back when loadProgramSettings reads a file. The
 * module exchanges parameter data over FTP, with uploadSelectedData writing and downloadParameter
 * reading the same tmp.data file. The loaders and FTP transfers catch errors and report them
 * through a false result or unchanged input, while the save paths let exceptions reach the caller.
 */
using System.IO;
using System;
using System.Collections.Generic;
using WindGUIv4.UTILITIES;
using System.Linq;
using System.Collections.ObjectModel;
using System.Net;
using System.Windows;
using System.Windows.Forms;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Net.NetworkInformation;
using System.Text;

namespace WindladenGUI.LOGIC
{
    /// <summary>
    /// Holds no state, so each call depends only on its arguments and the dialogs it opens.
    /// </summary>
    public class fileAction
    {
        public fileAction()
        {
        }
        /// <summary>
        /// Fills the three caller-owned lists in place and sets the ref strings from keyed rows.
        /// Returns true when a chosen file was read, even if it held no keyed rows, and false on
        /// cancel or any exception. A ref string keeps its old value if its key is absent, and a
        /// parse failure returns false with the lists holding only the rows read before it.
        /// </summary>
        public bool loadRules(List<int> dataTHC, List<bool> dataAllNotesOff, List<List<string>> dataRules, ref string _name, ref string projNo, ref string _routingVers)
        {
            List<string> data = new List<string>();
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "csv Dateien (*.csv)|*.csv|Alle Dateien (*.*)|*.*";
            openFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (openFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string filePath = openFile.FileName;
                try
                {
                    //Read the contents of the file into a stream
                    var stream = File.Open(filePath, FileMode.Open);
                    CsvFileReader csvReader = new CsvFileReader(stream);

                    CsvRow rowData = new CsvRow();

                    if (csvReader != null)
                    {

                        // Cleared only once the file is open, so a load replaces the previous
                        // rules instead of appending, while a file that fails to open leaves them
                        // untouched.
                        dataTHC.Clear();
                        dataAllNotesOff.Clear();
                        dataRules.Clear();

                        while (csvReader.ReadRow(rowData))
                        {
                            // The CSV fields of each row are joined again, so a comma in a comment
                            // stays; the real fields are split on ';' below, which relies on the
                            // CSV reader not splitting on semicolons.
                            data.Add(string.Join(",", rowData));
                        }
                        // Closed before parsing, so the file can be saved again after loading.
                        csvReader.Dispose();
                        // Each joined row is split on ';': the row THC;1;2;3;4;5;6;7;8 gives the
                        // keyword in element 0 and eight values in elements 1 to 8. Rows whose
                        // first field is no keyword, such as the '#' lines createRoutingString
                        // writes or its closing blank line, are skipped.
                        foreach (string processString in data)
                        {
                            string[] _text = processString.Split(';');

                            if (_text.ElementAt(0) == "RULE")
                            {
                                List<string> list = new List<string>();

                                // start index is at 1, because 0 is the key word "RULE" instead of the data
                                for (int i = 1; i < _text.Length; i++)
                                {
                                    list.Add(_text.ElementAt(i));

                                }

                                // One inner list per RULE row, so dataRules keeps file order and
                                // each list holds the columns in the order createRoutingString
                                // writes them.
                                dataRules.Add(list);
                            }
                            else if (_text.ElementAt(0) == "THC")
                            {
                                // Exactly fields 1 to 8 are read; a THC row with fewer than nine
                                // fields or a non-integer field throws, and loadRules returns
                                // false. A second THC row appends eight more values.
                                for(int i = 1; i < 9; i++)
                                {
                                    dataTHC.Add(int.Parse(_text.ElementAt(i)));
                                }
                                
                            }
                            else if (_text.ElementAt(0) == "NOTEOFF")
                            {
                                for(int i = 1; i < 9; i++)
                                {
                                    // Field value 1 becomes true and any other integer false, so
                                    // NOTEOFF;1;0;2;1;0;0;0;0 yields true, false, false, true and
                                    // four false.
                                    if(int.Parse(_text.ElementAt(i)) == 1)
                                    {
                                        dataAllNotesOff.Add(true);
                                    }
                                    else
                                    {
                                        dataAllNotesOff.Add(false);
                                    }
                                }

                            }
                            else if (_text.ElementAt(0) == "PROJECT")
                            {
                                // Only field 1 is used; if several PROJECT, CHEST or VERSION rows
                                // appear, the last one wins.
                                projNo = _text.ElementAt(1);
                            }
                            else if (_text.ElementAt(0) == "CHEST")
                            {
                                _name = _text.ElementAt(1);
                            }
                            else if (_text.ElementAt(0) == "VERSION")
                            {
                                _routingVers = _text.ElementAt(1);
                            }
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            
        }
        /// <summary>
        /// Builds the text loadRules reads back: PROJECT, CHEST and VERSION rows each preceded by a
        /// '#' label, a '#' legend naming the columns, one RULE line per grid row in grid order,
        /// and a closing blank line. Lines are separated by '\n' only.
        /// </summary>
        public string createRoutingString(ObservableCollection<ruleDataGrid> rulesData, string _name, string projNo, string _routingVers)
        {
            string _data = "";

            _data += "# Project\n";
            _data += "PROJECT;" + projNo + "\n";
            _data += "# Chest\n";
            _data += "CHEST;" + _name + "\n";

            _data += "# Version\n";
            _data += "VERSION;" + _routingVers + "\n";

            _data += "# Routing\n#;SP;SCN;SN;RP;RCN;NS;NE;BS;BE;FST;TR;PLYMD;MODUS;COMMENT\n";
            
            #region rule

            for (int i = 0; i < rulesData.Count; i++)
            {
                int.TryParse(rulesData.ElementAt(i).dgRecvChn, out int recv);
                // recv and send are computed but the line below writes the raw grid strings, so
                // an empty or non-numeric channel is written as it stands.
                int.TryParse(rulesData.ElementAt(i).dgStopChn, out int send);
                send -= 1;

                // Bank enums become letters by offsetting from 'A' (65), the same mapping
                // convertPipeToString uses: value 0 gives 'A', value 2 gives 'C'.
                char bs = (char)(65 + (int)rulesData.ElementAt(i).SelectedBankStart);
                char be = (char)(65 + (int)rulesData.ElementAt(i).SelectedBankEnd);

                char playMode = '0';

                // Only the three listed play modes map to their digit; any other value is written
                // as '0'.
                switch (rulesData.ElementAt(i).SelectedPlayMode)
                {
                    case EPLAYMODE.E_PLY_0:
                        playMode = '0';
                        break;
                    case EPLAYMODE.E_PLY_1:
                        playMode = '1';
                        break;
                    case EPLAYMODE.E_PLY_2:
                        playMode = '2';
                        break;
                    default:
                        playMode = '0';
                        break;
                }

                // The modus enum is written as its integer value, not its name.
                int modus = (int)rulesData.ElementAt(i).SelectedModus;

                // Grid strings are joined unescaped in legend order, so a ';' typed into dgComment
                // becomes an extra field when loadRules splits the line.
                _data += "RULE" + ";" + rulesData.ElementAt(i).dgStopPort + ";" + rulesData.ElementAt(i).dgStopChn + ";" +
                    rulesData.ElementAt(i).dgStopNote + ";" + rulesData.ElementAt(i).dgRecvPort + ";" + 
                    rulesData.ElementAt(i).dgRecvChn + ";" + rulesData.ElementAt(i).dgStartNote + ";" +
                    rulesData.ElementAt(i).dgEndNote + ";" + 
                    bs.ToString() + ";" + be.ToString() + ";" + rulesData.ElementAt(i).dgFirstOut + ";" +
                    rulesData.ElementAt(i).dgTransposition + ";" + playMode.ToString() + ";" + modus.ToString() + ";" + rulesData.ElementAt(i).dgComment + "\n";
            }
            _data += "\n";
            #endregion

            return _data;
        }

        /// <summary>
        /// A cancelled dialog leaves FileName empty, so nothing is written; an existing file is
        /// replaced, and write errors are not caught here.
        /// </summary>
        public void saveRules(ObservableCollection<ruleDataGrid> rulesData, string _name, string projNo, string _routingVers)
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "csv Dateien (*.csv)|*.csv|Alle Dateien (*.*)|*.*";
            saveFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFile.Title = "Routing Parameters";
            saveFile.ShowDialog();

            if (saveFile.FileName != null && saveFile.FileName != "")
            {
                File.WriteAllText(saveFile.FileName, createRoutingString(rulesData, _name, projNo, _routingVers));
            }
        }

        /// <summary>
        /// Starts from a jsonData wrapping the caller's current values as the fallback. On success
        /// it passes the loaded NoteStrict and AllNotesOff values to setAll on the caller's
        /// existing objects, sets isAllCorrect to true and returns the file's Parameter list. On
        /// failure it sets isAllCorrect to false and returns _modulDataSet as passed.
        /// </summary>
        public IList<paramDataSet> loadProgramSettings(IList<paramDataSet> _modulDataSet, modus modus, boolProperty noteStrict, boolProperty allNotesOff, ref bool isAllCorrect)
        {
            jsonData deserializedSettings = new jsonData(_modulDataSet, noteStrict, allNotesOff);

            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "json Dateien (*.json)|*.json|Alle Dateien (*.*)|*.*";
            openFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFile.Title = "Import";

            openFile.ShowDialog();

            // A cancelled dialog leaves FileName empty rather than null, so this branch is still
            // taken and the read below throws into the catch.
            if (openFile.FileName != null)
            {
                string jsonFile = openFile.FileName;
                try
                {
                    // JSON keys are matched through jsonData's JsonPropertyName attributes; keys
                    // it has no property for, such as THC and GlobalAllNotesOff in files from
                    // saveProgramSettings, are ignored under the serializer's default settings.
                    deserializedSettings = JsonSerializer.Deserialize<jsonData>(File.ReadAllText(jsonFile));

                    noteStrict.setAll(deserializedSettings.noteStrict);
                    allNotesOff.setAll(deserializedSettings.allNoteOff);
                    isAllCorrect = true;
                    return deserializedSettings.modulData;
                }
                catch
                {
                    isAllCorrect = false;
                    noteStrict = deserializedSettings.noteStrict;
                    allNotesOff = deserializedSettings.allNoteOff;
                    return _modulDataSet;
                }
            }
            else
            {
                noteStrict = deserializedSettings.noteStrict;
                allNotesOff = deserializedSettings.allNoteOff;
                isAllCorrect = false;
                return _modulDataSet;
            }
        }

        /// <summary>
        /// Downloads tmp.data from the module at ipSource into a file the user chooses. Returns false
        /// if the dialog is cancelled or the transfer fails.
        /// </summary>
        public bool downloadParameter(string ipSource)
        {
            //FTP OPTIONS -> UserName & Password

            SaveFileDialog saveFile = new SaveFileDialog()
            {
                Filter = "Parameter (*.data)|*.data",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                Title = "Export Parameter"
            };

            // Returns before any network work when the user cancels.
            if(saveFile.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            string filePath = saveFile.FileName;

            string ftpUserName = "<FTP_USER>";
            string ftpPassword = "<FTP_PASSWORD>";

            //DOWNLOAD PART
            string downloadURL = "ftp://" + ipSource + "/tmp.data";

            try
            {
                // Passive mode has the client open the data connection, binary mode keeps the
                // bytes unchanged, and KeepAlive false closes the control connection after this
                // single request.
                FtpWebRequest reqFTP = (FtpWebRequest)FtpWebRequest.Create(downloadURL);
                reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;
                reqFTP.Credentials = new NetworkCredential(ftpUserName, ftpPassword);
                reqFTP.UsePassive = true;
                reqFTP.UseBinary = true;
                reqFTP.KeepAlive = false;

                // GetResponse connects and starts the download; an FTP error status surfaces as a
                // WebException.
                using (FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        // The file is written only once the whole transfer has arrived, so a
                        // failed transfer leaves no truncated file behind.
                        MemoryStream fileData = new MemoryStream();
                        stream.CopyTo(fileData);
                        File.WriteAllBytes(filePath, fileData.ToArray());
                    }
                }
                return true;
            }
            catch (WebException)
            {
                // Network failures and any other error, such as a failed file write, both end in
                // false.
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Stores a user-chosen local file on the module under exportName through FTP port 21. A
        /// cancelled dialog leaves FileName empty, so reading the file throws and false is returned
        /// before any connection is opened. A successful upload writes the server status to the
        /// console and returns true.
        /// </summary>
        public bool uploadData(string exportName, string _ip)
        {
            //uploadData, file IP-Address, FTP UserName, FTP Password

            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "Parameter (*.data)|*.data";
            openFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFile.Title = "Import";

            openFile.ShowDialog();

            if (openFile.FileName != null)
            {
                string filePath = openFile.FileName;
                try
                { 
                    string ftpPort = ":21";
                    string ftpAddress = "ftp://" + _ip + ftpPort;

                    string ftpUserName = "<FTP_USER>";
                    string ftpPassword = "<FTP_PASSWORD>";

                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpAddress + "/" + exportName);
                    request.Method = WebRequestMethods.Ftp.UploadFile;
                    request.Credentials = new NetworkCredential(ftpUserName, ftpPassword);
                    request.UsePassive = true;
                    request.UseBinary = true;
                    request.KeepAlive = false;

                    // The file's bytes are sent as they are on disk.
                    byte[] fileContents = File.ReadAllBytes(filePath);
                    request.ContentLength = fileContents.Length;

                    using (Stream requestStream = request.GetRequestStream())
                    {
                        requestStream.Write(fileContents, 0, fileContents.Length);
                    }

                    // Fetching the response after the request stream is closed completes the
                    // upload; a rejected transfer throws into the catch below.
                    using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                    {
                        Console.WriteLine("Upload File Complete, status " + response.StatusDescription);
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Uploads a string as tmp.data, the file downloadParameter fetches, without a dialog; the
        /// same port, credentials and transfer settings as uploadData apply.
        /// </summary>
        public bool uploadSelectedData(string data, string _ip)
        {
            //uploadData, file IP-Address, FTP UserName, FTP Password
            try
            {
                string ftpPort = ":21";
                string ftpAddress = "ftp://" + _ip + ftpPort;

                string ftpUserName = "<FTP_USER>";
                string ftpPassword = "<FTP_PASSWORD>";

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpAddress + "/tmp.data");
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.Credentials = new NetworkCredential(ftpUserName, ftpPassword);
                request.UsePassive = true;
                request.UseBinary = true;
                request.KeepAlive = false;

                // Encoding.UTF8.GetBytes emits no byte-order mark, so the module receives exactly
                // the string's characters.
                byte[] fileContents = Encoding.UTF8.GetBytes(data);
                request.ContentLength = fileContents.Length;

                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(fileContents, 0, fileContents.Length);
                }

                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    Console.WriteLine("Upload File Complete, status " + response.StatusDescription);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes selected parameter rows and optional sections as one indented JSON object to
        /// filePath, replacing any existing file. The Parameter key is always present; THC,
        /// NoteStrict, AllNotesOff and GlobalAllNotesOff are added only when their export flag is
        /// true.
        /// </summary>
        public void GenerateJSON(
            string filePath,
            boolProperty noteStrict, bool exportNoteStrict,
            boolProperty allNotesOff, bool exportAllNotesOff,
            thc thcData, bool exportTHC,
            GlobalAllNotesOff globalAllNotesOffData, bool exportResetGlobalAllNotesOff,
            IList<paramDataSet> dataList,
            IEnumerable<int> indicesToInclude = null,
            IEnumerable<string> propertiesToInclude = null)
        {
            // wenn keine Indices angegeben, dann alle
            IList<paramDataSet> filteredData;
            if (indicesToInclude != null)
            {
                // Indices outside the list are dropped, order follows indicesToInclude and a
                // duplicate index repeats a row: indices 0 to 95 over a 40-row list give 40
                // entries.
                filteredData = indicesToInclude
                    .Where(i => i >= 0 && i < dataList.Count)
                    .Select(i => dataList[i])
                    .ToList();
            }
            else
            {
                filteredData = dataList;
            }

            // erstelle neue Liste mit gefilterten Objekten
            var filteredList = new List<Dictionary<string, object>>();

            foreach (var data in filteredData)
            {
                var filteredObj = new Dictionary<string, object>();

                // Filtere die Properties, falls propertiesToInclude angegeben wurde
                foreach (var prop in typeof(paramDataSet).GetProperties())
                {
                    if (propertiesToInclude == null || propertiesToInclude.Contains(prop.Name))
                    {
                        filteredObj[prop.Name] = prop.GetValue(data);
                    }
                }

                filteredList.Add(filteredObj); // gefilterte Objekt zur Liste hinzufügen
            }

            // erstelle gefiltertes JSON-Objekt
            var filteredJSON = new Dictionary<string, object>
            {
                { "Parameter", filteredList } // gefilterte Liste mit Parametern
            };

            // wenn THC, weiteres Objekt hinzufügen
            if (exportTHC == true)
            {
                // Values are stored as object, so the serializer writes each section using its
                // runtime type.
                filteredJSON.Add("THC", thcData);
            }

            // wenn NoteStrict, weiteres Objekt hinzufügen
            if (exportNoteStrict == true)
            {
                filteredJSON.Add("NoteStrict", noteStrict);
            }

            // wenn AllNotesOff, weiteres Objekt hinzufügen
            if (exportAllNotesOff == true)
            {
                filteredJSON.Add("AllNotesOff", allNotesOff);
            }

            // wenn globalAllNotesOff, weiteres Objekt hinzufügen
            if (exportResetGlobalAllNotesOff == true)
            {
                // The section is a plain bool: true when Selected is Inactive and false for every
                // other value.
                if (globalAllNotesOffData.Selected == GlobalAllNotesOff.GlobalAllNotesOffEnum.Inactive)
                {
                    filteredJSON.Add("GlobalAllNotesOff", true);
                }
                else
                {
                    filteredJSON.Add("GlobalAllNotesOff", false);
                }
                
            }

            // erstelle JSON-Optionen mit Indenting
            var options = new JsonSerializerOptions { WriteIndented = true };

            // serialisiere Objekt in Indented JSON-Text
            string jsonStr = JsonSerializer.Serialize(filteredJSON, options);

            // Schreibe JSON-Text in Datei
            File.WriteAllText(filePath, jsonStr);
        }

        public void saveProgramSettings(IList<paramDataSet> _modulDataSet, boolProperty noteStrict, boolProperty allNotesOff, thc _thcData, GlobalAllNotesOff _globalNoteOffData)
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "json Dateien (*.json)|*.json|Alle Dateien (*.*)|*.*";
            saveFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFile.Title = "Export";

            // Nothing is written unless the user confirms with OK; exceptions from GenerateJSON
            // reach the caller.
            if (saveFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (saveFile.FileName != null)
                {
                    string jsonFile = saveFile.FileName;

                    // Export is limited to the first 96 rows, one per pipe, and every optional
                    // section is included.
                    GenerateJSON(jsonFile, noteStrict, true, allNotesOff, true, _thcData, true, _globalNoteOffData, true, _modulDataSet, Enumerable.Range(0, (int)windladeEnums.EWINDMODUL.E_WNROFPIPES), null);

                }
            }
        }

        /// <summary>
        /// Replaces the grid rows with addresses read one per line, where ';' stands for '.'. Each
        /// line is converted and kept only if IPAddress.TryParse accepts it, and the converted
        /// text, not the parsed address, is stored.
        /// </summary>
        public static void ImportIpList(ObservableCollection<IpGridData> data)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "csv Dateien (*.csv)|*.csv|Alle Dateien (*.*)|*.*";
            openFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFile.Title = "IP Import";

            if (openFile.ShowDialog() == DialogResult.OK)
            {
                string filePath = openFile.FileName;
                // Any error is swallowed, so a failure partway through the file leaves the rows
                // added so far and the caller is not told.
                try
                {
                    // The file is opened before the grid is cleared, so a file that fails to open
                    // leaves the grid as it was.
                    var lines = System.IO.File.ReadLines(filePath);
                    data.Clear();
                    for (int i = 0; i < lines.Count(); i++)
                    {
                        string _IP = lines.ElementAt(i);
                        _IP = _IP.Replace(';', '.');
                        if (System.Net.IPAddress.TryParse(_IP, out var ip))
                        {
                            IpGridData _gridData = new IpGridData();
                            _gridData.IpModulInfo = _IP;
                            data.Add(_gridData);
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Writes each row's address as one line with '.' turned into ';', the format ImportIpList
        /// reads back. StreamWriter replaces an existing file and writes UTF-8.
        /// </summary>
        public static void ExportIpList(ObservableCollection<IpGridData> data)
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "csv Dateien (*.csv)|*.csv|Alle Dateien (*.*)|*.*";
            saveFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFile.Title = "IP Export";

            if (saveFile.ShowDialog() == DialogResult.OK && saveFile.FileName != null)
            {
                var exNames = new StreamWriter(saveFile.FileName);

                for (int i = 0; i < data.Count(); i++)
                {
                    string text = data.ElementAt(i).IpModulInfo;

                    // A row whose address was never filled in is written as an empty line.
                    text = text?.Replace('.', ';');

                    exNames.WriteLine(text);
                }
                exNames.Close();
            }
        }
    }

    /// <summary>
    /// Deserialization target for settings files: its properties map to the Parameter, NoteStrict
    /// and AllNotesOff keys GenerateJSON writes. JsonSerializer uses the parameterless constructor,
    /// and the three-argument one builds the fallback in loadProgramSettings.
    /// </summary>
    public class jsonData
    {
        private IList<paramDataSet> _modulData;
        private boolProperty _noteStrictCnt;
        private boolProperty _allNotesOff;

        public jsonData()
        {
            
        }

        public jsonData(IList<paramDataSet> data, boolProperty noteStrict, boolProperty allNotesOff)
        {
            _modulData = data;
            _noteStrictCnt = noteStrict;
            _allNotesOff = allNotesOff;
        }

        [JsonPropertyName("Parameter")]
        public IList<paramDataSet> modulData
        {
            get { return _modulData; }
            set { _modulData = value; }
        }
        [JsonPropertyName("NoteStrict")]
        public boolProperty noteStrict
        {
            get { return _noteStrictCnt; }
            set { _noteStrictCnt = value; }
        }
        [JsonPropertyName("AllNotesOff")]
        public boolProperty allNoteOff
        {
            get { return _allNotesOff; }
            set { _allNotesOff = value; }
        }
    }
}
