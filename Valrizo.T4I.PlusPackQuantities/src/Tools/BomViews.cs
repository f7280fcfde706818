/*
 * Finds an assembly's parts-only and structured BOM views by view type, logging and throwing
 * ArgumentException when one is absent. IsBomAvailable tests whether the BOM rows can be read at
 * all.
 */
using System;
using System.Reflection;
using Inventor;
using log4net;

namespace Valrizo.T4I.PlusPackQuantities.Tools
{
    internal class BomViews
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        public static BOMView BomViewPartsOnly(AssemblyComponentDefinition assyCompDef)
        {
            // Returns the first view of the requested type, in the order of the BOMViews
            // collection.
            foreach (BOMView bomView in assyCompDef.BOM.BOMViews)
            {
                if (bomView.ViewType == BOMViewTypeEnum.kPartsOnlyBOMViewType)
                {
                    return bomView;
                }
            }

            Logger.Error("PartsOnly BOMView not found");
            throw new ArgumentException("PartsOnly BOMView not found", nameof(assyCompDef));
        }

        public static BOMView BomViewStructured(AssemblyComponentDefinition assyCompDef)
        {
            foreach (BOMView bomView in assyCompDef.BOM.BOMViews)
            {
                if (bomView.ViewType == BOMViewTypeEnum.kStructuredBOMViewType)
                {
                    return bomView;
                }
            }

            Logger.Error("Structured BOMView not found");
            throw new ArgumentException("Structured BOMView not found", nameof(assyCompDef));
        }

        public static bool IsBomAvailable(AssemblyDocument assembly)
        {
            try
            {
                // Reading the first view's rows is the probe; any exception, including one from an
                // empty view collection, means no BOM is available. The index is 1 because
                // Inventor collections start at 1.
                var _ = assembly.ComponentDefinition.BOM.BOMViews[1].BOMRows;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
