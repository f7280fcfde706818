/*
 * Builds a command's help page address from a fixed base plus a query that names the help book,
 * the culture's name (such as en-US) and the topic id.
 */
using System.Globalization;

namespace Valrizo.T4I.Types.Impl
{
    public class HelpNavigator
    {
        public static string HelpUrl(string topicId, CultureInfo lang)
        {
            const string baseUrl = "https://download.vendor.example/help";
            const string bookId = "valrizo-t4i";

            return $"{baseUrl}/?id={bookId}&lang={lang}&cmdid={topicId}";
        }
    }
}
