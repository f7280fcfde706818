/*
 * Same pattern for StlExportUnits: a non-generic EnumComboBox subclass.
 */
using Valrizo.EvneRa.MfgCommon.Forms;

namespace Valrizo.T4I.PlusPackPublisher.Configuration.ConfigControl
{
    public class StlExportUnitsEnumComboBox : EnumComboBox<StlExportUnits>
    {
        public StlExportUnitsEnumComboBox() { }
    }
}
