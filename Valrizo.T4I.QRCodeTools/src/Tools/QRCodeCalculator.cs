/*
 * Turns text into a QR code drawn as lines of block and space characters, and tells whether a text
 * fits a given version, mode and error correction. CalculateQrCodeAsString validates the text
 * against its mode, checks its length through CheckConfiguration, encodes the bytes from the given
 * encoding and hands the resulting bool matrix to ConvertBoolMtxToString. CheckConfiguration and
 * GetMaxTextLength read the capacity table Levels1To10, which covers versions 1 to 10 only.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ThoughtWorks.QRCode.Codec;

namespace Valrizo.T4I.QRCodeTools.Tools
{
    class QRCodeCalculator
    {
        /// <summary>
        /// Capacity limits indexed as [version - 1, (int)error correction, (int)encode mode], in
        /// ten rows of four groups of three. For example, Levels1To10[2, 1, 0] is 61, the first
        /// value of the second group in the third row.
        /// </summary>
        static int[, ,] Levels1To10 = 
        {
            //                L         M          Q         H
            {{ 25,     41,     17},{  20,     34,     14},{  16,     27,     11},{  10,     17,      7}},
            {{ 47,     77,     32},{  38,     63,     26},{  29,     48,     20},{  20,     34,     14}},
            {{ 77,    127,     53},{  61,    101,     42},{  47,     77,     32},{  35,     58,     24}},
            {{114,    187,     78},{  90,    149,     62},{  67,    111,     46},{  50,     82,     34}},
            {{154,    255,    106},{ 122,    202,     84},{  87,    144,     60},{  64,    106,     44}},
            {{195,    322,    134},{ 154,    255,    106},{ 108,    178,     74},{  84,    139,     58}},
            {{224,    370,    154},{ 178,    293,    122},{ 125,    207,     86},{  93,    154,     64}},
            {{279,    461,    192},{ 221,    365,    152},{ 157,    259,    108},{ 122,    202,     84}},
            {{335,    552,    230},{ 262,    432,    180},{ 189,    312,    130},{ 143,    235,     98}},
            {{395,    652,    271},{ 311,    513,    213},{ 221,    364,    151},{ 174,    288,    119}}
        };

        public static string CalculateQrCodeAsString(string sourceText, QRCodeEncoder.ENCODE_MODE encodeMode, QRCodeEncoder.ERROR_CORRECTION errCorrectionLevel, int qrCodeLevel, Encoding encoding)
        {
            QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
            qrCodeEncoder.QRCodeEncodeMode = encodeMode;
            qrCodeEncoder.QRCodeErrorCorrect = errCorrectionLevel;
            qrCodeEncoder.QRCodeVersion = qrCodeLevel;

            // The text is upper-cased before the check, so lowercase letters pass in alphanumeric
            // mode, and the upper-cased text is what gets encoded. An empty text matches both
            // patterns.
            if (qrCodeEncoder.QRCodeEncodeMode == QRCodeEncoder.ENCODE_MODE.ALPHA_NUMERIC)
            {
                sourceText = sourceText.ToUpper();
                var regex = new Regex(@"^[A-Z0-9$%*+\-./: ]*$");
                if (!regex.IsMatch(sourceText))
                    throw new ArgumentException("Text is not alfa-numeric string", "sourceText");
            }

            if (qrCodeEncoder.QRCodeEncodeMode == QRCodeEncoder.ENCODE_MODE.NUMERIC)
            {
                var regex = new Regex("^[0-9]*$");
                if (!regex.IsMatch(sourceText))
                    throw new ArgumentException("Text is not numeric string", "sourceText");
            }

            // The limit is compared with the char count of the text, in byte mode with its byte count.
            if (!CheckConfiguration(sourceText, qrCodeEncoder.QRCodeVersion, qrCodeEncoder.QRCodeEncodeMode, qrCodeEncoder.QRCodeErrorCorrect, encoding))
                throw new ArgumentException("Text is too long for current configuration", "sourceText");

            // The encoding must not be null here, since its GetBytes supplies the encoder input.
            return ConvertBoolMtxToString(qrCodeEncoder.calQrcode(encoding.GetBytes(sourceText)));
        }

        /// <summary>
        /// Reads mtx[x][y] with the outer index as the column and uses the outer length for both
        /// axes, as QR symbols are square. Each row ends in CR LF.
        /// </summary>
        private static string ConvertBoolMtxToString(bool[][] mtx)
        {
            StringBuilder sb = new StringBuilder();
            char blackChar = '█';
            char whiteChar = ' ';

            for (int y = 0; y < mtx.Length; y++)
            {
                for (int x = 0; x < mtx.Length; x++)
                {
                    if (mtx[x][y])
                    {
                        sb.Append(blackChar);
                    }
                    else
                    {
                        sb.Append(whiteChar);
                    }
                }
                sb.Append("\r\n");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns false instead of throwing, so callers can probe one version after another.
        /// </summary>
        public static bool CheckConfiguration(string text, int version, QRCodeEncoder.ENCODE_MODE encodeMode, QRCodeEncoder.ERROR_CORRECTION errCorrection, Encoding encoding = null)
        {
            try
            {
                // A version outside 1 to 10 indexes past the table. The exception is caught and
                // reported as not fitting. With an encoding, byte mode counts the encoded bytes.
                var maxLen = GetMaxTextLength(version, encodeMode, errCorrection);
                return (encoding != null && encodeMode == QRCodeEncoder.ENCODE_MODE.BYTE ? encoding.GetByteCount(text) : text.Length) <= maxLen;
            }
            catch
            {
                return false;
            }
        }

        private static int GetMaxTextLength(int version, QRCodeEncoder.ENCODE_MODE encodeMode, QRCodeEncoder.ERROR_CORRECTION errCorrection)
        {
            // There is no range check here: a version below 1 or above 10, or an enum value past
            // the table, throws IndexOutOfRangeException.
            return Levels1To10[version - 1, (int)errCorrection, (int)encodeMode];
        }
    }
}
