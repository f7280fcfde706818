/*
 * Holds paper formats parsed from a configuration string of the form
 * "name;width;height|name;width;height" and exposes them as the sequence that PaperSizeSelector
 * accepts.
 */
using System.Collections.Generic;
using System.Linq;

namespace Valrizo.T4I.AutoProperties.PaperSize
{
    internal class PaperSizeTable
    {
        readonly List<PaperSize> paperSizes;

        public PaperSizeTable()
        {
            this.paperSizes = new List<PaperSize>();
        }

        /// <summary>
        /// Marked obsolete with the error flag set, so any use of it fails to compile.
        /// </summary>
        [System.Obsolete("Unused method", true)]
        public string[][] Data
        {
            get
            {
                var rows = this.paperSizes.Count - 1;
                var tableData = new string[rows][];

                for (var i = 0; i < rows; i++)
                {
                    tableData[i] = new[]
                    {
                        this.paperSizes[i].Name, this.paperSizes[i].Width.ToString(), this.paperSizes[i].Height.ToString()
                    };
                }

                return tableData;
            }
        }

        public IEnumerable<PaperSize> PaperSizes
        {
            get { return this.paperSizes; }
        }

        /// <summary>
        /// Splits on "|" into entries and on ";" into fields, and widths and heights go through
        /// double.Parse with the current culture. An entry with fewer than three fields or a
        /// non-numeric size therefore throws, and no table is returned. Example:
        /// "A4;210;297|A3;297;420" gives two entries.
        /// </summary>
        public static PaperSizeTable Parse(string configString)
        {
            var paperSizeTable = new PaperSizeTable();
            var lines = configString.Split("|".ToCharArray());
            foreach (var line in lines)
            {
                var array = line.Split(";".ToCharArray());
                var name = array[0];
                var width = double.Parse(array[1]);
                var height = double.Parse(array[2]);
                paperSizeTable.paperSizes.Add(new PaperSize(name, width, height));
            }
            return paperSizeTable;
        }

        /// <summary>
        /// Reverses the splitting done in Parse for string rows, joining fields with ";" and rows
        /// with "|".
        /// </summary>
        public string ToString(string[][] lines)
        {
            return string.Join("|", lines.Select(l => string.Join(";", l)));
        }
    }
}
