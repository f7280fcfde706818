using Inventor;

namespace Valrizo.T4I.AutoProperties.Tools
{
    /// <summary>
    /// Fills the BOM length of structural profile parts from their stock size.
    /// </summary>
    public interface IContentCenterProfileEditor
    {
        /// <summary>
        /// Reads stock part size and length (trim length) to calculate proper BOM Length value in mm.
        /// </summary>
        void SetBomUnitsForConstructionProfile(PartDocument partDocument);
    }
}
