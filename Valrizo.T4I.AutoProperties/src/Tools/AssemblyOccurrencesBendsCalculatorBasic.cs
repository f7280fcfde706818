/*
 * Counts sheet metal bends by walking an assembly's occurrences recursively and reading
 * Bends.Count at every occurrence, with no cache, so a part placed many times is queried each
 * time.
 */
using System.Diagnostics;
using Inventor;

namespace Valrizo.T4I.AutoProperties.Tools
{
    class AssemblyOccurrencesBendsCalculatorBasic : IAssemblyBendsCalculator
    {
        public Stopwatch sw;

        public AssemblyOccurrencesBendsCalculatorBasic()
        {
            sw = new Stopwatch();
        }

        public int GetBendsCount(AssemblyDocument assembly)
        {
            int bendsCount = 0;
            foreach (ComponentOccurrence occurrence in assembly.ComponentDefinition.Occurrences)
            {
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
                        // Recurses through the subassembly's own document; skipped suppressed or
                        // reference-BOM occurrences never reach this point, so their contents
                        // never count.
                        bendsCount += GetBendsCount(subAssemblyDef.Document as AssemblyDocument);
                        break;

                    case SheetMetalComponentDefinition smDef:
                        try
                        {
                            sw.Start();
                            // The stopwatch accumulates time across the reads; a read that throws
                            // adds nothing to the count.
                            bendsCount += smDef.Bends.Count;
                            sw.Stop();
                        }
                        catch
                        {
                        }

                        break;
                    default:
                        break;
                }
            }

            return bendsCount;
        }
    }
}
