// Stand-in for the CAD program's API (namespace Inventor): the ribbon's split button with a
// most-recently-used top, as the helpdesk module (010) places it. It is not the CAD program; see
// README, "Stand-ins".
using System.Linq;

namespace Inventor
{
    public partial class CommandControls
    {
        /// <summary>A split button over the button definitions; it shows the first one and holds all as children.</summary>
        public CommandControl AddSplitButtonMRU(ObjectCollection ButtonDefinitions, bool UseLargeIcon = false, bool ShowText = true, string TargetControlInternalName = "", bool InsertBeforeTargetControl = false)
        {
            var definitions = ButtonDefinitions.OfType<ButtonDefinition>().ToList();
            var control = AddButton(definitions[0], UseLargeIcon, ShowText, TargetControlInternalName, InsertBeforeTargetControl);
            foreach (var definition in definitions) control.ChildControls.AddButton(definition, UseLargeIcon, ShowText);
            return control;
        }
    }

    public partial class CommandControl
    {
        public CommandControls ChildControls { get; } = new CommandControls();
    }
}
