/*
 * Checks the main add-in in a TestHost: its Settings buttons and dialog, save events, dialog
 * scripting, error reporting, help lookup and teardown. SaveWatcher is loaded through
 * IExtensionLoader as an extra extension and records the save timings and the deactivation it
 * receives; its Cancel flag decides whether it cancels a save.
 */
using System.Collections.Generic;
using System.Linq;
using Inventor;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Xunit;

namespace Valrizo.T4I.Tests
{
    public class HostTests
    {
        /// <summary>An extension that records the saves it sees and cancels when told to.</summary>
        private class SaveWatcher : IExtension
        {
            /// <summary>
            /// Receives the names of the event timings, such as kBefore and kAfter, and
            /// "deactivated".
            /// </summary>
            public readonly List<string> Seen = new List<string>();
            /// <summary>
            /// When true, OnSaveDocument answers kEventCanceled, which stops the save before the
            /// after event.
            /// </summary>
            public bool Cancel;

            public string DisplayName => "Watcher";
            public IConfiguration Config => null;
            public IConfigControl ConfigCtrl => null;
            public IExtensionLicenseInfo ExtensionLicenseInfo => null;
            public void Activate(IModuleServer mServer) { }
            public void CreateRibbonUi(T4IRibbonUi ribbonUi) { }
            public void Deactivate() => Seen.Add("deactivated");

            public void OnSaveDocument(Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
            {
                Seen.Add(beforeOrAfter.ToString());
                handlingCode = Cancel ? HandlingCodeEnum.kEventCanceled : HandlingCodeEnum.kEventHandled;
            }
        }

        [Fact]
        public void StartListsTheSettingsButtonOnEachDefaultPanel()
        {
            using (var host = new TestHost())
            {
                host.Open("Bracket.ipt");
                var lines = host.Host.ListRibbon().ToList();
                // The Settings button must be enabled on three ribbon lines, one per default
                // panel.
                Assert.Equal(3, lines.Count(l => l.Contains("[enabled] Settings")));
                var server = (IModuleServer)host.App.ApplicationAddIns.get_ItemById(InventorHost.Host.MainAddInId).Automation;
                Assert.Equal("{0e77709f-2dfa-4e12-960d-836f654a3f78}", server.ClientId);
                // Passes for any status other than true, so the add-in runs unlicensed here.
                Assert.NotEqual(true, server.LicenseStatus);
                // The server's category must be the same object the command manager holds under
                // the default name.
                Assert.Same(server.CmdCategory, host.App.CommandManager.CommandCategories[T4IRibbonUi.DefaultCommandCategoryIntName]);
            }
        }

        [Fact]
        public void SettingsButtonOpensTheSettingsDialog()
        {
            using (var host = new TestHost())
            {
                // The script is queued before Run because the dialog reads it when it is shown.
                host.Host.QueueDialog("btnOK");
                Assert.True(host.Host.Run("Settings"));
                Assert.Contains("[dialog] T4I Settings", host.Output);
                Assert.Contains("[dialog] press OK", host.Output);
            }
        }

        [Fact]
        public void SaveRunsTheModulesBeforeAndAfterAndACancelStopsIt()
        {
            using (var host = new TestHost())
            {
                var watcher = new SaveWatcher();
                var loader = (IExtensionLoader)host.App.ApplicationAddIns.get_ItemById(InventorHost.Host.MainAddInId).Automation;
                loader.LoadExtension(watcher);
                var document = host.Open("Bracket.ipt");
                document.PropertySets["Design Tracking Properties"]["Description"].Value = "Changed";

                host.Host.Save();
                // A normal save calls the extension twice, before and then after.
                Assert.Equal(new[] { "kBefore", "kAfter" }, watcher.Seen);
                Assert.Contains("Changed", System.IO.File.ReadAllText(host.PathOf("Bracket.ipt")));

                watcher.Seen.Clear();
                // With Cancel set only the before call happens, and the file keeps the earlier
                // description.
                watcher.Cancel = true;
                document.PropertySets["Design Tracking Properties"]["Description"].Value = "Not saved";
                host.Host.Save();
                Assert.Equal(new[] { "kBefore" }, watcher.Seen);
                Assert.DoesNotContain("Not saved", System.IO.File.ReadAllText(host.PathOf("Bracket.ipt")));
            }
        }

