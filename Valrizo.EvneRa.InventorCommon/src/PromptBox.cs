using Inventor;
using System.Windows.Forms;

namespace Valrizo.EvneRa.InventorCommon.InventorUI
{
    /// <summary>
    /// A message shown through the CAD program's prompt, so that it follows the program's window
    /// and its "don't show again" rules.
    /// </summary>
    public static class PromptBox
    {
        /// <summary>
        /// Each "%s" in the text takes the next of the prompt strings, in order; each "{0}", "{1}"...
        /// takes the prompt string of that index.
        /// </summary>
        public static DialogResult Show(
            Inventor.Application app,
            string text,
            string caption = "",
            MessageBoxButtons buttons = MessageBoxButtons.OK,
            MessageBoxIcon icon = MessageBoxIcon.None,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1,
            PromptMessageRestrictionsEnum restrictions = default(PromptMessageRestrictionsEnum),
            params string[] promptStrings)
        {
            var message = text ?? string.Empty;
            foreach (var promptString in promptStrings ?? new string[0])
            {
                var at = message.IndexOf("%s");
                if (at < 0) break;
                message = message.Substring(0, at) + promptString + message.Substring(at + 2);
            }
            for (var i = 0; i < (promptStrings?.Length ?? 0); i++)
                message = message.Replace("{" + i + "}", promptStrings[i]);

            return app.CommandManager.PromptMessage(message, caption, buttons, icon, defaultButton, restrictions);
        }
    }
}
