/*
 * Shared flow for the drawing dimension-edit commands, each of which only overrides EditDimension.
 * If general dimensions are already selected in the active drawing, each one is edited and the
 * command ends. Otherwise the user picks dimensions one at a time, and holding Ctrl keeps the
 * picking going. A static flag blocks a second run of any derived command while one is still in
 * progress.
 */
using Valrizo.EvneRa.InventorCommon.InventorUI;
using Valrizo.T4I.CommandsExtension.Configuration;
using Valrizo.T4I.CommandsExtension.Properties;
using Valrizo.T4I.Types.Impl;
using Inventor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Valrizo.T4I.CommandsExtension.Commands.Drawing
{
    internal abstract class EditDimensionBaseCmd : T4ICommand
    {
        protected readonly CommandExtensionsConfig config;
        /// <summary>
        /// Static, so it is shared by every derived command. While one of them is waiting in Pick,
        /// any other dimension-edit command returns at once.
        /// </summary>
        protected static bool EditDimensionInProgress = false;

        protected EditDimensionBaseCmd(Types.Interfaces.IModuleServer moduleServer, CommandExtensionsConfig config)
            : base(moduleServer, true)
        {
            this.config = config;
        }

        protected abstract void EditDimension(GeneralDimension dim);

        /// <summary>
        /// Non-drawing documents return before the flag is touched.
        /// </summary>
        protected override void ExecuteCommand(NameValueMap context)
        {
            if (!(ThisApplication.ActiveEditDocument is DrawingDocument drwDoc)) return;

            // Avoid multiple executions
            if (EditDimensionInProgress) return;
            try
            {
                EditDimensionInProgress = true;

                List<GeneralDimension> dims = GetGeneralDimensions(drwDoc.SelectSet);
                // Preselected dimensions take priority. Other selected objects are ignored, and no
                // pick prompt appears when at least one dimension was selected.
                if (dims.Count > 0)
                {
                    foreach (var item in dims)
                    {
                        EditDimension(item);
                    }
                    return;
                }

                CommandManager commandManager = ThisApplication.CommandManager;
                bool keepPicking = false;
                do
                {
                    object getObj = commandManager.Pick(
                        SelectionFilterEnum.kDrawingGeneralDimensionFilter,
                        Resources.SelectDimension);

                    // Ctrl is read when Pick returns, so holding it as the pick is made keeps the
                    // loop going for one more pick.
                    keepPicking = Control.ModifierKeys.HasFlag(Keys.Control);

                    if (getObj is GeneralDimension dim)
                    {
                        EditDimension(dim);
                    }
                    else
                    {
                        // A cancelled pick or a non-dimension result shows this prompt and ends
                        // the loop, including in the middle of a Ctrl sequence.
                        PromptBox.Show(ThisApplication, Resources.NothingSelected, "");
                        return;
                    }

                } while (keepPicking);
            }
            finally
            {
                // Resetting in finally clears the guard even when EditDimension throws, so the
                // commands are not blocked afterwards.
                EditDimensionInProgress = false;
            }
        }

        /// <summary>
        /// Checks the displayed plain text, not the formatted text. When it begins with "n" or "R"
        /// nothing changes. Otherwise the whole formatted text is replaced by the prefix and value,
        /// and any other text is lost.
        /// </summary>
        protected static void AddDiameterPrefix(GeneralDimension dim)
        {
            if (dim.Text.Text.StartsWith("n") || dim.Text.Text.StartsWith("R"))
                return;
            dim.Text.FormattedText = @"<StyleOverride Font='AIGDT'>n</StyleOverride><DimensionValue/>";
        }

        /// <summary>
        /// Keeps only the GeneralDimension items, in selection order. Returns an empty list when
        /// nothing matches.
        /// </summary>
        private static List<GeneralDimension> GetGeneralDimensions(SelectSet selectSet)
        {
            List<object> objSelectSet = GetSelectSet(selectSet);
            List<GeneralDimension> ret = new List<GeneralDimension>();
            for (int i = 0; i < objSelectSet.Count; i++)
            {
                if (objSelectSet[i] is GeneralDimension gDim)
                    ret.Add(gDim);
            }
            return ret;
        }

        /// <summary>
        /// Copies the select set into a plain list by enumerating it.
        /// </summary>
        private static List<object> GetSelectSet(SelectSet selectSet)
        {
            List<object> ret = new List<object>();
            foreach (object item in selectSet)
            {
                ret.Add(item);
            }
            return ret;
        }
    }
}
