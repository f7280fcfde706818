/*
 * Holds an assembly path together with the list of parts found under it.
 */
using System.Collections.Generic;

namespace Valrizo.T4I.PlusPackQuantities.ExtractQuantities
{
    
    public class AssemblySubPartList
    {
        public string AssemblyPath;
        public List<Part> PartList = new List<Part>();
    }

}
