/*
 * Writes a QR code rendering of a user-defined source property into a target property, using the
 * smallest version from the configured level up to 10 that holds the text. Each version is first
 * checked by char count. Only then is the configured code page resolved and the check repeated on
 * the encoded bytes, before CalculateQrCodeAsString renders the code.
 */
using System;
using System.Text;
using Valrizo.EvneRa.InventorCommon;
using Inventor;
using ThoughtWorks.QRCode.Codec;

namespace Valrizo.T4I.QRCodeTools.Tools
{
    public class QRCodeUpdator : IQRCodeUpdator
    {
        readonly IQRCodeUpdatorConfig config;

        public QRCodeUpdator(IQRCodeUpdatorConfig config)
        {
            this.config = config;
        }

        public void UpdateQrCode(Document documentObject)
        {
            if (!this.config.UseQRCodeConversion)
                return;

            var properties = new ComponentProperties(documentObject);
            var qrSrcProp = properties.UserDefinedProperties.GetProperty(this.config.QRSrcProperyName);
            if (qrSrcProp == null)
                return;

            var qrDstProp = properties.UserDefinedProperties.GetProperty(this.config.QRDstPropertyName);
            if (qrDstProp == null)
            {
                if (!this.config.QRCreateDstProperty)
                    return;

                qrDstProp = properties.UserDefinedProperties.CreateProperty(this.config.QRDstPropertyName, "");
            }

            string sourceText = qrSrcProp.Value.ToString();
            var qrCodeStr = "";
            var qrEncodeMode = this.config.QREncodeMode;
            var errorCorrection = this.config.QRErrorCorrection;
            // A start level above 10 skips the loop, and levels below 1 fail the check. When no
            // version fits, qrCodeStr stays empty and the target is left alone.
            for (int i = this.config.QRCodeLevel; i <= 10; i++)
            {
                if (QRCodeCalculator.CheckConfiguration(sourceText, i, qrEncodeMode, errorCorrection))
                {
                    System.Text.Encoding encoding;
                    try
                    {
                        // The code page is resolved only after some version passes the char-count
                        // check, so a bad QRTextCodePage raises its error only for text that fits
                        // there.
                        encoding = System.Text.Encoding.GetEncoding(this.config.QRTextCodePage);
                    }
                    catch (Exception ex)
                    {
                        throw new ArgumentException("Invalid codepage configuration QRTextCodePage", "QRTextCodePage", ex);
                    }
                    // In byte mode the encoded text may need more room than its chars.
                    if (!QRCodeCalculator.CheckConfiguration(sourceText, i, qrEncodeMode, errorCorrection, encoding))
                        continue;
                    // Text rejected for its mode throws ArgumentException from this call, and this
                    // method does not catch it.
                    qrCodeStr = QRCodeCalculator.CalculateQrCodeAsString(sourceText, qrEncodeMode, errorCorrection, i, encoding);
                    break;
                }
            }

            if (!String.IsNullOrEmpty(qrCodeStr) && qrDstProp.Value.ToString() != qrCodeStr)
                qrDstProp.Value = qrCodeStr;
        }
    }
}
