/*
 * Declares mass setters for assemblies, parts and drawings, and maximum-dimension setters for
 * parts and assemblies.
 */
using Inventor;

namespace Valrizo.T4I.AutoProperties.Tools
{
    public interface IPhysicalProperties
    {
        void SetMass(AssemblyDocument massDocument);
        void SetMass(PartDocument massDocument);
        /// <summary>
        /// Mass has a drawing overload, but maximum dimensions do not.
        /// </summary>
        void SetMass(DrawingDocument drawingDocument);
        void SetMaxDimensions(PartDocument partDocument);
        void SetMaxDimensions(AssemblyDocument assemblyDocument);
    }
}
