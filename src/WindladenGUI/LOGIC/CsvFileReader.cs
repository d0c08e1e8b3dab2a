using System.IO;
using System.Text;

namespace WindladenGUI.LOGIC
{
    /// <summary>
    /// Reads a comma-separated file line by line. A double-quoted field may hold commas and
    /// doubled quotes; a semicolon is no separator.
    /// </summary>
    public class CsvFileReader : StreamReader
    {
        public CsvFileReader(Stream stream) : base(stream)
        {
        }

        /// <summary>
        /// Clears the row and fills it with the fields of the next line. Returns false only at the
        /// end of the stream; an empty line gives one empty field.
        /// </summary>
        public bool ReadRow(CsvRow row)
        {
            row.Clear();
            string line = ReadLine();
            if (line == null)
            {
                return false;
            }

            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"')
                {
                    field.Append('"');
                    i++;
                }
                else if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (c == ',' && !quoted)
                {
                    row.Add(field.ToString());
                    field.Clear();
                }
                else
                {
                    field.Append(c);
                }
            }
            row.Add(field.ToString());
            return true;
        }
    }
}
