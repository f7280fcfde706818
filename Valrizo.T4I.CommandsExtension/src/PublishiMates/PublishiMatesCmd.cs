using Valrizo.T4I.CommandsExtension.Properties;
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Inventor;
using System.Linq;
using System.Windows.Forms;

namespace Valrizo.T4I.CommandsExtension.PublishiMates
{
    internal class PublishiMatesCmd : T4ICommand
    {
        public PublishiMatesCmd(IModuleServer moduleServer)
            : base(moduleServer, true)
        { }

        /// <summary>
        /// The user chooses the middle component of the edited sub-assembly; each iMate of that
        /// component is published as an iMate of the sub-assembly under the same name, so the
        /// sub-assembly mates as its middle part does. Names the sub-assembly already has are kept.
        /// </summary>
        protected override void ExecuteCommand(NameValueMap context)
        {
            if (!(ThisApplication.ActiveEditDocument is AssemblyDocument asmDoc)) return;

            ComponentOccurrence middle;
            using (PublishiMatesDlg dlg = new PublishiMatesDlg())
            {
                dlg.Components = asmDoc.ComponentDefinition.Occurrences.Cast<ComponentOccurrence>().Where(o => !o.Suppressed).ToArray();
                if (dlg.ShowDialog(InventorMainWindow) != DialogResult.OK) return;
                middle = dlg.SelectedComponent;
            }
            if (middle == null) return;

            iMateDefinitions asmiMates = asmDoc.ComponentDefinition.iMateDefinitions;
            foreach (iMateDefinition iMate in middle.iMateDefinitions)
            {
                if (asmiMates.Cast<iMateDefinition>().Any(m => m.Name == iMate.Name)) continue;

                ObjectCollection members = ThisApplication.TransientObjects.CreateObjectCollection();
                members.Add(iMate);
                asmiMates.AddCompositeiMateDefinition(members).Name = iMate.Name;
            }

            ThisApplication.ShowBubbleTip(Resources.Msg_Done);
        }
    }
}
