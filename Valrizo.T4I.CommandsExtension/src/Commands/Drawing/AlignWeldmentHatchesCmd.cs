/*
 * Lets the user set one hatch angle and scale per weldment in a picked drawing view. The view's
 * hatch regions are grouped by the weldment occurrence that owns their body. One HatchInfo, seeded
 * from each group's first region, is built per group and edited in a dialog that can highlight
 * components. On OK, every region in each group gets its HatchInfo values inside one transaction.
 * HatchInfos and groups are matched by list index, so both lists must keep the same order.
 */
using Valrizo.T4I.CommandsExtension.AlignWeldmentHatches;
using Valrizo.T4I.CommandsExtension.Configuration;
using Valrizo.T4I.CommandsExtension.Properties;
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Inventor;
using System.Collections.Generic;
using System.Linq;

namespace Valrizo.T4I.CommandsExtension.Commands.Drawing
{
    public class AlignWeldmentHatchesCmd : T4ICommand
    {
        private readonly CommandExtensionsConfig config;

        public AlignWeldmentHatchesCmd(Types.Interfaces.IModuleServer moduleServer, CommandExtensionsConfig config)
            : base(moduleServer, true)
        {
            this.config = config;
        }

        /// <summary>
        /// Returns without changes if the pick is cancelled, the picked object is not a drawing
        /// view, or the view's grandparent is not a document.
        /// </summary>
        protected override void ExecuteCommand(NameValueMap context)
        {
            // Prompt for drawing view
            if (!(ThisApplication.CommandManager.Pick(
                SelectionFilterEnum.kDrawingViewFilter, Resources.AlignWeldmentHatchesCmd_PickDrawingView) is DrawingView drawingView)) return;

            // Get drawing document from drawing view
            if (!(drawingView?.Parent.Parent is Inventor.Document drawingDocument)) return;

            // Get all hatched sub assemblies
            List<HatchedSubAssy> hatchedSubAssemblies = HatchedSubAssemblies(drawingView);
            // Each group was created holding one region, so index 0 always exists. Select keeps
            // the group order, so hatchInfos[i] belongs to hatchedSubAssemblies[i].
            HatchInfo[] hatchInfos = hatchedSubAssemblies.Select(hsa => new HatchInfo()
            {
                Component = hsa.Occurrence,
                Angle = hsa.HatchRegions[0].Angle,
                Scale = hsa.HatchRegions[0].Scale
            }).ToArray();

            // UpdateHatchRegions reads from the same hatchInfos array that the dialog received, so
            // whatever the dialog writes into those entries is what gets applied. The highlighter
            // is disposed before any hatch is changed.
            using (AlignWeldmentHatchesDlg dlg = new AlignWeldmentHatchesDlg())
            {
                using (ComponentHighlighter highlighter = new ComponentHighlighter(drawingView))
                {
                    dlg.HatchInfos = hatchInfos;
                    dlg.ComponentHighlighter = highlighter;

                    // Cancel or close leaves every hatch untouched.
                    if (dlg.ShowDialog(InventorMainWindow) != System.Windows.Forms.DialogResult.OK) return;
                }
            }

            UpdateHatchRegions(drawingDocument, hatchInfos, hatchedSubAssemblies);
        }

        /// <summary>
        /// One weldment occurrence together with all hatch regions of the view whose bodies lie
        /// under it.
        /// </summary>
        private class HatchedSubAssy
        {
            public ComponentOccurrence Occurrence { get; set; }
            public List<DrawingViewHatchRegion> HatchRegions { get; } = new List<DrawingViewHatchRegion>();
        }

        /// <summary>
        /// Builds the groups in the order each weldment is first met among the view's hatch
        /// regions. A region is skipped when its body is not a SurfaceBodyProxy or when no weldment
        /// owns it.
        /// </summary>
        private List<HatchedSubAssy> HatchedSubAssemblies(DrawingView drwView)
        {
            List<HatchedSubAssy> ret = new List<HatchedSubAssy>();
            foreach (DrawingViewHatchRegion hatchRegion in drwView.HatchRegions)
            {
                ComponentOccurrence occ;
                if (!(hatchRegion.SurfaceBody is SurfaceBodyProxy surfaceBody)) continue;
                if ((occ = WeldmentOccurrence(surfaceBody)) == null) continue;

                // Is there already a HatchedSubAssy in the list related to this ComponentOccurrence?
                var subAssy = ret.FirstOrDefault(assy => assy.Occurrence == occ);
                // Occurrences are compared with ==, so regions only join an existing group when
                // the lookup returns that group's occurrence object.
                if (subAssy == null)
                {
                    // Add a new HatchedSubAssy to the list
                    HatchedSubAssy hsa = new HatchedSubAssy() { Occurrence = occ };
                    hsa.HatchRegions.Add(hatchRegion);
                    ret.Add(hsa);
                }
                else
                {
                    subAssy.HatchRegions.Add(hatchRegion);
                }
            }
            return ret;
        }

        /// <summary>
        /// All edits sit in one transaction named "Edit hatches", so they undo as one step. Any
        /// exception aborts the transaction and is rethrown.
        /// </summary>
        private void UpdateHatchRegions(Inventor.Document drawingDocument, HatchInfo[] hatchInfos, List<HatchedSubAssy> hatchedSubAssemblies)
        {
            var transaction = ThisApplication.TransactionManager.StartTransaction(drawingDocument, "Edit hatches");
            try
            {
                for (int i = 0; i < hatchInfos.Length; i++)
                {
                    HatchInfo hInfo = hatchInfos[i];

                    // Every region in the group gets the same angle and scale. Regions that began
                    // with different values end up equal.
                    foreach (DrawingViewHatchRegion dvhr in hatchedSubAssemblies[i].HatchRegions)
                    {
                        dvhr.Angle = hInfo.Angle;
                        dvhr.Scale = hInfo.Scale;
                    }
                }
                transaction.End();
            }
            catch
            {
                transaction.Abort();
                throw;
            }
        }

        /// <summary>
        /// Walks up from the body's containing occurrence while the occurrence is a proxy,
        /// overwriting the result at each weldment definition met, so the outermost weldment wins.
        /// Example: a part inside weldment W inside assembly A gives W. The outermost occurrence
        /// reached is then checked: a welds definition gives null, and a weldment definition
        /// replaces the result. If no weldment is found the result is null and the caller skips the
        /// region.
        /// </summary>
        private ComponentOccurrence WeldmentOccurrence(SurfaceBodyProxy surfaceBody)
        {
            ComponentOccurrence rootCompOcc = surfaceBody.ContainingOccurrence;
            ComponentOccurrence firstWeldmentOcc = null;
            while (rootCompOcc is ComponentOccurrenceProxy)
            {
                if (rootCompOcc.Definition is WeldmentComponentDefinition)
                    firstWeldmentOcc = rootCompOcc;
                rootCompOcc = rootCompOcc.ParentOccurrence;
            }
            if (rootCompOcc.Definition is WeldsComponentDefinition)
                return null;
            if (rootCompOcc.Definition is WeldmentComponentDefinition)
            {
                firstWeldmentOcc = rootCompOcc;
            }
            return firstWeldmentOcc;
        }
    }
}
