/*
 * Marks every projected entity in the sketch being edited as construction geometry. The command
 * does nothing unless the active edit object is a planar sketch.
 */
using Valrizo.T4I.Types.Impl;
using Inventor;

namespace Valrizo.T4I.CommandsExtension.Commands.Sketch
{
    internal class AllProjectedEntitiesAsConstructionCmd : T4ICommand
    {
        public AllProjectedEntitiesAsConstructionCmd(Types.Interfaces.IModuleServer moduleServer)
            : base(moduleServer, true)
        { }

        protected override void ExecuteCommand(NameValueMap context)
        {
            var sketch = ThisApplication.ActiveEditObject as PlanarSketch;
            if (sketch == null) return;

            foreach (SketchEntity item in sketch.SketchEntities)
            {
                // projected entities have the 'Reference' property set to true.
                if (item.Reference)
                {
                    // A failure on one entity is swallowed, so the remaining entities are still
                    // processed.
                    try
                    {
                        item.Construction = true;
                    }
                    catch { }
                }
            }
        }
    }
}
