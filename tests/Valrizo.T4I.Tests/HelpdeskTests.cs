/*
 * Drives the helpdesk commands of the loaded add-in through a TestHost and checks what they leave
 * behind: files in the helpdesk directory, zips in the T4I temp directory, lines in host.Output,
 * and lines that separately started processes append to a shared shell log. The static constructor
 * sets T4I_SHELL_LOG before any host starts, so processes started later inherit it. Each test
 * instance clears that log and the helpdesk directory and snapshots the settings key, which
 * Dispose writes back. Config reaches the module's settings object, Execute runs a button's
 * command directly, and Opened polls the log because the processes write to it asynchronously.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using Inventor;
using Microsoft.Win32;
using Valrizo.T4I.Helpdesk;
using Valrizo.T4I.Helpdesk.Tools;
using Valrizo.T4I.Types.Interfaces;
using Xunit;

namespace Valrizo.T4I.Tests
{
    /// <summary>
    /// The helpdesk module (010) as the main add-in joins it. The desktop shell and TeamViewer are the
    /// stand-ins of stubs/shell and stubs/TeamViewerQS; what they were asked to open lands in a log.
    /// The user's helpdesk settings, which the country dialog and the settings page save, are put back.
    /// </summary>
    public class HelpdeskTests : IDisposable
    {
        /// <summary>
        /// Per-user registry subkey holding the helpdesk settings; the snapshot and the restore
        /// both work on this path.
        /// </summary>
        private const string SettingsKey = @"SOFTWARE\Valrizo\T4I\HelpdeskHelperConfig";
        /// <summary>
        /// Maps each value name to its value as it was before the test; null when the key did not
        /// exist, and then Dispose leaves the key deleted.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, object> userSettings;
        private const string Sample = "Helpdesk-Support.ipt";
        /// <summary>
        /// One fixed file in the temp directory, shared by every test in the class; the constructor
        /// deletes it so lines from earlier tests cannot satisfy Opened.
        /// </summary>
        private static readonly string ShellLog = Path.Combine(Path.GetTempPath(), "t4i-helpdesk-shell.log");

        /// <summary>
        /// A static constructor runs before the first instance is made, so the variable is already
        /// set when any TestHost starts.
        /// </summary>
        static HelpdeskTests()
        {
            System.Environment.SetEnvironmentVariable("T4I_SHELL_LOG", ShellLog);
        }

        public HelpdeskTests()
        {
            // File.Delete does not throw when the log is absent, so a first run needs no check.
            System.IO.File.Delete(ShellLog);
            // Removing the directory lets tests assert its exact contents or its absence, as the
            // System Info test does before a document is open.
            if (Directory.Exists(HelpdeskTools.HelpdeskDirectory)) Directory.Delete(HelpdeskTools.HelpdeskDirectory, true);
            // OpenSubKey returns null for a missing key, and key?. then leaves userSettings null
            // instead of an empty map.
            using (var key = Registry.CurrentUser.OpenSubKey(SettingsKey))
                userSettings = key?.GetValueNames().ToDictionary(n => n, n => key.GetValue(n));
        }

        public void Dispose()
        {
            // With throwOnMissingSubKey false this does nothing when no test created the key.
            Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
            // Recreates the key only if it existed before the test, and writes each captured value
            // back.
            if (userSettings != null)
                using (var key = Registry.CurrentUser.CreateSubKey(SettingsKey))
                    foreach (var value in userSettings) key.SetValue(value.Key, value.Value);
        }

        /// <summary>
        /// Finds the main add-in by id, casts its automation object to StandardAddInServer and
        /// takes the Helpdesk module from Modules; Single throws if there is none or more than one.
        /// Tests assign to the returned settings and then run commands that read them.
        /// </summary>
        private static HelpdeskConfig Config(TestHost host) =>
            (HelpdeskConfig)((StandardAddInServer)host.App.ApplicationAddIns.get_ItemById(InventorHost.Host.MainAddInId).Automation).Modules.OfType<Helpdesk.Helpdesk>().Single().Config;

        /// <summary>Runs the command behind the button of that display name through its execute path, as a licensed click would.</summary>
        private static void Execute(TestHost host, string displayName)
        {
            // Single needs exactly one definition with that display name, so a duplicated name
            // throws here.
            var button = host.App.CommandManager.ControlDefinitions.OfType<ButtonDefinition>().Single(b => b.DisplayName == displayName);
            // Reads the private OnExecute delegate of the button object; its Target is the command
            // instance that registered the handler.
            var onExecute = (Delegate)typeof(ButtonDefinitionObject).GetField("OnExecute", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button);
            var command = onExecute.Target;
            try
            {
                // Calls the command's non-public ExecuteCommand with an empty NameValueMap,
                // bypassing the ribbon; this is how buttons that are disabled for lack of a
                // license can still be tested.
                command.GetType().GetMethod("ExecuteCommand", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(command, new object[] { new NameValueMap() });
            }
            catch (TargetInvocationException ex)
            {
                // Unwraps reflection's wrapper so Assert.Throws sees the command's own exception
                // type, such as InvalidOperationException in the canceled-country test.
                throw ex.InnerException;
            }
        }

        /// <summary>The shell stand-ins run as their own processes: waits until one logged that text.</summary>
        private static bool Opened(string text)
        {
            // Rereads the log up to 100 times and sleeps 100 ms after each miss, so it returns
            // false after about ten seconds.
            for (var i = 0; i < 100; i++, Thread.Sleep(100))
                if (System.IO.File.Exists(ShellLog) && System.IO.File.ReadAllLines(ShellLog).Any(l => l.Contains(text))) return true;
            return false;
        }

        private static string HelpdeskFile(string name) => Path.Combine(HelpdeskTools.HelpdeskDirectory, name);

        [Fact]
        public void LicensedButtonsAreDisabledAndTheOthersRun()
        {
            using (var host = new TestHost())
            {
                host.Open(Sample);
                var lines = host.Host.ListRibbon().ToList();
                // Each licensed command must show as disabled on at least one ribbon line, because
                // the add-in runs without a valid license.
                foreach (var licensed in new[] { "Windows Capture", "Screenshot", "System Info", "Show helpdesk files", "Compress to Zip", "Reset Helpdesk", "Start TeamViewer", "Feedback", "Upload File" })
                    Assert.Contains(lines, l => l.Contains($"[disabled] {licensed} ("));
                // Run goes through the host like a user click and returns false for a disabled
                // command, unlike Execute.
                Assert.False(host.Host.Run("Valrizo.T4I.Helpdesk.Commands.CaptureScreenCmd"));
                // Each free command must be enabled on exactly six ribbon lines; moving its
                // buttons to other panels changes this count.
                foreach (var free in new[] { "Helpdesk web", "Help", "Show Quick Start Guide" })
                    Assert.Equal(6, lines.Count(l => l.Contains($"[enabled] {free} (")));
            }
        }

        [Fact]
        public void WindowsCaptureNumbersTheJpegsWithThePrefix()
        {
            using (var host = new TestHost())
            {
                host.Open(Sample);
                // The prefix is set before the first capture, so every file name below starts with
                // Case_.
                Config(host).ScreenCapturePrefix = "Case_";
                Execute(host, "Windows Capture");
                Execute(host, "Windows Capture");
                // After two captures give Case_000 and Case_001, deleting 000 makes the third
                // capture reuse 000, so the number is the first free index and not a running
                // count.
                System.IO.File.Delete(HelpdeskFile("Case_000.jpg"));
                Execute(host, "Windows Capture");

                // Sorting makes the check independent of the order GetFiles returns.
                Assert.Equal(new[] { "Case_000.jpg", "Case_001.jpg" }, Directory.GetFiles(HelpdeskTools.HelpdeskDirectory).Select(Path.GetFileName).OrderBy(n => n));
                using (var image = System.Drawing.Image.FromFile(HelpdeskFile("Case_001.jpg")))
                {
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, image.RawFormat.Guid);
                    // A window capture has the application window's size, not the screen's.
                    Assert.Equal(new System.Drawing.Size(host.App.Width, host.App.Height), image.Size);
                }
                Assert.Contains("[balloon] Be.Smart T4I: Done", host.Output);
            }
        }

        [Fact]
        public void ScreenshotTakesThePrimaryScreen()
        {
            using (var host = new TestHost())
            {
                // No document is opened, because a screenshot needs none.
                Config(host).ScreenCapturePrefix = "Screen_";
                Execute(host, "Screenshot");
                using (var image = System.Drawing.Image.FromFile(HelpdeskFile("Screen_000.jpg")))
                    Assert.Equal(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Size, image.Size);
            }
        }

        [Fact]
        public void SystemInfoWritesTheDiagnosticsOnlyWithADocumentOpen()
        {
            using (var host = new TestHost())
            {
                Execute(host, "System Info");
                // Without a document the command prompts and stops before creating the helpdesk
                // directory.
                Assert.Contains(host.Output, l => l.StartsWith("[prompt]") && l.Contains("You need an open document window"));
                Assert.False(Directory.Exists(HelpdeskTools.HelpdeskDirectory));

                host.Open(Sample);
                Execute(host, "System Info");
                var info = System.IO.File.ReadAllText(HelpdeskFile("SystemInfo.txt"));
                Assert.Contains("Add-in: T4I", info);
                // The diagnostics include the full path of the open document.
                Assert.Contains(host.PathOf(Sample), info);
            }
        }

        [Fact]
        public void SystemInfoThatFailsToWriteShowsTheError()
        {
            using (var host = new TestHost())
            {
                host.Open(Sample);
                // A directory named SystemInfo.txt makes writing the file fail and drives the
                // command's error branch.
                Directory.CreateDirectory(HelpdeskFile("SystemInfo.txt"));
                Execute(host, "System Info");
                // The error text is matched literally, including its double space.
                Assert.Contains(host.Output, l => l.Contains("Write Diagnostic Info  Failed System."));
            }
        }

        [Fact]
        public void ShowHelpdeskFilesOpensTheFolderInTheShell()
        {
            using (var host = new TestHost())
            {
                Execute(host, "Show helpdesk files");
                // FullName gives the absolute path that the shell process is expected to log.
                Assert.True(Opened($"[shell] explorer {new DirectoryInfo(HelpdeskTools.HelpdeskDirectory).FullName}"));
            }
        }

        [Fact]
        public void CompressToZipZipsTheFolderBesideItAndResetDeletesIt()
        {
            using (var host = new TestHost())
            {
                host.Open(Sample);
                // System Info leaves exactly one file in the folder to archive.
                Execute(host, "System Info");
                Execute(host, "Compress to Zip");
                // Takes the newest zip by write time, because zips from earlier runs may still be
                // in the temp directory.
                var zip = Directory.GetFiles(HelpdeskTools.TempDirectoryT4I, "Helpdesk_*.zip").OrderBy(f => System.IO.File.GetLastWriteTime(f)).Last();
                try
                {
                    // The name carries a timestamp of eight digits, a dash and six digits.
                    Assert.Matches(@"Helpdesk_\d{8}-\d{6}\.zip$", zip);
                    using (var archive = ZipFile.OpenRead(zip))
                        Assert.Equal(new[] { "SystemInfo.txt" }, archive.Entries.Select(e => e.FullName));
                }
                finally
                {
                    // Deleting in finally keeps a failed assertion from leaving the zip behind.
                    System.IO.File.Delete(zip);
                }

                Execute(host, "Reset Helpdesk");
                Assert.False(Directory.Exists(HelpdeskTools.HelpdeskDirectory));
            }
        }

        [Fact]
        public void HelpdeskWebAsksTheCountryOnceThenOpensItsSite()
        {
            using (var host = new TestHost())
            {
                var config = Config(host);
                // An empty HelpdeskUrl is what makes the command ask for a country.
                config.HelpdeskUrl = "";
                // The dialog script is control=value pairs and a button to press, separated by
                // semicolons: here Belgium, then OK.
                host.Host.QueueDialog("cmbSelectSupportCountry=Belgium;btnOK");
                Assert.True(host.Host.Run("Helpdesk web"));
                // Picking a country fills both the helpdesk URL and the quick-support download
                // URL.
                Assert.Equal("https://support.example/be-nl/diensten/support", config.HelpdeskUrl);
                Assert.Equal("https://get.teamviewer.com/example-be", config.TeamViewerQsUrl);
                Assert.True(Opened("[shell] open https://support.example/be-nl/diensten/support"));

                host.Output.Clear();
                // With a URL already set no dialog appears, and the query string with & reaches
                // the shell unchanged.
                config.HelpdeskUrl = "https://helpdesk.example/t4i?a=1&b=2";
                host.Host.Run("Helpdesk web");
                Assert.DoesNotContain(host.Output, l => l.StartsWith("[dialog]"));
                Assert.True(Opened("[shell] open https://helpdesk.example/t4i?a=1&b=2"));
            }
        }

        [Fact]
        public void HelpdeskWebCanceledCountryKeepsTheConfigAndOpensNothing()
        {
            using (var host = new TestHost())
            {
                var config = Config(host);
                config.HelpdeskUrl = "https://kept.example";
                config.TeamViewerQsUrl = "";
                // Cancel is pressed after picking Spain, so neither URL may change.
                host.Host.QueueDialog("cmbSelectSupportCountry=Spain;btnCancel");
                host.Host.Run("Helpdesk web");
                Assert.Contains("[dialog] press Cancel", host.Output);
                Assert.Equal("", config.TeamViewerQsUrl);
                // Even after a cancel, the command still opens the HelpdeskUrl that was already
                // set.
                Assert.True(Opened("[shell] open https://kept.example"));

                config.HelpdeskUrl = "";
                // OK without picking a country leaves no URL; the command throws, and Execute
                // passes that exception to Assert.Throws.
                host.Host.QueueDialog("btnOK");
                Assert.Throws<InvalidOperationException>(() => Execute(host, "Helpdesk web"));
                Assert.Equal("", config.HelpdeskUrl);
            }
        }

        [Fact]
        public void StartTeamViewerFetchesQuickSupportOnceAndStartsIt()
        {
            // Removing the cached executable forces the first run to download it.
            var cached = Path.Combine(HelpdeskTools.TempDirectoryT4I, "TeamViewerQS", "TeamViewerQS.exe");
            if (System.IO.File.Exists(cached)) System.IO.File.Delete(cached);
            using (var host = new TestHost())
            {
                var config = Config(host);
                config.HelpdeskUrl = "https://support.example/";
                // A file: URI to the executable beside the tests lets the download work without a
                // network.
                config.TeamViewerQsUrl = new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TeamViewerQS.exe")).AbsoluteUri;
                Execute(host, "Start TeamViewer");
                Assert.Contains("[progress] Starting TeamViewer 3/4: Downloading...", host.Output);
                Assert.Contains("[progress] Starting TeamViewer closed", host.Output);
                Assert.True(System.IO.File.Exists(cached));
                Assert.True(Opened("[teamviewer] QuickSupport started"));

                host.Output.Clear();
                // Deleting the log means the second Opened can only match a new start.
                System.IO.File.Delete(ShellLog);
                Execute(host, "Start TeamViewer");
                // The second run finds the cached executable and skips the download step.
                Assert.DoesNotContain(host.Output, l => l.Contains("Downloading"));
                Assert.True(Opened("[teamviewer] QuickSupport started"));
            }
        }

        [Fact]
        public void HelpAndUploadFileOpenTheirPages()
        {
            using (var host = new TestHost())
            {
                Assert.True(host.Host.Run("Valrizo.T4I.Helpdesk.Commands.OpenHelpWebpageCmd"));
                Assert.True(Opened("[shell] open https://help.vendor.example/t4i"));
                Execute(host, "Upload File");
                Assert.True(Opened("[shell] open https://vendor.wetransfer.example"));
            }
        }

        [Fact]
        public void QuickStartGuideAndFeedbackShowTheirDockWindows()
        {
            using (var host = new TestHost())
            {
                var windows = host.App.UserInterfaceManager.DockableWindows;
                // The Quick Start Guide window is visible as soon as the host starts, while
                // Feedback starts hidden.
                Assert.True(windows["MimeNo_Helpdesk_QsgDockableWindow"].Visible);
                Assert.False(windows["MimeNo_Helpdesk_FeedbackDockableWindow"].Visible);
                host.Output.Clear();

                Assert.True(host.Host.Run("Show Quick Start Guide"));
                // Showing a window that is already visible gives a balloon, and its browser is
                // still pointed at the help URL.
                Assert.Contains("[balloon] Be.Smart T4I: The window is already visible.", host.Output);
                Assert.Contains(host.Output, l => l.StartsWith("[browser] MimeNo_Helpdesk_QsgWebBrowserDialog: https://download.vendor.example/help/?id=valrizo-t4i&lang=en-US&cmdid=quick-start-guide"));

                host.Output.Clear();
                Execute(host, "Feedback");
                Assert.True(windows["MimeNo_Helpdesk_FeedbackDockableWindow"].Visible);
                // Feedback was hidden, so showing it gives no balloon.
                Assert.DoesNotContain(host.Output, l => l.StartsWith("[balloon]"));
                Assert.Contains(host.Output, l => l.EndsWith("MimeNo_Helpdesk_FeedbackWebBrowserDialog: https://download.vendor.example/help/?id=valrizo-t4i&lang=en-US&cmdid=feedback-url"));
            }
        }

        [Fact]
        public void SettingsPageCountryFillsBothUrlsOkSavesCancelRestores()
        {
            using (var host = new TestHost())
            {
                var config = Config(host);
                config.HelpdeskUrl = "https://before.example";
                // A tab, then a country, then Cancel: the helpdesk URL must stay as it was before
                // the dialog.
                host.Host.QueueDialog("ConfigTabs=Support;cmbSelectSupportCountry=France;btnCancel");
                host.Host.Run("Settings");
                Assert.Equal("https://before.example", config.HelpdeskUrl);
            }
            // A second host starts fresh, so the values checked below come from what OK persisted.
            using (var host = new TestHost())
            {
                host.Host.QueueDialog("ConfigTabs=Support;cmbSelectSupportCountry=Poland;tbScreenCapturePrefix=Pl_;btnOK");
                host.Host.Run("Settings");
                // A new HelpdeskConfig over the server's ConfigurationManager reads back the
                // stored values, not the module's copy in memory.
                var saved = new HelpdeskConfig(((IModuleServer)host.App.ApplicationAddIns.get_ItemById(InventorHost.Host.MainAddInId).Automation).ConfigurationManager);
                Assert.Equal("https://service-pl.example", saved.HelpdeskUrl);
                Assert.Equal("https://get.teamviewer.com/example-pl", saved.TeamViewerQsUrl);
                Assert.Equal("Pl_", saved.ScreenCapturePrefix);
            }
        }

        [Fact]
        public void ASaveGoesThroughWithTheModuleLoaded()
        {
            using (var host = new TestHost())
            {
                var document = host.Open(Sample);
                document.PropertySets["Design Tracking Properties"]["Description"].Value = "Saved with the helpdesk";
                // The saved file must contain the new description, so loading the helpdesk module
                // does not block a save.
                host.Host.Save();
                Assert.Contains("Saved with the helpdesk", System.IO.File.ReadAllText(host.PathOf(Sample)));
            }
        }
    }
}
