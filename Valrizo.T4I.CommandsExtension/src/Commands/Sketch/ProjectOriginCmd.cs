/*
 * Projects the origin work point of the owning part or assembly into the planar sketch being
 * edited. It returns without change when no planar sketch is active or when the sketch's parent is
 * neither a part nor an assembly definition.
 */
using Valrizo.T4I.Types.Impl;
using Inventor;

namespace Valrizo.T4I.CommandsExtension.Commands.Sketch
{
    internal class ProjectOriginCmd : T4ICommand
    {
        public ProjectOriginCmd(Types.Interfaces.IModuleServer moduleServer)
            : base(moduleServer, true)
        { }

        protected override void ExecuteCommand(NameValueMap context)
        {
            var sketch = ThisApplication.ActiveEditObject as PlanarSketch;
            if (sketch == null) return;

            WorkPoints workPoints = null;
            if (sketch.Parent is AssemblyComponentDefinition assemblyCompDef)
            {
                workPoints = assemblyCompDef.WorkPoints;
            }
            else if (sketch.Parent is PartComponentDefinition partCompDef)
            {
                workPoints = partCompDef.WorkPoints;
            }

            if (workPoints == null) return;
            // The WorkPoints collection is indexed from 1, and its first entry is the origin
            // center point.
            WorkPoint origin = workPoints[1];

            sketch.AddByProjectingEntity(origin);
        }
    }
}
