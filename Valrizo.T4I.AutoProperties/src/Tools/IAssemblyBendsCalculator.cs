/*
 * Declares one operation that reduces a whole assembly document to an integer bend count.
 */
using Inventor;

namespace Valrizo.T4I.AutoProperties.Tools
{
    internal interface IAssemblyBendsCalculator
    {
        int GetBendsCount(AssemblyDocument assembly);
    }
}
