/*
 * Contracts for updating QR code values on a document, plus the settings this needs. The settings
 * cover a conversion switch, the source and destination property names, and whether to create the
 * destination. They also cover the encoder mode, error correction, level and text code page.
 */
using log4net;
using Inventor;
using ThoughtWorks.QRCode.Codec;

namespace Valrizo.T4I.QRCodeTools.Tools
{
  public interface IQRCodeUpdator
  {
    /// <summary>
    /// Updates property values on the passed object
    /// </summary>
    /// <param name="documentObject">Document to update</param>
    void UpdateQrCode(Document documentObject);
  }

  public interface IQRCodeUpdatorConfig
  {
    bool UseQRCodeConversion{get;set;}
    bool QRCreateDstProperty { get; set; }
    QRCodeEncoder.ENCODE_MODE QREncodeMode { get; set; }
    QRCodeEncoder.ERROR_CORRECTION QRErrorCorrection { get; set; }
    int QRCodeLevel { get; set; }
    string QRSrcProperyName { get; set; }
    string QRDstPropertyName { get; set; }
    int QRTextCodePage { get; set; }
  }
}
