/*
 * Converts between the pipe-and-semicolon format string and a jagged array of rows; ToLines and
 * ToString reverse each other.
 */
using System.Linq;

namespace Valrizo.T4I.AutoProperties.PaperSize
{
    internal class SheetSizeValueFormatter
    {
        /// <summary>
        /// Each row keeps as many fields as its line has, and an empty input gives one row holding
        /// a single empty field.
        /// </summary>
        public string[][] ToLines(string value)
        {
            var lines = value.Split("|".ToCharArray());
            var data = new string[lines.Length][];
            for (int i = 0; i < lines.Length; i++)
            {
                var fields = lines[i].Split(";".ToCharArray());
                data[i] = fields;
            }

            return data;
        }

        public string ToString(string[][] lines)
        {
            return string.Join("|", lines.Select(l => string.Join(";", l)));
        }
    }
}
