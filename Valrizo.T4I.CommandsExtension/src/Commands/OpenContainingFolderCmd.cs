/*
 * Opens Windows Explorer at the folder of a file tied to the current edit context, with that file
 * selected. The first selected item that resolves to a non-empty path wins. When nothing is
 * selected or no item resolves, the edited document's own file is used. If that path is empty too,
 * nothing opens.
 */
using Valrizo.T4I.Types.Impl;
using Inventor;
using System;

namespace Valrizo.T4I.CommandsExtension.Commands
{
    internal class OpenContainingFolderCmd : T4ICommand
    {
        public OpenContainingFolderCmd(Types.Interfaces.IModuleServer moduleServer)
            : base(moduleServer, true)
        { }

        protected override void ExecuteCommand(NameValueMap context)
        {
            Document editDocument = ThisApplication.ActiveEditDocument;
            if (editDocument == null) return;

            string filePath = "";
            if (editDocument.SelectSet.Count > 0)
            {
                // SelectSet indexing starts at 1, so the loop runs from 1 to Count inclusive.
                for (int i = 1; i <= editDocument.SelectSet.Count; i++)
                {
                    // A null entry falls back to the edited document's own path.
                    if (editDocument.SelectSet[i] == null)
                    {
                        filePath = editDocument.FullFileName;
                    }
                    else
                    {
                        filePath = GetFullFileName(editDocument.SelectSet[i]);
                    }

                    if (!string.IsNullOrEmpty(filePath)) break;
                }
            }
            // Also handles the case where GetFullFileName returned null for every selected item.
            if (String.IsNullOrEmpty(filePath)) filePath = editDocument.FullFileName;
            if (String.IsNullOrEmpty(filePath)) return;

            OpenFolder(filePath);
        }

        /// <summary>
        /// Resolves a component definition or an occurrence to the full path of its document, and
        /// uses a string as the path itself. Any other object gives "". The result can be null when
        /// the definition's document is not an Inventor.Document.
        /// </summary>
        public static string GetFullFileName(object o)
        {
            string fullFileName = "";
            if (o is ComponentDefinition compDef)
            {
                fullFileName = (compDef.Document as Inventor.Document)?.FullFileName;
            }
            else if (o is ComponentOccurrence compOcc)
            {
                fullFileName = (compOcc.Definition.Document as Inventor.Document)?.FullFileName;
            }
            else if (o is ComponentOccurrenceProxy compProxy)
            {
                fullFileName = (compProxy.Definition.Document as Inventor.Document)?.FullFileName;
            }
            else if (o is string)
            {
                fullFileName = o.ToString();
            }
            return fullFileName;
        }

        /// <summary>
        /// The /select switch makes Explorer open the containing folder with the file highlighted.
        /// </summary>
        private void OpenFolder(string filePath)
        {
            // Start explorer process with the path in quotes (because of possible spaces in folder name)
            System.Diagnostics.Process.Start("explorer.exe", $"/select,\"{filePath}\"");
        }
    }
}
