// Stand-in for the encoder of the DataMatrix.net library (not served here): only what the add-ins
// call. The encoding itself is done by ZXing.Net.
using System.Collections.Generic;
using ZXing;
using ZXing.Datamatrix;
using ZXing.Datamatrix.Encoder;

namespace DataMatrix.net
{
    /// <summary>
    /// The encodation schemes, numbered as in libdmtx; the numbers are stored in settings and
    /// drawings, so they must not change.
    /// </summary>
    public enum DmtxScheme
    {
        DmtxSchemeAutoFast = -2,
        DmtxSchemeAutoBest = -1,
        DmtxSchemeAscii = 0,
        DmtxSchemeC40 = 1,
        DmtxSchemeText = 2,
        DmtxSchemeX12 = 3,
        DmtxSchemeEdifact = 4,
        DmtxSchemeBase256 = 5,
    }

    public class DmtxImageEncoderOptions
    {
        public DmtxScheme Scheme { get; set; } = DmtxScheme.DmtxSchemeAscii;
    }

    public class DmtxImageEncoder
    {
        /// <summary>
        /// The module matrix of the text, without quiet zone, indexed [column, row]; true is a dark
        /// module. The symbol is square, as libdmtx makes it by default. A fixed scheme is the
        /// encodation the encoder starts in (ZXing numbers them as libdmtx does); the automatic
        /// schemes leave the choice to the encoder.
        /// </summary>
        public bool[,] EncodeRawData(string val, DmtxImageEncoderOptions options)
        {
            var hints = new Dictionary<EncodeHintType, object> { { EncodeHintType.DATA_MATRIX_SHAPE, SymbolShapeHint.FORCE_SQUARE } };
            if (options.Scheme >= DmtxScheme.DmtxSchemeAscii) hints.Add(EncodeHintType.DATA_MATRIX_DEFAULT_ENCODATION, (int)options.Scheme);
            var matrix = new DataMatrixWriter().encode(val, BarcodeFormat.DATA_MATRIX, 0, 0, hints);
            var cells = new bool[matrix.Width, matrix.Height];
            for (var x = 0; x < matrix.Width; x++)
                for (var y = 0; y < matrix.Height; y++)
                    cells[x, y] = matrix[x, y];
            return cells;
        }
    }
}
