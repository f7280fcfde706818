/*
 * Gives PdfDpiOptions its own combo box type by closing the generic EnumComboBox over it.
 */
using Valrizo.EvneRa.MfgCommon.Forms;

namespace Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl
{
    public class PdfDpiOptionsEnumComboBox : EnumComboBox<PdfDpiOptions>
    {
    }
}
