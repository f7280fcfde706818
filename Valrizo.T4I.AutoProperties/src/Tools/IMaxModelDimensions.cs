/*
 * Exposes three read-only doubles, one per axis. Having no access modifier, the interface is
 * internal to its assembly.
 */
namespace Valrizo.T4I.AutoProperties.Tools
{
    interface IMaxModelDimensions
    {
        double MaxDimensionX { get; }
        double MaxDimensionY { get; }
        double MaxDimensionZ { get; }
    }
}
