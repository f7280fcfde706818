/*
 * Reports whether an assembly's BOM can be read by touching the rows of its first BOM view,
 * returning false on any exception.
 */
using Inventor;
using System;


namespace Valrizo.T4I.CommandsExtension.ItemNumberSync
{
    class BomChecker
    {
        public static bool IsBomAvailable(AssemblyDocument assembly)
        {
            try
            {
                var rows = assembly.ComponentDefinition.BOM.BOMViews[1].BOMRows;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
