/*
 * Extension helpers on the Inventor application: choose the icon for the active theme, show a
 * message in one reusable balloon tip, and forward a message prompt to the shared PromptBox.
 */
using System.Drawing;
using System.Windows.Forms;
using Inventor;
using Valrizo.EvneRa.InventorCommon.InventorUI;

namespace Valrizo.T4I.Types
{
    public static class InventorExtensions
    {
        public static Icon IconByTheme(this Inventor.Application inventor, Icon lightIcon, Icon darkIcon = null)
        {
            if (darkIcon == null) return lightIcon;
            // Versions whose major number is below 25 get the light icon; the theme is read only
            // from version 25 on.
            if (inventor.SoftwareVersion.Major < 25) return lightIcon;
            try
            {
                return inventor.ThemeManager.ActiveTheme.Name == "DarkTheme" ? darkIcon : lightIcon;
            }
            catch
            {
                // Any error while reading the theme also falls back to the light icon.
                return lightIcon;
            }
        }

        public static void ShowBubbleTip(this Inventor.Application inventor, string message)
        {
            const string balloonTipIntName = "{cc62a899-8a92-4811-8c82-cd5b7e9b3803}";
            BalloonTip balloonTip;
            try
            {
                // The tip is looked up by a fixed internal name and added on the first call, when
                // the lookup throws, so later calls reuse the same tip.
                balloonTip = inventor.UserInterfaceManager.BalloonTips[balloonTipIntName];
            }
            catch
            {
                balloonTip = inventor.UserInterfaceManager.BalloonTips.Add(balloonTipIntName, "Be.Smart T4I", "");
            }
            balloonTip.Display(message);
        }

        public static DialogResult PromptBox(this Inventor.Application inventor, 
            string text,
            string caption = "",
            MessageBoxButtons buttons = MessageBoxButtons.OK,
            MessageBoxIcon icon = MessageBoxIcon.None,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1,
            PromptMessageRestrictionsEnum restrictions = default(PromptMessageRestrictionsEnum),
            string[] promptStrings = null)
        {
            return Valrizo.EvneRa.InventorCommon.InventorUI.PromptBox.Show(inventor, text, caption, buttons, icon, defaultButton, restrictions, promptStrings);
        }
    }
}
