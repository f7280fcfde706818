using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Inventor;
using Valrizo.T4I.CommandsExtension.Configuration;
using Valrizo.T4I.Types.Impl;
using Xunit;

namespace Valrizo.T4I.Tests
{
    /// <summary>
    /// 001 CommandsExtension as the main add-in joins it: its commands are licensed, so each one is
    /// found behind its disabled button and run through its execute path.
    /// </summary>
    public class CommandsExtensionTests
    {
        private static CommandsExtension.CommandsExtension Module(TestHost host) =>
            ((StandardAddInServer)host.App.ApplicationAddIns.get_ItemById(InventorHost.Host.MainAddInId).Automation).Modules.OfType<CommandsExtension.CommandsExtension>().Single();

        private static CommandExtensionsConfig Config(TestHost host) => (CommandExtensionsConfig)Module(host).Config;

        /// <summary>The module's command of that class, whose button the host shows disabled.</summary>
        private static T4ICommand Command(TestHost host, string className)
        {
            var module = Module(host);
            var command = module.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Select(f => f.GetValue(module)).OfType<T4ICommand>().Single(c => c.GetType().Name == className);
            Assert.False(command.ButtonDefinition.Enabled);
            Assert.False(host.Host.Run(command.ButtonDefinition.InternalName));
            return command;
        }

        /// <summary>Clicks the command behind the licence gate: its execute path, dialogs driven as queued.</summary>
        private static void Run(TestHost host, string className)
        {
            var command = Command(host, className);
            typeof(Valrizo.EvneRa.InventorCommon.CommandBase.Command).GetMethod("ButtonDefinition_OnExecute", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(command, new object[] { new NameValueMap() });
        }

        private static XElement Saved(TestHost host, string sample, string element, string name)
        {
            host.App.ActiveDocument.Save();
            return XDocument.Load(host.PathOf(sample)).Descendants(element).Single(e => (string)e.Attribute("name") == name);
        }

        private static GeneralDimension Dimension(TestHost host, string name) => (GeneralDimension)host.App.ActiveDocument.FindObject(name);

        [Fact]
        public void AllProjectedEntitiesAsConstructionMarksTheReferenceEntitiesOfTheEditedSketch()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Part.ipt");
                host.Host.Edit("Sketch1");
                Run(host, "AllProjectedEntitiesAsConstructionCmd");
                Assert.Equal("true", (string)Saved(host, "Cmd-Part.ipt", "SketchEntity", "Line2").Attribute("construction"));
                Assert.Equal("true", (string)Saved(host, "Cmd-Part.ipt", "SketchEntity", "Point1").Attribute("construction"));
                Assert.Null(Saved(host, "Cmd-Part.ipt", "SketchEntity", "Line1").Attribute("construction"));
            }
        }

        [Fact]
        public void ProjectOriginProjectsTheOriginPointIntoTheEditedSketchAndNothingWithoutOne()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Part.ipt");
                Run(host, "ProjectOriginCmd");
                Assert.Equal(3, ((PartDocument)host.App.ActiveDocument).ComponentDefinition.Sketches[1].SketchEntities.Count);

