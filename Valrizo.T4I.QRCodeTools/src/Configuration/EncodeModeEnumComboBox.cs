/*
 * A combo box typed to the QR encoder's encode-mode values.
 */
using Valrizo.EvneRa.MfgCommon.Forms;
using ThoughtWorks.QRCode.Codec;

namespace Valrizo.T4I.QRCodeTools.Configuration
{
  internal class EncodeModeEnumComboBox : EnumComboBox<QRCodeEncoder.ENCODE_MODE>
  {
  }
}
