/*
 * Maps a sheet's width and height to a paper format name from a list of PaperSize entries, or to
 * text built from a custom format string when no entry fits. PaperSize only holds a name and its
 * dimensions. PaperSizeSelector checks the dimensions as given, then rotated, and only then falls
 * back to the format.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Valrizo.T4I.AutoProperties.PaperSize
{
    public class PaperSize
    {

        public PaperSize(string name, double width, double height)
        {
            this.Name = name;
            this.Width = width;
            this.Height = height;
        }

        public double Height
        {
            get; set;
        }

        public string Name
        {
            get; set;
        }

        public double Width
        {
            get; set;
        }
    }

    public class PaperSizeSelector
    {

        private readonly string customFormat;
        private readonly IEnumerable<PaperSize> paperSizes;

        public PaperSizeSelector(IEnumerable<PaperSize> paperSizes, string customFormat)
        {
            this.paperSizes = paperSizes;
            this.customFormat = this.GetCustomFormat(customFormat);
        }

        /// <summary>
        /// Example: with an A4 entry of 210 by 297, both (210, 297) and (297, 210) return "A4",
        /// while (100, 50) returns string.Format(customFormat, 100, 50), such as "100-50" with the
        /// fallback format.
        /// </summary>
        public string GetPaperSize(double width, double height)
        {
            string paperName = null;
            paperName = this.Compare(width, height);
            if (paperName == null)
            {
                paperName = this.Compare(height, width);
            }
            if (paperName == null)
            {
                paperName = string.Format(this.customFormat, width, height);
            }
            return paperName;
        }

        /// <summary>
        /// Matching needs exact double equality. The loop never stops early, so when several
        /// entries match, the last one's name wins; null means no entry matched.
        /// </summary>
        private string Compare(double width, double height)
        {
            string value = null;

            foreach (PaperSize paperSize in this.paperSizes)
            {
                if (width == paperSize.Width && height == paperSize.Height)
                {
                    value = paperSize.Name;
                }
            }
            return value;
        }

        /// <summary>
        /// A placeholder whose index starts with a digit from 2 to 9, such as "{2}", would make
        /// string.Format throw when only width and height are supplied, so such input is replaced
        /// by "{0}-{1}"; "{0}x{1}" is kept unchanged.
        /// </summary>
        private string GetCustomFormat(string input)
        {
            var pattern = "^.*([{][2-9][0-9]*[}]).*$";
            string value = null;
            if (Regex.Matches(input, pattern).Count == 0)
            {
                value = input;
            }
            else
            {
                value = "{0}-{1}";
            }
            return value;
        }
    }
}
