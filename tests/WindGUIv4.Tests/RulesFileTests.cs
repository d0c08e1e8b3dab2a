/*
 * Tests of the semicolon-separated rules file and of CsvFileReader. fileAction saves rule rows and
 * three header values, then loads them back into the plain lists and ref strings held in the
 * fields. FileDialog.Answer supplies, for the dialog with the given title, the path or null to use
 * in the using block. xUnit makes a new instance for each test, so every test starts with one THC
 * entry and one note-off entry.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using WindGUIv4.UTILITIES;
using WindladenGUI.LOGIC;
using Xunit;

namespace WindGUIv4.Tests
{
    public class RulesFileTests
    {
        private readonly fileAction _file = new fileAction();
        private readonly List<int> _thc = new List<int> { 9 };
        private readonly List<bool> _noteOff = new List<bool> { true };
        private readonly List<List<string>> _rules = new List<List<string>>();
        private string _chest = "", _project = "", _version = "";

        /// <summary>
        /// A null text only picks a name and leaves the file for saveRules to create.
        /// </summary>
        private static string tempFile(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
            if (text != null)
            {
                File.WriteAllText(path, text);
            }
            return path;
        }

        private bool load(string path)
        {
            using (FileDialog.Answer("Open", path))
            {
                // loadRules reports success as its return value. On a successful load it fills the
                // lists and the three ref strings.
                return _file.loadRules(_thc, _noteOff, _rules, ref _chest, ref _project, ref _version);
            }
        }

        [Fact]
        public void SavedRulesLoadBack()
        {
            // Two rows are fully set, one with a comma in its comment. A third has only a comment
            // and shows how unset fields are written.
            var rules = new ObservableCollection<ruleDataGrid>
            {
                new ruleDataGrid { dgStopPort = "1", dgStopChn = "2", dgStopNote = "3", dgRecvPort = "4", dgRecvChn = "5", dgStartNote = "36", dgEndNote = "96",
                    SelectedBankStart = EBANK.E_BANK_A, SelectedBankEnd = EBANK.E_BANK_C, dgFirstOut = "7", dgTransposition = "-12",
                    SelectedPlayMode = EPLAYMODE.E_PLY_1, SelectedModus = EMODUS.E_MOD_2, dgComment = "Hauptwerk, links" },
                new ruleDataGrid { dgStopPort = "0", dgStopChn = "16", dgStopNote = "127", dgRecvPort = "0", dgRecvChn = "1", dgStartNote = "0", dgEndNote = "12",
                    SelectedBankStart = EBANK.E_BANK_F, SelectedBankEnd = EBANK.E_BANK_H, dgFirstOut = "40", dgTransposition = "0",
                    SelectedPlayMode = EPLAYMODE.E_PLY_2, SelectedModus = EMODUS.E_MOD_0, dgComment = "" },
                new ruleDataGrid { dgComment = "ohne Kanal" }
            };
            string path = tempFile(null);
            using (FileDialog.Answer("Routing Parameters", path))
            {
                _file.saveRules(rules, "Truhe 2", "P-17", "3");
            }

            Assert.True(load(path));
            // Each loaded row has fourteen strings in column order. Banks come back as letters,
            // and play mode and modus as numbers, so E_MOD_2 becomes "2". The bare row gives
            // blanks, bank A and zeros.
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "36", "96", "A", "C", "7", "-12", "1", "2", "Hauptwerk, links" }, _rules[0]);
            Assert.Equal(new[] { "0", "16", "127", "0", "1", "0", "12", "F", "H", "40", "0", "2", "0", "" }, _rules[1]);
            Assert.Equal(new[] { "", "", "", "", "", "", "", "A", "A", "", "", "0", "0", "ohne Kanal" }, _rules[2]);
            Assert.Equal(new[] { "Truhe 2", "P-17", "3" }, new[] { _chest, _project, _version });
            // The file has no THC or NOTEOFF line, yet the lists that held 9 and true are now
            // empty. loadRules therefore clears them before reading.
            Assert.Empty(_thc);
            Assert.Empty(_noteOff);
            File.WriteAllText(path, "");    // saving over the loaded file, as saveRules does
        }

        [Fact]
        public void ThcAndNoteOffLinesFillTheirLists()
        {
            // A NOTEOFF value of 1 is true and any other digit false, so the "2" in third place
            // gives false.
            Assert.True(load(tempFile("THC;1;2;3;4;5;6;7;-8\nNOTEOFF;1;0;2;1;1;0;0;1\n")));
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, -8 }, _thc);
            Assert.Equal(new[] { true, false, false, true, true, false, false, true }, _noteOff);
        }

        [Fact]
        public void ShortThcLineOrCancelFailsTheLoad()
        {
            string path = tempFile("THC;1;2;3\n");
            // The three-value THC line fails the load, but _thc then holds 1, 2 and 3: it was
            // cleared and filled up to the point of failure.
            Assert.False(load(path));
            File.WriteAllText(path, "");    // the failed load let the file go
            _thc.Add(4);
            // Cancelling makes loadRules return false and leaves the lists as they are, including
            // the added 4.
            Assert.False(load(null));
            Assert.Equal(new[] { 1, 2, 3, 4 }, _thc);
        }

        [Fact]
        public void CsvRowsSplitOnCommasOutsideQuotes()
        {
            // The text contains a semicolon field with commas, a quoted cell with a comma and
            // doubled quotes, an empty line, and a last line without a newline.
            string text = "RULE;1;2,\"a,\"\"b\"\"\",c\n\nlast";
            var reader = new CsvFileReader(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(text)));
            var row = new CsvRow();
            Assert.True(reader.ReadRow(row));
            // Only commas outside quotes split a row. Semicolons stay in the cell, the enclosing
            // quotes go, and a doubled quote becomes one.
            Assert.Equal(new[] { "RULE;1;2", "a,\"b\"", "c" }, row);
            Assert.True(reader.ReadRow(row));
            // An empty line gives one empty cell. ReadRow returns false only at the end of the
            // stream.
            Assert.Equal(new[] { "" }, row);
            Assert.True(reader.ReadRow(row));
            Assert.Equal(new[] { "last" }, row);
            Assert.False(reader.ReadRow(row));
        }
    }
}
