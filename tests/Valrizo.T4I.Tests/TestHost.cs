using System;
using System.Collections.Generic;
using System.IO;
using Inventor;
using InventorHost;

namespace Valrizo.T4I.Tests
{
    /// <summary>
    /// Starts the host stand-in as the program starts, on copies of the sample documents in a
    /// folder of its own, and keeps what the host showed.
    /// </summary>
    public sealed class TestHost : IDisposable
    {
        public static readonly string Samples = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "samples");

        /// <summary>
        /// The desktop shell's stand-in answers the program's shell calls, as README says.
        /// </summary>
        static TestHost()
        {
            var shell = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/shell"));
            System.Environment.SetEnvironmentVariable("PATH", shell + Path.PathSeparator + System.Environment.GetEnvironmentVariable("PATH"));
            System.Environment.SetEnvironmentVariable("WINDIR", shell);
        }

        public TestHost(Action<InventorHost.Host> beforeStart = null)
        {
            Folder = Path.Combine(Path.GetTempPath(), "t4i-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            foreach (var file in Directory.GetFiles(Samples)) System.IO.File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
            HostOutput.Write = Output.Add;
            Host = new InventorHost.Host();
            beforeStart?.Invoke(Host);
            Host.Start();
        }

        public string Folder { get; }

        public InventorHost.Host Host { get; }

        public Inventor.Application App => Host.Application;

        public List<string> Output { get; } = new List<string>();

        public string PathOf(string sample) => Path.Combine(Folder, sample);

        public Document Open(string sample) => Host.Open(PathOf(sample));

        public void Dispose()
        {
            Host.Dispose();
            HostOutput.Write = Console.WriteLine;
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