                host.Host.Edit("Sketch1");
                Run(host, "ProjectOriginCmd");
                var projected = Saved(host, "Cmd-Part.ipt", "SketchEntity", "SketchPoint4");
                Assert.Equal("Center Point", (string)projected.Attribute("projected"));
                Assert.Equal("true", (string)projected.Attribute("reference"));
            }
        }

        [Theory]
        [InlineData("EDimAddDiameterCmd", "d1", "<StyleOverride Font='AIGDT'>n</StyleOverride><DimensionValue/>")]
        [InlineData("EDimAddChamferCmd", "d1", "<DimensionValue/>x45<StyleOverride Font='AIGDT'>~</StyleOverride>")]
        [InlineData("EDimAddParenthesesCmd", "d3", "(R<DimensionValue/>)")]
        [InlineData("EDimMetricThreadCmd", "d1", "M<DimensionValue/>")]
        [InlineData("EDimSetToHalfCmd", "d1", "<DimensionValue/> <StyleOverride>½</StyleOverride>")]
        public void DimensionTextEditsRewriteTheSelectedDimension(string command, string dimension, string formattedText)
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Drawing.idw");
                host.Host.Select(dimension);
                Run(host, command);
                Assert.Equal(formattedText, (string)Saved(host, "Cmd-Drawing.idw", "GeneralDimension", dimension).Attribute("formattedText"));
                Assert.Equal(command == "EDimSetToHalfCmd", Dimension(host, dimension).HideValue);
            }
        }

        [Fact]
        public void DiameterPrefixKeepsPrefixedTextsAndPicksWhenNothingIsSelected()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Drawing.idw");
                host.Host.QueuePick("d4");
                host.Host.QueuePick("d3");
                Run(host, "EDimAddDiameterCmd");
                Run(host, "EDimAddDiameterCmd");
                Assert.Equal("n40", Dimension(host, "d4").Text.Text);
                Assert.Equal("R5", Dimension(host, "d3").Text.Text);
                Assert.Contains("[pick] Please select a dimension.", host.Output);

                Run(host, "EDimAddDiameterCmd");
                Assert.Contains(host.Output, l => l.Contains("Nothing is selected."));
            }
        }

        [Fact]
        public void DimensionEditsDoNothingOutsideADrawing()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Part.ipt");
                Run(host, "EDimAddDiameterCmd");
                Assert.DoesNotContain(host.Output, l => l.StartsWith("[pick]"));
            }
        }

        [Fact]
        public void ResetTextToDefaultClearsTextToleranceAndHiddenValue()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Drawing.idw");
                Dimension(host, "d4").HideValue = true;
                host.Host.Select("d4");
                Run(host, "EDimResetTextToDefaultCmd");
                var d4 = Dimension(host, "d4");
                Assert.Equal("<DimensionValue/>", d4.Text.FormattedText);
                Assert.Equal(ToleranceTypeEnum.kDefaultTolerance, d4.Tolerance.ToleranceType);
                Assert.False(d4.HideValue);
            }
        }

        [Fact]
        public void HoleDiameterWithToleranceTakesTheFitsOfTheSettingsAndKeepsThePrefixWhenAFitIsUnknown()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Drawing.idw");
                Config(host).DefaultHoleTolerance = "H7";
                Config(host).DefaultShaftTolerance = "";
                host.Host.Select("d2");
                Run(host, "EDimHoleDiamAndToleranceCmd");
                var d2 = Dimension(host, "d2");
                Assert.Equal("n12", d2.Text.Text);
                Assert.Equal(ToleranceTypeEnum.kLimitsFitsShowSizeTolerance, d2.Tolerance.ToleranceType);
                Assert.Equal("H7", d2.Tolerance.HoleTolerance);

                Config(host).DefaultHoleTolerance = "7H";
                host.App.ActiveDocument.SelectSet.Clear();
                host.Host.Select("d1");
                Run(host, "EDimHoleDiamAndToleranceCmd");
                Assert.Equal("n25", Dimension(host, "d1").Text.Text);
                Assert.Equal(ToleranceTypeEnum.kDefaultTolerance, Dimension(host, "d1").Tolerance.ToleranceType);
            }
        }

        [Theory]
        [InlineData(0.02, -0.02, ToleranceTypeEnum.kSymmetricTolerance, 0.002, -0.002)]
        [InlineData(0.05, 0, ToleranceTypeEnum.kDeviationTolerance, 0.005, 0)]
        public void DefaultToleranceIsSymmetricOnlyForOppositeSettings(double upper, double lower, ToleranceTypeEnum type, double upperCm, double lowerCm)
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Drawing.idw");
                Config(host).DefaultUpperTolerance = upper;
                Config(host).DefaultLowerTolerance = lower;
                host.Host.Select("d1");
                Run(host, "EDimDefaultToleranceCmd");
                var tolerance = Dimension(host, "d1").Tolerance;
                Assert.Equal(type, tolerance.ToleranceType);
                Assert.Equal(upperCm, tolerance.Upper, 9);
                Assert.Equal(lowerCm, tolerance.Lower, 9);
            }
        }

        [Fact]
        public void CenterDimensionTextCentersLinearAndDiameterTextsAndLeavesRadiusText()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Drawing.idw");
                foreach (var name in new[] { "d1", "d2", "d3" }) host.Host.Select(name);
                Run(host, "CenterDimensionTextCmd");
                Assert.Equal("(5, 2)", Dimension(host, "d1").Text.Origin.ToString());
                Assert.Equal("(2, 7)", Dimension(host, "d2").Text.Origin.ToString());
                Assert.Equal("(20, 20)", Dimension(host, "d3").Text.Origin.ToString());
            }
        }

        [Fact]
        public void AlignWeldmentHatchesSetsEachWeldmentGroupFromTheDialog()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Drawing.idw");
                host.Host.QueuePick("VIEW1");
                host.Host.QueueDialog("cbComponent=Frame:1;nudAngle=30;nudScale=3;cbComponent=Stand:1;nudAngle=0;btnOK");
                Run(host, "AlignWeldmentHatchesCmd");

                host.App.ActiveDocument.Save();
                var regions = XDocument.Load(host.PathOf("Cmd-Drawing.idw")).Descendants("HatchRegion").ToList();
                string Region(string body) => string.Join(" ", new[] { "angle", "scale" }.Select(a => Math.Round((double)regions.Single(r => (string)r.Attribute("body") == body).Attribute(a), 4)));
                Assert.Equal("0.5236 3", Region("Frame:1/Tube:1"));
                Assert.Equal("0.5236 3", Region("Frame:1/Tube:2"));
                Assert.Equal("0 1.5", Region("Stand:1/Tube:1"));
                Assert.Equal("0.7854 1", Region("Gearbox:1/Shaft:1"));
                Assert.Equal("0.7854 1", Region("Bolt:1"));
                Assert.Contains("[highlight] Frame tube 2 outline", host.Output);
                Assert.Contains("[highlight] Stand tube outline", host.Output);
                Assert.DoesNotContain(host.Output, l => l.Contains("Shaft"));
            }
        }

        [Fact]
        public void AlignWeldmentHatchesCanceledChangesNothing()
        {
            using (var host = new TestHost())
            {
                host.Open("Cmd-Drawing.idw");
                host.Host.QueuePick("VIEW1");
                host.Host.QueueDialog("cbComponent=Frame:1;nudAngle=30;btnCancel");
                Run(host, "AlignWeldmentHatchesCmd");
                Assert.Equal(Math.PI / 4, ((DrawingDocument)host.App.ActiveDocument).Sheets[1].DrawingViews[1].HatchRegions[1].Angle, 9);
            }
        }

        [Fact]
        public void SettingsShowInThePropertyGridAndSave()
        {
            using (var host = new TestHost())
            {
                var config = Config(host);
                var before = config.DefaultHoleTolerance;
                try
                {
                    host.Host.QueueDialog("DefaultHoleTolerance=H8;EnableSaveAndReturnToSketch=true;btnOK");
                    Assert.True(host.Host.Run("Settings"));
                    Assert.Contains("[dialog] Tolerances: DefaultHoleTolerance = H8", host.Output);

                    var saved = new CommandExtensionsConfig(config.ConfigurationManager, config.Name);
                    Assert.Equal("H8", saved.DefaultHoleTolerance);
                    Assert.True(saved.EnableSaveAndReturnToSketch);
                }
                finally
                {
                    config.DefaultHoleTolerance = before;
                    config.EnableSaveAndReturnToSketch = false;
                    config.Save();
                }
            }
        }
    }
}
