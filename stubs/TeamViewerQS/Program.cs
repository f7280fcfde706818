// Stand-in for TeamViewer QuickSupport (TeamViewerQS.exe), which the helpdesk module (010) finds or
// fetches and starts: it connects to nothing, it prints that it was started and from where, and
// appends that line to $T4I_SHELL_LOG when it is set.
using System;
using System.IO;

namespace TeamViewerQS
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var line = $"[teamviewer] QuickSupport started: {typeof(Program).Assembly.Location} {string.Join(" ", args)}".TrimEnd();
            Console.WriteLine(line);
            var log = Environment.GetEnvironmentVariable("T4I_SHELL_LOG");
            if (!string.IsNullOrEmpty(log)) File.AppendAllText(log, line + Environment.NewLine);
            return 0;
        }
    }
}
