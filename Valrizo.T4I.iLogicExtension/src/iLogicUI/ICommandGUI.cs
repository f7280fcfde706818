/*
 * Describes where and how one command button is placed in the Inventor ribbon: target ribbon, tab
 * and panel, a neighbouring control, and display options.
 */
using Inventor;

namespace Valrizo.T4I.iLogicExtension.iLogicUI
{
    interface ICommandGUI
    {
        void AddToGUI(ButtonDefinition button);
        bool AutoGUI { get; set; }
        bool InsertBefore { get; set; }
        bool LargeIcon { get; set; }
        string RibbonName { get; set; }
        string RibbonPanelName { get; set; }
        string RibbonTabName { get; set; }
        bool ShowText { get; set; }
        string TargetControlDefinition { get; set; }
    }
}
