using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Valrizo.T4I.Helpdesk.Tools
{
    /// <summary>
    ///     Known folders on Windows. Used to get folder path from machine regardles of OS version or language.
    ///     For example folder "Downloads" will be "Latlatások" on some InventorLT Hungarian version.
    /// </summary>
    public static class KnownFolders
    {
        /// <summary>
        ///     Guids for known folders on Windows.
        /// </summary>
        private static readonly Dictionary<KnownFolder, Guid> Guids = new Dictionary<KnownFolder, Guid>
        {
            {KnownFolder.Contacts, new Guid("56784854-C6CB-462B-8169-88E350ACB882")},
            {KnownFolder.Downloads, new Guid("374DE290-123F-4565-9164-39C4925E467B")},
            {KnownFolder.Favorites, new Guid("1777F761-68AD-4D8A-87BD-30B759FA33DD")},
            {KnownFolder.Links, new Guid("BFB9D5E0-C6A9-404C-B2B2-AE6DB6AF4968")},
            {KnownFolder.SavedGames, new Guid("4C5C32FF-BB9D-43B0-B5B4-2D72E54EAAA4")},
            {KnownFolder.SavedSearches, new Guid("7D1D3A04-DEBB-4115-95CF-2F29DA2920DA")}
        };

        [DllImport("shell32",
            CharSet = CharSet.Unicode,
            ExactSpelling = true,
            PreserveSig = false)]
        private static extern string SHGetKnownFolderPath(
            [MarshalAs(UnmanagedType.LPStruct)] Guid rfid,
            uint dwFlags,
            int hToken = 0);

        public static string GetPath(KnownFolder knownFolder)
        {
            try
            {
                return SHGetKnownFolderPath(Guids[knownFolder], 0);
            }
            catch (TypeLoadException)
            {
                // No shell32 off Windows (Mono): the folder of that name in the user's home.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), knownFolder.ToString());
            }
        }

    }
}
