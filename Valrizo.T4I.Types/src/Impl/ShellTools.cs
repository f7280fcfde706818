using System;
using System.Diagnostics;

namespace Valrizo.T4I.Types.Impl
{
    public static class ShellTools
    {
        /// <summary>
        ///     Start a file or URL through the shell. Off Windows, Mono's shell execute hands it to no
        ///     program, so there the desktop's opener xdg-open gets it.
        /// </summary>
        public static Process ShellStart(ProcessStartInfo startInfo)
        {
            try
            {
                return Process.Start(startInfo);
            }
            catch (System.ComponentModel.Win32Exception) when (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                return Process.Start(new ProcessStartInfo("xdg-open", "\"" + startInfo.FileName + "\"") {UseShellExecute = false});
            }
        }
    }
}
