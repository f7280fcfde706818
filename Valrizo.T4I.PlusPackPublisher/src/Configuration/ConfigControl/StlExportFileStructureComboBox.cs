/*
 * Closes the generic EnumComboBox over StlExportFileStructure, giving a non-generic control type.
 */
using Valrizo.EvneRa.MfgCommon.Forms;

namespace Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl
{
    public class StlExportFileStructureComboBox : EnumComboBox<StlExportFileStructure>
    {
        public StlExportFileStructureComboBox() { }
    }
}
