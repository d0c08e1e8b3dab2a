using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using WindladenGUI.LOGIC;
using Xunit;

namespace WindGUIv4.Tests
{
    public class TransferTests : IClassFixture<FtpModule>
    {
        private const string Module = "127.0.0.1";
        private readonly FtpModule _module;
        private readonly fileAction _file = new fileAction();

        public TransferTests(FtpModule module)
        {
            _module = module;
        }

        private static string tempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + extension);
        }

        [Fact]
        public void UploadSelectedDataPutsTmpDataOnTheModule()
        {
            // The first argument is the content stored as tmp.data in the server's folder, not a
            // local path.
            Assert.True(_file.uploadSelectedData("{ \"Parameter\": [] }", Module));
            Assert.Equal("{ \"Parameter\": [] }", File.ReadAllText(Path.Combine(_module.Folder, "tmp.data")));
            // Nothing listens on this loopback address.
            Assert.False(_file.uploadSelectedData("x", "127.0.0.2"));
        }

        [Fact]
        public void DownloadParameterSavesTheModulesTmpData()
        {
            File.WriteAllText(Path.Combine(_module.Folder, "tmp.data"), "Parameter vom Modul");
            string path = tempFile(".data");
            using (FileDialog.Answer("Export Parameter", path))
            {
                // downloadParameter fetches tmp.data and writes it to the path that the "Export
                // Parameter" dialog returns.
                Assert.True(_file.downloadParameter(Module));
            }
            Assert.Equal("Parameter vom Modul", File.ReadAllText(path));
            // Nothing listens on this loopback address: the failure is told and no file is left.
            path = tempFile(".data");
            using (FileDialog.Answer("Export Parameter", path))
            {
                Assert.False(_file.downloadParameter("127.0.0.2"));
            }
            // A failed download creates no file at the chosen path.
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void UploadDataPutsTheChosenFileOnTheModule()
        {
            string path = tempFile(".data");
            File.WriteAllText(path, "Parameter für das Modul");
            using (FileDialog.Answer("Import", path))
            {
                // uploadData sends the file chosen in the "Import" dialog under the name given as
                // its first argument.
                Assert.True(_file.uploadData("upload.data", Module));
            }
            Assert.Equal("Parameter für das Modul", File.ReadAllText(Path.Combine(_module.Folder, "upload.data")));
        }

        [Fact]
        public void IpListExportsAndImports()
        {
            var grid = new ObservableCollection<IpGridData>
            {
                new IpGridData { IpModulInfo = "192.0.2.20" },
                new IpGridData { IpModulInfo = "198.51.100.7" }
            };
            string path = tempFile(".csv");
            using (FileDialog.Answer("IP Export", path))
            {
                fileAction.ExportIpList(grid);
            }
            // Each address is written on its own line, with its dots replaced by semicolons.
            Assert.Equal(new[] { "192;0;2;20", "198;51;100;7" }, File.ReadAllLines(path));
            // A line that is no address is appended, so the import must skip it.
            File.AppendAllText(path, "Modul ohne Adresse\n");

            var imported = new ObservableCollection<IpGridData> { new IpGridData { IpModulInfo = "203.0.113.1" } };
            using (FileDialog.Answer("IP Import", path))
            {
                fileAction.ImportIpList(imported);
            }
            // The import replaces the list's earlier entry and drops the line that holds no
            // address.
            Assert.Equal(new[] { "192.0.2.20", "198.51.100.7" }, imported.Select(i => i.IpModulInfo));

            // Cancelling the dialog leaves the two imported entries in place.
            using (FileDialog.Answer("IP Import", null))
            {
                fileAction.ImportIpList(imported);
            }
            Assert.Equal(2, imported.Count);
        }
    }
}
