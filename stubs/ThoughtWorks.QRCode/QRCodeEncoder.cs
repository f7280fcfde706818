// Stand-in for the QR encoder of the ThoughtWorks.QRCode library (not served here): only what the
// add-ins call. The encoding itself is done by ZXing.Net.
using System.Collections.Generic;
using System.Linq;
using ZXing;
using ZXing.QrCode.Internal;

namespace ThoughtWorks.QRCode.Codec
{
    /// <summary>
    /// Encodes bytes into a QR code module matrix. The enum numbers are stored in settings and
    /// drawings, and index the add-ins' capacity table, so they must not change.
    /// </summary>
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { ALPHA_NUMERIC = 0, NUMERIC = 1, BYTE = 2 }

        public enum ERROR_CORRECTION { L = 0, M = 1, Q = 2, H = 3 }

        public ENCODE_MODE QRCodeEncodeMode { get; set; } = ENCODE_MODE.BYTE;

        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; } = ERROR_CORRECTION.M;

        /// <summary>The QR version (1 to 40); 0 lets the encoder choose the smallest that fits.</summary>
        public int QRCodeVersion { get; set; } = 7;

        /// <summary>
        /// The module matrix of the bytes, without quiet zone, indexed [column][row]; true is a
        /// dark module. Throws when the bytes do not fit the version. ZXing picks the mode itself
        /// (numeric, alphanumeric or byte); it decodes to the same bytes.
        /// </summary>
        public bool[][] calQrcode(byte[] qrcodeData)
        {
            // Latin-1 maps each byte to one char and back, so the code holds exactly these bytes.
            var hints = new Dictionary<EncodeHintType, object>
            {
                { EncodeHintType.CHARACTER_SET, "ISO-8859-1" },
                { EncodeHintType.DISABLE_ECI, true },
            };
            if (QRCodeVersion > 0) hints.Add(EncodeHintType.QR_VERSION, QRCodeVersion);
            var level = new[] { ErrorCorrectionLevel.L, ErrorCorrectionLevel.M, ErrorCorrectionLevel.Q, ErrorCorrectionLevel.H }[(int)QRCodeErrorCorrect];
            var matrix = Encoder.encode(System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(qrcodeData), level, hints).Matrix;
            return Enumerable.Range(0, matrix.Width)
                .Select(x => Enumerable.Range(0, matrix.Height).Select(y => matrix[x, y] == 1).ToArray())
                .ToArray();
        }
    }
}
