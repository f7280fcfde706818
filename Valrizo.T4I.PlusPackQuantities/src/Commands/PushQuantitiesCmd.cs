/*
 * Writes each file's BOM quantity in the active assembly into a user-defined property of that
 * file, after the user confirms. Suppressed components get 0 in the same property and are opened,
 * saved and released one at a time. The property name comes from settings and can be prefixed with
 * the document's Project property. Content Center files, library files and, when configured,
 * read-only files are skipped in both write loops. Part-number merging is switched off while
 * quantities are read and restored in a finally block. A completion message is shown only when
 * nothing threw.
 */
using Valrizo.EvneRa.InventorCommon.InventorUI;
using Valrizo.T4I.PlusPackQuantities.Configuration;
using Valrizo.T4I.PlusPackQuantities.ExtractQuantities;
using Valrizo.T4I.PlusPackQuantities.Properties;
using Valrizo.T4I.PlusPackQuantities.PushQuantities;
using Valrizo.T4I.PlusPackQuantities.Tools;
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Inventor;
using log4net;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Valrizo.T4I.PlusPackQuantities.Commands
{
    /// <summary>
    /// Command whose settings give the property name, the prefix flag and the read-only skip rule.
    /// </summary>
    internal class PushQuantitiesCmd : T4ICommand
    {
        private IPushQuantitySettings settings;

        public PushQuantitiesCmd(Valrizo.T4I.Types.Interfaces.IModuleServer moduleServer, IPushQuantitySettings config) : base(moduleServer, true)
        {
            this.settings = config;
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            try
            {
                this.ThisApplication.StatusBarText = Resources.Msg_PushQuantitiesCmd_Initializing_Push_Quantities;

                var doc = ThisApplication.ActiveEditDocument;
                var assyDoc = doc as AssemblyDocument;

                //Check if BOM is availible
                if (!Valrizo.T4I.PlusPackQuantities.Tools.BomViews.IsBomAvailable(assyDoc))
                {
                    this.ThisApplication.PromptBox(
                        Resources.Msg_BOM_is_not_available,
                        Resources.PushQuantitiesCmd_DisplayName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.None,
                        MessageBoxDefaultButton.Button1,
                        PromptMessageRestrictionsEnum.kNoRestriction);

                    return;
                }
                var componentDefinition = assyDoc.ComponentDefinition;

                if (assyDoc.FileSaveCounter == 0)
                {
                    Valrizo.EvneRa.InventorCommon.InventorUI.PromptBox.Show(ThisApplication, Resources.Msg_SaveDocumentFirst, Resources.PushQuantitiesCmd_DisplayName, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, PromptMessageRestrictionsEnum.kNoRestriction);
                    return;
                }

                // Any answer other than Yes ends the command before the BOM or any file is
                // touched.
                if (Valrizo.EvneRa.InventorCommon.InventorUI.PromptBox.Show(ThisApplication, Resources.Msg_PushQuantitiesCmd_ConfirmPushQty, Resources.PushQuantitiesCmd_DisplayName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, PromptMessageRestrictionsEnum.kNoRestriction) != DialogResult.Yes)
                {
                    return;
                }

                // Example: with the prefix on, Project "P100" and property "Qty", the name becomes
                // "P100-Qty". An empty or missing Project value gives "Project-Qty".
                var _pushQuantityProperty = settings.PushQuantityProperty;
                if (settings.PushQuantityPrefix)
                {
                    var designTrackingPropSet = assyDoc.PropertySets[PropertySetGuids.DesignTracking];
                    // The Project value is used only when the property and its value are non-null
                    // and its text is not empty.
                    if (designTrackingPropSet["Project"] != null && designTrackingPropSet["Project"].Value != null && designTrackingPropSet["Project"].Value.ToString() != string.Empty)
                    {
                        _pushQuantityProperty = designTrackingPropSet["Project"].Value?.ToString() + "-" + settings.PushQuantityProperty;
                    }
                    else
                    {
                        _pushQuantityProperty = "Project-" + settings.PushQuantityProperty;
                    }
                }

                // With the prefix on, the name always contains a hyphen and so is never blank.
                // This check can only stop the command when the prefix is off and the configured
                // name is blank.
                if (string.IsNullOrWhiteSpace(_pushQuantityProperty))
                {
                    Valrizo.EvneRa.InventorCommon.InventorUI.PromptBox.Show(ThisApplication, Resources.Msg_PushQuantitiesCmd_Property_name_for_Quantity_cant_be_empty_string, Resources.PushQuantitiesCmd_DisplayName, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, PromptMessageRestrictionsEnum.kNoRestriction);
                    return;
                }

                bool currentShowConsumedSetting;
                string[] currentOverriddenSetting;
                bool currentOverrideSetting;

                // The current merge settings are kept so the finally block can restore them after
                // quantities have been read.
                componentDefinition.BOM.GetPartNumberMergeSettings2(out currentShowConsumedSetting, out currentOverriddenSetting, out currentOverrideSetting);

                // Merging is off so rows for different files sharing a part number are counted
                // separately.
                componentDefinition.BOM.SetPartNumberMergeSettings2(false, null, null);

                // The finally block restores only the merge settings. The enabled views stay as
                // set below.
                try
                {
                    //BOM structured view is required
                    if (!componentDefinition.BOM.StructuredViewEnabled)
                    {
                        componentDefinition.BOM.StructuredViewEnabled = true;
                    }

                    //Set to correct BOMview type including root assembly                
                    if (componentDefinition.BOM.StructuredViewFirstLevelOnly)
                    {
                        componentDefinition.BOM.StructuredViewFirstLevelOnly = false;
                    }

                    BOMView bomViewStructured = Valrizo.T4I.PlusPackQuantities.Tools.BomViews.BomViewStructured(componentDefinition);
                    // SuppressedComponents is reached through the type, so it is shared and keeps
                    // its contents between runs. Clearing it here starts this run from an empty
                    // set before the BOM is walked again.
                    PushQuantitiesTopAssemblyCalculations.SuppressedComponents.Clear();

                    //Create a list of all unique part or assembly files with predefined quantity 1
                    var topAssyPartNameList = PushQuantitiesTopAssemblyCalculations.GetUniquePartNameList(bomViewStructured);

                    Logger.Debug("Get unique PartNameList with Properties");

                    //BOM part only is required:
                    if (!componentDefinition.BOM.PartsOnlyViewEnabled)
                    {
                        componentDefinition.BOM.PartsOnlyViewEnabled = true;
                    }

                    // The parts-only view gives each part's total count across all nesting levels.
                    BOMView bomViewParts = Valrizo.T4I.PlusPackQuantities.Tools.BomViews.BomViewPartsOnly(componentDefinition);

                    //Get a unique list of parts with quantity for the top assembly file
                    var topAssyPartList = PushQuantitiesTopAssemblyCalculations.GetQuantityFromPartsOnlyBom(topAssyPartNameList, bomViewParts);
                    Logger.Debug("Get unique PartList for topAssy");

                    // Get a unique list of sub assemblies with quantity for the top assembly file
                    var topAssySubAssyList = PushQuantitiesTopAssemblyCalculations.GetQuantityFromStructuredBom(topAssyPartNameList, bomViewStructured);
                    Logger.Debug("Get unique AssyList from BOWview");

                    //Set quantities for parts
                    foreach (PushPart part in topAssyPartNameList)
                    {
                        if (Path.GetExtension(part.FilePath) == FileExtensions.Part)
                        {
                            // SingleOrDefault expects at most one entry per DocumentPath; a
                            // duplicate throws. With no match, the part keeps its starting
                            // quantity.
                            var result = topAssyPartList.SingleOrDefault(pp => part.DocumentPath == pp.DocumentPath);
                            if (result != null)
                            {
                                part.Quantity = result.Quantity;
                            }
                        }
                        //All assemblies within set, even nested assemblies
                        else
                        {
                            // Assembly quantities are read from the last subassembly entry, so the
                            // list must have at least one entry.
                            var result = topAssySubAssyList[topAssySubAssyList.Count - 1].PartList.SingleOrDefault(pp => part.DocumentPath == pp.DocumentPath);

                            if (result != null)
                            {
                                part.Quantity = result.Quantity;
                            }
                        }
                    }

                    // Read after the BOM views have been walked above.
                    var suppressedComponents = PushQuantitiesTopAssemblyCalculations.GetSuppressedComponents();

                    //Set corresponding quantities to each file
                    foreach (PushPart part in topAssyPartNameList)
                    {
                        // Skipped files are left before any property is touched.
                        if (IsSkippedPath(part.FilePath))
                        {
                            continue;
                        }

                        // The quantity goes into the user-defined (custom) property set of each
                        // file's own document.
                        var customProps = part.Document.PropertySets[PropertySetGuids.UserDefined];
                        // Any exception from the lookup or assignment is taken to mean the
                        // property is missing. The catch then adds it, with the quantity as its
                        // value and the computed name.
                        try
                        {
                            //add quantity
                            customProps[_pushQuantityProperty].Value = part.Quantity;
                        }
                        catch
                        {
                            //if custom prop depending on the settings does not exists - add custom prop
                            customProps.Add(part.Quantity, _pushQuantityProperty);
                        }
                    }

                    //Set all suppressed components' property to 0
                    foreach (var suppressedComponent in suppressedComponents)
                    {
                        // These are saved below, so the files skipped above are skipped here too.
                        if (IsSkippedPath(suppressedComponent))
                        {
                            continue;
                        }

                        // Opened invisibly (second argument false) by full file name, because
                        // suppressed components may not be loaded in memory.
                        var opendoc = ThisApplication.Documents.Open(suppressedComponent, false);

                        var properties = opendoc.PropertySets[PropertySetGuids.UserDefined];

                        // ReleaseReference runs in the finally block, so the opened document is
                        // released even if setting the property or saving throws.
                        try
                        {
                            try
                            {
                                //add quantity
                                properties[_pushQuantityProperty].Value = 0;
                            }
                            catch
                            {
                                //if custom prop depending on the settings does not exists - add custom prop
                                properties.Add(0, _pushQuantityProperty);
                            }

                            // Saved right away, since this document was opened only for this
                            // write.
                            opendoc.Save();
                        }
                        finally
                        {
                            opendoc.ReleaseReference();
                        }
                    }

                    topAssyPartNameList.Clear();
                    topAssyPartList.Clear();
                    topAssySubAssyList.Clear();
                }
                finally
                {
                    // Restore Original settings
                    componentDefinition.BOM.SetPartNumberMergeSettings2(currentShowConsumedSetting, currentOverriddenSetting, currentOverrideSetting);
                }

                // Reached only after both loops and the restore have completed without an
                // exception.
                MessageBox.Show(
                    Resources.Msg_PushQuantitiesCmd_Finished,
                    Resources.PushQuantitiesCmd_DisplayName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1
                    );
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region Private methods        

        /// <summary>
        /// Content Center and library files are never written to. Read-only files are skipped
        /// only when the setting asks for it; otherwise writing is tried anyway.
        /// </summary>
        private bool IsSkippedPath(string filename) =>
            IsCcPath(filename) || IsLibraryPath(filename) || settings.PushQuantitySkipReadOnly && IsReadOnly(filename);

        /// <summary>
        /// Library paths starting with "." are resolved against the project file's folder, for
        /// example ".\Lib" with C:\Work\a.ipj becomes C:\Work\Lib. The file is a library file if
        /// its path starts with any resolved library path.
        /// </summary>
        public bool IsLibraryPath(string filename)
        {
            var project = ThisApplication.DesignProjectManager.ActiveDesignProject;
            foreach (ProjectPath libraryPath in project.LibraryPaths)
            {
                string fullLibraryPath;
                if (libraryPath.Path.StartsWith("."))
                {
                    fullLibraryPath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(project.FullFileName), libraryPath.Path));
                }
                else
                {
                    fullLibraryPath = libraryPath.Path;
                }
                if (filename.StartsWith(fullLibraryPath))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Matches any file whose full path contains the active project's Content Center path
        /// anywhere in it.
        /// </summary>
        public bool IsCcPath(string filename)
        {
            var project = ThisApplication.DesignProjectManager.ActiveDesignProject;

            if (filename.Contains(project.ContentCenterPath))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the file system's read-only attribute of the file at that path.
        /// </summary>
        public bool IsReadOnly(string filename)
        {
            var fileInfo = new FileInfo(filename);

            return fileInfo.IsReadOnly;
        }

        #endregion

        private static readonly ILog Logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod()?.DeclaringType);
    }
}
