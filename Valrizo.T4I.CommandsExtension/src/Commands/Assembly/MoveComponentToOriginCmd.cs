/*
 * Resets component occurrences in the edited assembly to the parent origin by giving each one an
 * identity transformation. If anything is selected, every selected ComponentOccurrence is reset
 * and other selected objects are skipped. If nothing is selected, the user picks one leaf
 * occurrence. A failed transformation is logged in both paths, but only the pick path also shows a
 * prompt.
 */
using Valrizo.T4I.CommandsExtension.Properties;
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Inventor;
using log4net;
using System.Reflection;

namespace Valrizo.T4I.CommandsExtension.Commands.Assembly
{
    internal class MoveComponentToOriginCmd : T4ICommand
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public MoveComponentToOriginCmd(Types.Interfaces.IModuleServer moduleServer)
            : base(moduleServer, true)
        { }

        protected override void ExecuteCommand(NameValueMap context)
        {
            if (!(ThisApplication.ActiveEditDocument is AssemblyDocument))
                return;

            // CreateMatrix returns an identity matrix, so assigning it as Transformation removes
            // any translation and rotation of the occurrence relative to its parent.
            Matrix identityMatrix = ThisApplication.TransientGeometry.CreateMatrix();
            ComponentOccurrence compOcc;
            if (((AssemblyDocument)ThisApplication.ActiveEditDocument).SelectSet.Count > 0)
            {
                // The loop walks a new object collection filled from the select set instead of the
                // select set itself.
                foreach (object obj in ThisApplication.TransientObjects
                    .CreateObjectCollection(((AssemblyDocument)ThisApplication.ActiveEditDocument).SelectSet))
                {
                    if (!(obj is ComponentOccurrence)) continue;
                    compOcc = (ComponentOccurrence)obj;
                    try
                    {
                        compOcc.Transformation = identityMatrix;
                    }
                    catch (System.Exception)
                    {
                        log.Error("The occurence transformation failed.");
                    }
                }
            }
            else
            {
                // Prompt user to select a component
                if (!(ThisApplication.CommandManager.Pick(
                    SelectionFilterEnum.kAssemblyLeafOccurrenceFilter,
                    Resources.SelectOccurrence) is ComponentOccurrence occurrence)) return;

                // Reached only when the pick returned a leaf occurrence. A cancelled pick or a
                // non-occurrence result returned earlier.
                try
                {
                    occurrence.Transformation = identityMatrix;
                }
                catch (System.Exception)
                {
                    ThisApplication.PromptBox(Resources.Msg_The_occurence_transformation_failed);
                    log.Error("The occurence transformation failed.");
                }
            }
        }
    }
}
