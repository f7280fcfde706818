/*
 * Turns a drawing's views and sheets into title-block text: view scales become reduced "a:b" ratio
 * strings and a sheet becomes a paper format name. A scale given as a double is multiplied by 10
 * until both of its terms are whole numbers and is then reduced by their greatest common divisor.
 * When that fails, the view's ScaleString is parsed instead. Format names standard sheet sizes
 * directly and matches custom sheets against ISO side lengths. ScaleSeparator is state shared by
 * every scale string, so callers set it before asking for any scale.
 */
using System;
using Inventor;
using DrwDoc = Inventor.DrawingDocument;

namespace Valrizo.T4I.AutoProperties.Tools
{
    public class DrawingInfo : IDrawingInfo
    {
        /// <summary>
        /// Only the document-wide AllViewScales overload reads this drawing; every other method
        /// works on the sheet or value passed to it.
        /// </summary>
        private readonly DrawingDocument drawing;
        private string strScaleSeparator;

        public DrawingInfo(DrwDoc drawing)
        {
            // This separator is used only for output; input strings are always split on ":"
            // whatever this is set to.
            strScaleSeparator = ":";
            this.drawing = drawing;
        }

        public string ScaleSeparator
        {
            get { return strScaleSeparator; }
            set { strScaleSeparator = value; }
        }

        /// <summary>
        /// Collects each distinct scale across all sheets, in view order. A new value fills the
        /// last slot and the array then grows by one, so the returned array always ends with one
        /// null entry after the scales.
        /// </summary>
        public string[] AllViewScales(bool includeMainScale)
        {
            var aScales = new string[1];
            var CurrScales = new double[1];

            foreach (Sheet oSheet in drawing.Sheets)
            {
                foreach (DrawingView oDView in oSheet.DrawingViews)
                {
                    var bOldScale = false;

                    // Duplicates are found by exact double equality against every scale seen so
                    // far, including the 0 that the first slot holds before any scale is stored.
                    foreach (var t in CurrScales)
                    {
                        if (t == oDView.Scale) bOldScale = true;
                    }

                    if (bOldScale) continue;
                    CurrScales.SetValue(oDView.Scale, CurrScales.Length - 1);
                    Array.Resize(ref CurrScales, CurrScales.Length + 1);

                    // If the double cannot be turned into a ratio, for example when the checked
                    // int casts overflow, the view's own ScaleString is parsed instead.
                    try
                    {
                        aScales.SetValue(GetStringScale(oDView.Scale), aScales.Length - 1);
                        Array.Resize(ref aScales, aScales.Length + 1);
                    }
                    catch (Exception)
                    {
                        aScales.SetValue(GetStringScale(oDView.ScaleString), aScales.Length - 1);
                        Array.Resize(ref aScales, aScales.Length + 1);
                    }
                }
            }

            // Index 0 holds the first distinct scale found, that is the first view on the first
            // sheet; clearing it leaves only the other scales.
            if (!includeMainScale)
            {
                aScales[0] = null;
            }

            return aScales;
        }

        /// <summary>
        /// Works like the document-wide overload but limits the views to one sheet, so index 0 is
        /// that sheet's first view.
        /// </summary>
        public string[] AllViewScales(Sheet sheet, bool IncludeMainScale)
        {
            var aScales = new string[1];
            var currScales = new double[1];

            foreach (DrawingView oDView in sheet.DrawingViews)
            {
                var bOldScale = false;

                foreach (var t in currScales)
                {
                    if (t == oDView.Scale) bOldScale = true;
                }

                if (bOldScale) continue;
                currScales.SetValue(oDView.Scale, currScales.Length - 1);
                Array.Resize(ref currScales, currScales.Length + 1);

                try
                {
                    aScales.SetValue(GetStringScale(oDView.Scale), aScales.Length - 1);
                    Array.Resize(ref aScales, aScales.Length + 1);
                }
                catch (Exception)
                {
                    aScales.SetValue(GetStringScale(oDView.ScaleString), aScales.Length - 1);
                    Array.Resize(ref aScales, aScales.Length + 1);
                }
            }

            if (!IncludeMainScale)
            {
                aScales[0] = null;
            }

            return aScales;
        }

