// Stand-in for the CAD program's API (namespace Inventor): what the rule buttons of 002 call on a
// button definition, held in memory. It is not the CAD program; see README, "Stand-ins".
using System.Linq;

namespace Inventor
{
    public partial class ControlDefinitions
    {
        internal Application Application { get; set; }
    }

    public partial class ControlDefinition
    {
        public Application Application => owner.Application;

        /// <summary>
        /// Places the button as the host does when an add-in names no place: on the Add-Ins tab
        /// of every ribbon, in a panel of the button's client id.
        /// </summary>
        public void AutoAddToGUI()
        {
            foreach (var ribbon in Application.UserInterfaceManager.Ribbons)
            {
                var tab = ribbon.RibbonTabs.FirstOrDefault(t => t.InternalName == "id_AddInsTab") ?? ribbon.RibbonTabs.Add("Add-Ins", "id_AddInsTab", "");
                var panelName = ClientId ?? "id_PanelAddIns";
                var panel = tab.RibbonPanels.FirstOrDefault(p => p.InternalName == panelName) ?? tab.RibbonPanels.Add(panelName, panelName, ClientId ?? "");
                panel.CommandControls.AddButton((ButtonDefinition)this);
            }
        }
    }
}
