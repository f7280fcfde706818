// Stand-in for the CAD program (see README, "Stand-ins"): the command line of the host.
using System;
using System.Linq;
using Inventor;

namespace InventorHost
{
    public static class Program
    {
        private const string Usage = "InventorHost [DOCUMENT] [--select NAME]... [--edit NAME]... [--context-menu]... [--pick NAME]... [--dialog SPEC]... [--answer Yes|No|OK|Cancel]... [--run BUTTON]... [--help BUTTON]... [--save] [--new KIND|TEMPLATE]... [--close]... [--list] [--standalone | --without-t4i]";

        [STAThread]
        public static int Main(string[] args)
        {
            using (var host = new Host())
            {
                host.LabsStandalone = args.Contains("--standalone");
                host.WithoutMainAddIn = args.Contains("--without-t4i");
                host.Start();
                for (var i = 0; i < args.Length; i++)
                {
                    string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException(Usage);
                    switch (args[i])
                    {
                        case "--select": host.Select(Next()); break;
                        case "--edit": host.Edit(Next()); break;
                        case "--context-menu": foreach (var line in host.ContextMenu()) HostOutput.Write(line); break;
                        case "--pick": host.QueuePick(Next()); break;
                        case "--dialog": host.QueueDialog(Next()); break;
                        case "--answer": host.Application.PromptAnswers.Enqueue((System.Windows.Forms.DialogResult)Enum.Parse(typeof(System.Windows.Forms.DialogResult), Next())); break;
                        case "--run": host.Run(Next()); break;
                        case "--help": host.Help(Next()); break;
                        case "--save": host.Save(); break;
                        case "--new": HostOutput.Write($"[new] {host.New(Next()).DisplayName}"); break;
                        case "--close": host.Close(); break;
                        case "--standalone": case "--without-t4i": break;
                        case "--list": foreach (var line in host.ListRibbon()) Console.WriteLine(line); break;
                        default:
                            if (args[i].StartsWith("--")) { Console.Error.WriteLine(Usage); return 2; }
                            var document = host.Open(args[i]);
                            HostOutput.Write($"[open] {document.FullFileName}");
                            break;
                    }
                }
            }
            return 0;
        }
    }
}
