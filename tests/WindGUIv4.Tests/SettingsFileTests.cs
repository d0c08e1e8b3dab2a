/*
 * Tests of the JSON program-settings file. saveProgramSettings and GenerateJSON write parameter
 * rows and the note-strict, all-notes-off, THC and global values, and loadProgramSettings reads
 * them back. The checks parse the written file with System.Text.Json, which pins its property
 * names and layout. The fields are fresh in each test, with values 1 to 8 and scattered true
 * flags, so that positions can be checked.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using WindladenGUI.LOGIC;
using Xunit;

namespace WindGUIv4.Tests
{
    public class SettingsFileTests
    {
        private readonly fileAction _file = new fileAction();
        private readonly boolProperty _noteStrict = new boolProperty { Values = new[] { true, false, false, false, false, false, false, true } };
        private readonly boolProperty _allNotesOff = new boolProperty { Values = new[] { false, true, false, false, false, false, true, false } };
        private readonly thc _thc = new thc { Values = new[] { 1, 2, 3, 4, 5, 6, 7, 8 } };
        private readonly GlobalAllNotesOff _global = new GlobalAllNotesOff();

        /// <summary>
        /// Each row's Index equals its position, from 0 to count - 1, and this is how the tests
        /// identify rows in the file.
        /// </summary>
        private static List<paramDataSet> parameters(int count)
        {
            return Enumerable.Range(0, count).Select(i => new paramDataSet(i)).ToList();
        }

        private static string tempFile()
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".json");
        }

        /// <summary>
        /// loadProgramSettings returns the list to use from then on and sets isAllCorrect to report
        /// whether the import succeeded.
        /// </summary>
        private IList<paramDataSet> load(string path, IList<paramDataSet> into, boolProperty noteStrict, boolProperty allNotesOff, ref bool isAllCorrect)
        {
            using (FileDialog.Answer("Import", path))
            {
                return _file.loadProgramSettings(into, new modus(), noteStrict, allNotesOff, ref isAllCorrect);
            }
        }

        [Fact]
        public void SaveProgramSettingsWritesTheFirst96RowsAndAllEntries()
        {
            string path = tempFile();
            using (FileDialog.Answer("Export", path))
            {
                // 100 rows are passed in, but the file holds 96 with a last Index of 95. Rows past
                // the 96th are not written.
                _file.saveProgramSettings(parameters(100), _noteStrict, _allNotesOff, _thc, _global);
            }

            JsonElement root = JsonDocument.Parse(File.ReadAllText(path)).RootElement;
            Assert.Equal(96, root.GetProperty("Parameter").GetArrayLength());
            Assert.Equal(95, root.GetProperty("Parameter")[95].GetProperty("Index").GetInt32());
            Assert.Equal(8, root.GetProperty("THC").GetProperty("Values")[7].GetInt32());
            Assert.True(root.GetProperty("NoteStrict").GetProperty("Values")[7].GetBoolean());
            Assert.True(root.GetProperty("AllNotesOff").GetProperty("Values")[6].GetBoolean());
            // Here _global keeps its default selection and the file holds true. In
            // GenerateJsonWritesOnlyTheChosenRowsAndProperties, Active is selected and false is
            // read.
            Assert.True(root.GetProperty("GlobalAllNotesOff").GetBoolean());
        }

        [Fact]
        public void GenerateJsonWritesOnlyTheChosenRowsAndProperties()
        {
            string path = tempFile();
            _global.Selected = GlobalAllNotesOff.GlobalAllNotesOffEnum.Active;
            // The flag after each value decides whether it is written, and only the global one is
            // set. Rows 3, 1 and 9 are requested out of five rows, and only the listed properties
            // are wanted.
            _file.GenerateJSON(path, _noteStrict, false, _allNotesOff, false, _thc, false, _global, true,
                parameters(5), new[] { 3, 1, 9 }, new[] { "Index", "pdAi" });

            JsonElement root = JsonDocument.Parse(File.ReadAllText(path)).RootElement;
            Assert.Equal(new[] { "Parameter", "GlobalAllNotesOff" }, root.EnumerateObject().Select(p => p.Name));
            // The written value is false although Active was selected.
            Assert.False(root.GetProperty("GlobalAllNotesOff").GetBoolean());
            JsonElement[] rows = root.GetProperty("Parameter").EnumerateArray().ToArray();
            // Rows come in the requested order, 3 then 1, without sorting. Index 9 is past the
            // five rows and is dropped without an error.
            Assert.Equal(new[] { 3, 1 }, rows.Select(r => r.GetProperty("Index").GetInt32()));
            Assert.Equal(new[] { "Index", "pdAi" }, rows[0].EnumerateObject().Select(p => p.Name));
        }

        [Fact]
        public void ExportedSettingsImport()
        {
            // The four curve setters need WPF, which Mono lacks: the file leaves them out.
            string[] curve = { "pdThreshold", "pdLinearKnee", "pdLinearOutputMin", "pdLinearOutputMax" };
            // Every other public property of paramDataSet is written.
            string[] properties = typeof(paramDataSet).GetProperties().Select(p => p.Name).Except(curve).ToArray();
            List<paramDataSet> exported = parameters(3);
            exported[2].pdAi = 17;
            exported[1].pdVelMaxNoteOff = 90;
            exported[1].pdRamp = WindGUIv4.UTILITIES.EDYNAMIC.E_DOUTLINEAR;
            string path = tempFile();
            // All four parts are switched on, and a null row selection writes all three rows.
            _file.GenerateJSON(path, _noteStrict, true, _allNotesOff, true, _thc, true, _global, true, exported, null, properties);

            var noteStrict = new boolProperty();
            var allNotesOff = new boolProperty();
            bool isAllCorrect = false;
            // The target holds 96 rows but the result holds three, taken from the file.
            IList<paramDataSet> imported = load(path, parameters(96), noteStrict, allNotesOff, ref isAllCorrect);

            Assert.True(isAllCorrect);
            Assert.Equal(new[] { 0, 1, 2 }, imported.Select(p => p.Index));
            Assert.Equal(17, imported[2].pdAi);
            Assert.Equal(90, imported[1].pdVelMaxNoteOff);
            Assert.Equal(WindGUIv4.UTILITIES.EDYNAMIC.E_DOUTLINEAR, imported[1].pdRamp);
            // The note-strict and all-notes-off values are written into the boolProperty objects
            // passed in.
            Assert.Equal(_noteStrict.Values, noteStrict.Values);
            Assert.Equal(_allNotesOff.Values, allNotesOff.Values);
        }

        [Fact]
        public void FileThatIsNoJsonDoesNotImport()
        {
            string path = tempFile();
            File.WriteAllText(path, "PROJECT;P-17");
            List<paramDataSet> current = parameters(96);
            bool isAllCorrect = true;

            // When the text does not parse, the very list passed in is returned and isAllCorrect
            // turns false.
            Assert.Same(current, load(path, current, _noteStrict, _allNotesOff, ref isAllCorrect));
            Assert.False(isAllCorrect);
        }
    }
}