        public string Format(Sheet sheet)
        {
            switch (sheet.Size)
            {
                case DrawingSheetSizeEnum.kDefaultDrawingSheetSize:
                    return "DEFAULT";
                case DrawingSheetSizeEnum.kCustomDrawingSheetSize:
                    // Custom sizes are named from their measured sides; any size not listed here
                    // yields an empty string.
                    return this.RecognizeOtherFormatsISO(sheet);
                case DrawingSheetSizeEnum.kADrawingSheetSize:
                    return "A";
                case DrawingSheetSizeEnum.kBDrawingSheetSize:
                    return "B";
                case DrawingSheetSizeEnum.kCDrawingSheetSize:
                    return "C";
                case DrawingSheetSizeEnum.kDDrawingSheetSize:
                    return "D";
                case DrawingSheetSizeEnum.kEDrawingSheetSize:
                    return "E";
                case DrawingSheetSizeEnum.kFDrawingSheetSize:
                    return "F";
                case DrawingSheetSizeEnum.kA0DrawingSheetSize:
                    return "A0";
                case DrawingSheetSizeEnum.kA1DrawingSheetSize:
                    return "A1";
                case DrawingSheetSizeEnum.kA2DrawingSheetSize:
                    return "A2";
                case DrawingSheetSizeEnum.kA3DrawingSheetSize:
                    return "A3";
                case DrawingSheetSizeEnum.kA4DrawingSheetSize:
                    return "A4";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Example: Scale 0.5, X 1. Math.Round(0.5) is 0, so both values are multiplied by 10 to
        /// give 5 and 10. The GCD of 10 and 5 is 5, so the result is "1:2" with the default
        /// separator. A value with no finite decimal form, such as one third, keeps growing until a
        /// checked cast throws OverflowException.
        /// </summary>
        public string GetStringScale(double Scale, double X = 1)
        {
            while (checked((int) Math.Round(Scale)) != Scale | checked((int) Math.Round(X)) != X)
            {
                X *= 10;
                Scale *= 10;
            }

            int intGCD = checked(GCD((int) Math.Round(X), (int) Math.Round(Scale)));
            return Scale / intGCD + strScaleSeparator + X / intGCD;
        }

        public string GetStringScale(string Scale)
        {
            // Text without ":" is treated as the scale itself against 1. "1:3" is split into 1 and
            // 3, which are already whole numbers with a GCD of 1, so the result is "1:3".
            if (!Scale.Contains(":")) return GetStringScale(StrToDbl_CZ(Scale));
            var arrToSplit = new char[] {Convert.ToChar(":")};
            var expParts = Scale.Split(arrToSplit);
            string nScale = expParts[0];
            string Y = expParts[1];
            return GetStringScale(StrToDbl_CZ(nScale), StrToDbl_CZ(Y));
        }

        /// <summary>
        /// Parses with the current culture first. If that fails, dots are replaced by commas and
        /// the text is parsed again, and a failure there is passed to the caller.
        /// </summary>
        private double StrToDbl_CZ(string Value)
        {
            try
            {
                return double.Parse(Value);
            }
            catch (Exception)
            {
                return double.Parse(Value.Replace(".", ","));
            }
        }

        /// <summary>
        /// Euclid's algorithm: GCD(10, 5) gives remainder 0 at once and returns 5. When v is 0 from
        /// the start, u is returned unchanged.
        /// </summary>
        private int GCD(int u, int v)
        {
            while (v > 0)
            {
                int t = u % v;
                u = v;
                v = t;
            }

            return u;
        }

        /// <summary>
        /// Takes the long side in millimetres. It matches the long sides of A3 to A0, or else sets
        /// the separator to "x" and counts A4 short sides, so 630 gives "3A4".
        /// </summary>
        private string GetFormatByLongSideLenght(double SideLenght, ref string FormatSeparator)
        {
            var roundedLenght = Math.Round(SideLenght);
            if (roundedLenght == 420)
                return "3";
            if (roundedLenght == 594)
                return "2";
            if (roundedLenght == 841)
                return "1";
            if (roundedLenght == 1189)
                return "0";
            FormatSeparator = "x";
            return (Math.Round(SideLenght / 210.0)).ToString() + "A4";
        }

        /// <summary>
        /// Matches the short sides of A3 to A0. Otherwise it drops the "A" prefix and counts A4
        /// long sides.
        /// </summary>
        private string GetFormatByShortSideLenght(double SideLenght, ref string fprefix)
        {
            var roundedLenght = Math.Round(SideLenght);
            if (roundedLenght == 297)
                return "3";
            if (roundedLenght == 420)
                return "2";
            if (roundedLenght == 594)
                return "1";
            if (roundedLenght == 841)
                return "0";
            fprefix = "";
            return (Math.Round(SideLenght / 297.0)).ToString() + "A4";
        }

        /// <summary>
        /// Heights and widths are in centimetres and are multiplied by 10 to compare in
        /// millimetres. Example: a 29.7 × 63 cm sheet has a short side of 297, giving "3", and a
        /// long side of 630, giving "3A4" with separator "x", so the result is "A3x3A4".
        /// </summary>
        private string RecognizeOtherFormatsISO(Sheet oSheet)
        {
            if (oSheet.Height == 21 && oSheet.Width == 14.8 || oSheet.Width == 21 && oSheet.Height == 14.8)
                return "A5";
            if (oSheet.Height == 10.5 && oSheet.Width == 14.8 || oSheet.Width == 10.5 && oSheet.Height == 14.8)
                return "A6";
            var fprefix = "A";
            var formatSeparator = ".";
            var shortSideFormat = this.GetFormatByShortSideLenght(Math.Min(oSheet.Height, oSheet.Width) * 10.0, ref fprefix);
            var longSideFormat = this.GetFormatByLongSideLenght(Math.Max(oSheet.Height, oSheet.Width) * 10.0, ref formatSeparator);
            return fprefix + shortSideFormat + formatSeparator + longSideFormat;
        }
    }
}
