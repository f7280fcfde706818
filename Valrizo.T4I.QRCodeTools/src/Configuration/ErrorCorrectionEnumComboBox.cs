/*
 * A combo box typed to the QR encoder's error-correction values.
 */
using ThoughtWorks.QRCode.Codec;
using Valrizo.EvneRa.MfgCommon.Forms;

namespace Valrizo.T4I.QRCodeTools.Configuration
{
  internal class ErrorCorrectionEnumComboBox : EnumComboBox<QRCodeEncoder.ERROR_CORRECTION>
  {
  }
}
