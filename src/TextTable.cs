using System;
using System.IO;
using System.Text;

namespace Sandwichanker
{
    /// <summary>
    /// Loads the text table str[row][spr] from Texte.txt next to the program. The file is UTF-8,
    /// one line per row: the row number, then one column per language, separated by tabs. The
    /// header (row 0) names the languages and serves as the language list of the splash screen.
    /// "\n" in a text stands for a line break. Rows missing from the file are empty texts.
    /// </summary>
    public static class TextTable
    {
        public const string FileName = "Texte.txt";

        public static string[][] Load()
        {
            return Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName));
        }

        public static string[][] Load(string file)
        {
            string[] lines = File.ReadAllLines(file, Encoding.UTF8);
            string[][] rows = new string[lines.Length][];
            int columns = lines[0].Split('\t').Length;
            int last = 0;

            for (int n = 0; n < lines.Length; n++)
            {
                if (lines[n].Trim().Length == 0) continue;
                string[] cells = lines[n].Split('\t');
                int row = n == 0 ? 0 : Convert.ToInt32(cells[0]);
                if (row >= rows.Length) Array.Resize(ref rows, row + 1);
                rows[row] = new string[columns];
                for (int i = 0; i < columns; i++)
                    rows[row][i] = i < cells.Length ? cells[i].Replace("\\n", "\n") : "";
                last = Math.Max(last, row);
            }

            Array.Resize(ref rows, last + 1);
            for (int i = 0; i < rows.Length; i++)
                if (rows[i] == null) rows[i] = new string[columns];
            for (int i = 0; i < rows.Length; i++)
                for (int j = 0; j < columns; j++)
                    if (rows[i][j] == null) rows[i][j] = "";
            return rows;
        }
    }
}
