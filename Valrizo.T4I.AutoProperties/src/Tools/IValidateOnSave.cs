using Inventor;
using System.Collections.Generic;

namespace Valrizo.T4I.AutoProperties.Tools
{
    public interface IValidateOnSave
    {
        /// <summary>
        /// The result collections are get-only, but the lists and the dictionary themselves can
        /// still be changed.
        /// </summary>
        List<string> InvalidPartNumberDocuments { get; }
        List<string> ErrorVirtualComponent { get; }
        Dictionary<string, List<string>> ErrorTotalQuantityInBom { get; }

        /// <summary>
        /// The three flags select which checks run, and the method returns a single bool overall.
        /// </summary>
        bool CheckDokument(Document document, bool virtualComponents, bool unitsOfMeasurement, bool startsEndsSpace);
    }
}
