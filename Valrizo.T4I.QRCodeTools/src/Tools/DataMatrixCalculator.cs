/*
 * Renders a Data Matrix symbol for a text as a block of characters. The encoder's cell grid
 * becomes one line per row, with a full block for each set cell and a space for each clear one,
 * and each line ends in CR LF.
 */
using DataMatrix.net;

namespace Valrizo.T4I.QRCodeTools.Tools
{
    class DataMatrixCalculator
    {
        private const char blackChar = '█';
        private const char whiteChar = ' ';

        public static string CalcuateDataMatrix(string text, DmtxScheme dmtxScheme)
        {
            var encoder = new DmtxImageEncoder();
            string blackChar = new string('█', 1);
            string whiteChar = new string(' ', 1);
            DmtxImageEncoderOptions encoderOptions = new DmtxImageEncoderOptions();
            encoderOptions.Scheme = dmtxScheme;

            // The first dimension is the column, so the outer loop walks j over rows and the inner
            // loop walks i across columns.
            bool[,] cells = encoder.EncodeRawData(text, encoderOptions);
            int Width = cells.GetLength(0);
            int Height = cells.GetLength(1);
            string s = "";
            for (int j = 0; j < Height; j++)
            {
                for (int i = 0; i < Width; i++)
                {
                    s += (cells[i, j]) ? blackChar : whiteChar;

                }
                s += "\r\n";

            }
            return s;
        }
    }
}
