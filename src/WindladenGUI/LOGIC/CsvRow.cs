using System.Collections.Generic;

namespace WindladenGUI.LOGIC
{
    /// <summary>
    /// The fields of one line that CsvFileReader read.
    /// </summary>
    public class CsvRow : List<string>
    {
    }
}
