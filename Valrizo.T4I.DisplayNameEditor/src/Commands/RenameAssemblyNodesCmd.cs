/*
 * Lets the user rename the nodes of the active assembly through a dialog, then passes the chosen
 * action to AssemblyNodeNameChanger. The command keeps the last confirmed dialog choices in its
 * fields, so the next run opens with them. The property list offered in the dialog comes from the
 * config interface declared below.
 */
namespace Valrizo.T4I.DisplayNameEditor.Commands
{
    using Inventor;

    using Valrizo.T4I.DisplayNameEditor.Tools;
    using Valrizo.T4I.Types.Impl;
    using Valrizo.T4I.Types.Interfaces;

    using System.Collections.Generic;
    using System.Windows.Forms;
    using Valrizo.T4I.Types.Impl.PropertiesSelector;

    internal class RenameAssemblyNodesCmd : T4ICommand
    {
        private readonly AssemblyNodeNameChanger assemblyNodeNameChanger;
        private IRenameAssemblyNodesConfig config;
        /// <summary>
        /// These hold the last choices confirmed with OK. They start false, and a cancelled dialog
        /// leaves them unchanged.
        /// </summary>
        private bool setToFileName;
        private bool setToProeprty;
        private bool resetNodeNames;

        public RenameAssemblyNodesCmd(IModuleServer moduleServer,
                                      AssemblyNodeNameChanger assemblyNodeNameChanger,
                                      IRenameAssemblyNodesConfig config)
            : base(moduleServer, true)
        {
            this.assemblyNodeNameChanger = assemblyNodeNameChanger;
            this.config = config;
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            // The `as` cast gives null for any document that is not an assembly, so the command
            // does nothing in that case.
            var document = ThisApplication.ActiveEditDocument as AssemblyDocument;
            if (document == null)
            {
                return;
            }

            var dialog = new RenameAssemblyNodesDlg
                        {
                            AvailableProperties = config.GetAvailableProperties(),
                            SetToProeprty = setToProeprty,
                            SetToFileName = setToFileName,
                            ResetNodeNames = resetNodeNames
                        };

            if (dialog.ShowDialog(InventorMainWindow) != DialogResult.OK)
            {
                return;
            }

            // The choices are stored before any renaming so the next dialog reopens with them.
            setToFileName = dialog.SetToFileName;
            setToProeprty = dialog.SetToProeprty;
            resetNodeNames = dialog.ResetNodeNames;

            // The options are checked in a fixed order: file name, then reset, then property. The
            // first one set runs and returns, so at most one action happens. If none is set,
            // nothing changes.
            if (dialog.SetToFileName)
            {
                assemblyNodeNameChanger.RenameNodesToFileName(document);
                return;
            }

            if (dialog.ResetNodeNames)
            {
                assemblyNodeNameChanger.ResetNodeNames(document);
                return;
            }

            if (dialog.SetToProeprty)
            {
                PropertyInfo pi = dialog.SelectedPropertyInfo;
                assemblyNodeNameChanger.RenameNodes(document, pi);
            }
        }
    }

    public interface IRenameAssemblyNodesConfig
    {
        string AvailableProperties { get; set; }

        void SetAvailableProperties(List<PropertyInfo> value);

        List<PropertyInfo> GetAvailableProperties();
    }
}
