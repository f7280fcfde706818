/*
 * Pairs an assembly's document path with per-part quantities for one instance of it.
 */
using System.Collections.Generic;

namespace Valrizo.T4I.PlusPackQuantities.PushQuantities
{
    public class PushAssemblySubPartList
    {
        public string AssemblyPath;
        public List<PushPart> PartList = new List<PushPart>();
    }
}
