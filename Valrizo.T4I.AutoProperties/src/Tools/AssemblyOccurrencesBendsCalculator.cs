/*
 * Counts sheet metal bends across an assembly's placed occurrences in two passes. First it reads
 * Bends.Count once for each referenced sheet metal part and caches the count by component
 * definition. CalculateOccurrencesCount then walks the occurrence tree, adding the cached count
 * once per occurrence and threading the total through a ref parameter.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Inventor;

namespace Valrizo.T4I.AutoProperties.Tools
{
    class AssemblyOccurrencesBendsCalculator : IAssemblyBendsCalculator
    {
        public Stopwatch sw = new Stopwatch();

        public int GetBendsCount(AssemblyDocument assembly)
        {
            int totalBendsCount = 0;
            Dictionary<SheetMetalComponentDefinition, int> bendsCountInComponentDefinition =
                new Dictionary<SheetMetalComponentDefinition, int>();

            IEnumerable<PartDocument> sheetmetalParts =
                assembly.AllReferencedDocuments.OfType<PartDocument>()
                    .Where(part => part.ComponentDefinition is SheetMetalComponentDefinition);

            foreach (PartDocument sheetmetalPart in sheetmetalParts)
            {
                SheetMetalComponentDefinition sheetMetalComponentDefinition =
                    sheetmetalPart.ComponentDefinition as SheetMetalComponentDefinition;
                int bendsCount = 0;
                try
                {
                    // A part whose bends cannot be read is cached as 0, so it adds nothing however
                    // often it is placed.
                    bendsCount = sheetMetalComponentDefinition.Bends.Count;
                }
                catch
                {
                }

                bendsCountInComponentDefinition.Add(sheetMetalComponentDefinition, bendsCount);
            }

            CalculateOccurrencesCount(assembly.ComponentDefinition, bendsCountInComponentDefinition, ref totalBendsCount);

            return totalBendsCount;
        }

        private void CalculateOccurrencesCount(AssemblyComponentDefinition assemblyDef,
            Dictionary<SheetMetalComponentDefinition, int> bendsCountInComponentDefinition, ref int totalBendsCount)
        {
            // Example: a part with 4 bends placed 3 times adds 12; a subassembly placed twice is
            // walked twice, so its contents count double.
            foreach (ComponentOccurrence occurrence in assemblyDef.Occurrences)
            {
                // Suppressed occurrences and reference-BOM occurrences are skipped along with
                // everything below them.
                if (occurrence.Suppressed)
                {
                    continue;
                }

                if (occurrence.BOMStructure == BOMStructureEnum.kReferenceBOMStructure)
                {
                    continue;
                }

                switch (occurrence.Definition)
                {
                    case AssemblyComponentDefinition subAssemblyDef:
                        CalculateOccurrencesCount(subAssemblyDef, bendsCountInComponentDefinition,
                            ref totalBendsCount);
                        break;

                    case SheetMetalComponentDefinition smDef:
                        // A definition missing from the cache adds nothing to the total.
                        if (bendsCountInComponentDefinition.TryGetValue(smDef, out int bendsCount))
                        {
                            totalBendsCount += bendsCount;
                        }

                        break;
                    default:
                        break;
                }
            }
        }
    }
}