        [Fact]
        public void DialogDriverTakesTheShownOneOfRepeatedNamesAndParentChildNames()
        {
            using (var host = new TestHost())
            {
                try
                {
                    // cbAutoDxf is on the DWG, DXF 2D and DXF 3D pages, tbValue in each of the four STL sliders.
                    host.Host.QueueDialog("ConfigTabs=Plus Pack Publisher;tabControl1=DXF 2D;cbAutoDxf=true;tabControl1=STL;nsbStlAspectRatio.tbValue=12;btnOK");
                    host.Host.Run("Settings");
                    var saved = new Valrizo.T4I.PlusPackPublisher.Configuration.PlusPackPublisherConfig(new RegistryConfigurationManager(RegistryConfigurationManager.RegHive.CurrentUser, @"Valrizo\T4I"));
                    // Only the DXF 2D checkbox was set and only the aspect-ratio slider got 12,
                    // which shows that the driver picks the control on the shown page and resolves
                    // the parent.child name.
                    Assert.Equal((false, true, false, 0d, 12d), (saved.AutoDWG, saved.AutoDXF2D, saved.AutoDXF3D, saved.StlSurfaceDeviation, saved.StlAspectRatio));
                }
                finally
                {
                    // Removes the stored publisher settings so later tests start from their
                    // defaults.
                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Valrizo\T4I\PlusPackPublisherConfig", false);
                }
            }
        }

        [Fact]
        public void AMiniToolbarPressThatThrowsIsReportedAndTheHostGoesOn()
        {
            using (var host = new TestHost())
            {
                host.Open("Labs-Block.ipt");
                // The Apply with X=5 succeeds; the OK with X=abc throws. Run still returns true
                // and the error goes to output.
                host.Host.QueueDialog("X=5;Apply;X=abc;OK");
                Assert.True(host.Host.Run("Fixed Workpoint"));
                Assert.Contains("[run] 'Fixed Workpoint' failed: 'abc' is not a length.", host.Output);
                host.Host.Save();
                // The file keeps the value stored by the successful Apply.
                Assert.Contains("x=\"0.5\"", System.IO.File.ReadAllText(host.PathOf("Labs-Block.ipt")));
            }
        }

        [Fact]
        public void HelpOnAT4ICommandOpensItsHelpPageInTheShell()
        {
            // Saves the class-wide log path so it can be put back after this test's redirect.
            var shellLog = System.Environment.GetEnvironmentVariable("T4I_SHELL_LOG");
            using (var host = new TestHost())
            {
                var log = host.PathOf("shell.log");
                System.Environment.SetEnvironmentVariable("T4I_SHELL_LOG", log);
                host.Host.Help("Export PDF File");
                // Restored right after Help so that later hosts log to the shared file again.
                System.Environment.SetEnvironmentVariable("T4I_SHELL_LOG", shellLog);
                // Waits up to about ten seconds for the process to create the log.
                for (var i = 0; i < 100 && !System.IO.File.Exists(log); i++) System.Threading.Thread.Sleep(100);
                Assert.EndsWith("cmdid=ExportPdfCmd", System.IO.File.ReadAllText(log).Trim());
            }
        }

        [Fact]
        public void ExitDeactivatesModulesAndRemovesTheRibbon()
        {
            // Not in a using block, so Dispose runs explicitly and App can still be inspected
            // afterwards.
            var host = new TestHost();
            var watcher = new SaveWatcher();
            ((IExtensionLoader)host.App.ApplicationAddIns.get_ItemById(InventorHost.Host.MainAddInId).Automation).LoadExtension(watcher);
            host.Dispose();
            Assert.Contains("deactivated", watcher.Seen);
            // Teardown removes every control definition and the add-in's Part ribbon tab.
            Assert.Empty(host.App.CommandManager.ControlDefinitions);
            Assert.DoesNotContain(host.App.UserInterfaceManager.Ribbons["Part"].RibbonTabs, t => t.InternalName == T4IRibbonUi.DefaultPrtRibbonTabIntName);
        }
    }
}
