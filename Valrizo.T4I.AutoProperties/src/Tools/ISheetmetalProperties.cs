/*
 * Declares writers for sheet metal properties. Each Update… method needs the part plus a concrete
 * SheetmetalPartInfo, so the caller builds that info first, while SetSheetMetalInfo takes only the
 * part.
 */
using Inventor;

namespace Valrizo.T4I.AutoProperties.Tools
{
    public interface ISheetmetalProperties
    {
        /// <summary>
        /// The parameter is the SheetmetalPartInfo class, not the ISheetmetalPartInfo interface, so
        /// substitutes must derive from that class.
        /// </summary>
        void UpdateFlatpatternExtents(PartDocument sheetmetalPart, SheetmetalPartInfo sheetmetalPartInfo);
        void UpdateFlatpatternLength(PartDocument sheetmetalPart, SheetmetalPartInfo sheetmetalPartInfo);
        void UpdateFlatpatternThickness(PartDocument sheetmetalPart, SheetmetalPartInfo sheetmetalPartInfo);
        void UpdateFlatpatternWidth(PartDocument sheetmetalPart, SheetmetalPartInfo sheetmetalPartInfo);
        void UpdateSheetmetalStyle(PartDocument sheetmetalPart, SheetmetalPartInfo sheetmetalPartInfo);
        void SetSheetMetalInfo(PartDocument sheetmetalPart);
        void SetSheetmetalFlag(PartDocument sheetmetalPart);
        /// <summary>
        /// Unlike the other members, this one works on an assembly.
        /// </summary>
        void UpdateSheetMetalBendsInAssembly(AssemblyDocument assembly);
    }
}
