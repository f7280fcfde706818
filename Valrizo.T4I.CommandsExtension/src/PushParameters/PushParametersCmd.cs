using Valrizo.T4I.CommandsExtension.Properties;
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Inventor;

namespace Valrizo.T4I.CommandsExtension.PushParameters
{
    internal class PushParametersCmd : T4ICommand
    {
        public PushParametersCmd(IModuleServer moduleServer)
            : base(moduleServer, true)
        { }

        /// <summary>
        /// Pushes the user parameters of the edited assembly down: every part or subassembly it
        /// references that has a user parameter of the same name and units takes its value, and
        /// is updated. Read-only documents are left as they are.
        /// </summary>
        protected override void ExecuteCommand(NameValueMap context)
        {
            if (!(ThisApplication.ActiveEditDocument is AssemblyDocument asmDoc)) return;

            UserParameters asmParameters = asmDoc.ComponentDefinition.Parameters.UserParameters;

            foreach (Document doc in asmDoc.AllReferencedDocuments)
            {
                Parameters parameters = (doc as PartDocument)?.ComponentDefinition.Parameters
                    ?? (doc as AssemblyDocument)?.ComponentDefinition.Parameters;
                if (parameters == null || !doc.IsModifiable) continue;

                bool changed = false;
                foreach (UserParameter parameter in parameters.UserParameters)
                {
                    foreach (UserParameter asmParameter in asmParameters)
                    {
                        if (parameter.Name != asmParameter.Name || parameter.Units != asmParameter.Units) continue;
                        if (parameter.Value == asmParameter.Value) continue;

                        parameter.Value = asmParameter.Value;
                        changed = true;
                    }
                }

                if (changed) doc.Update();
            }

            ThisApplication.ShowBubbleTip(Resources.Msg_Done);
        }
    }
}
