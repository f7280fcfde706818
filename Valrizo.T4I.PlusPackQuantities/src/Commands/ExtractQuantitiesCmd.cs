/*
 * Gathers a quantity for every unique part and subassembly in the active assembly's BOM. It then
 * either writes the results to the configured output folder through ExtractQuantitiesService or
 * opens FrmExtractQuantities on them. ExecuteCommand first checks that a BOM exists and that the
 * document has been saved. It then creates a temporary thumbnail folder and switches off
 * part-number merging. Next it builds the file list with properties from the structured view and
 * copies quantities onto it from the parts-only and structured views. The merge settings are
 * restored in a finally block, and the thumbnail folder is deleted once the export or dialog is
 * done.
 */
using Valrizo.EvneRa.InventorCommon.InventorUI;
using Valrizo.T4I.PlusPackQuantities.Configuration;
using Valrizo.T4I.PlusPackQuantities.ExtractQuantities;
using Valrizo.T4I.PlusPackQuantities.Properties;
using Valrizo.T4I.PlusPackQuantities.Tools;
using Valrizo.T4I.Types;
using Valrizo.T4I.Types.Impl;
using Inventor;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cursor = System.Windows.Forms.Cursor;

namespace Valrizo.T4I.PlusPackQuantities.Commands
{
    /// <summary>
    /// Command bound to one settings object given at construction. The settings decide silent or
    /// interactive mode, the output folder and which properties are exported.
    /// </summary>
    internal class ExtractQuantitiesCmd : T4ICommand
    {
        /// <summary>
        /// Read on every execution, so changes made to the settings object between runs take effect
        /// on the next run.
        /// </summary>
        private IExtractQuantitySettings settings;

        public ExtractQuantitiesCmd(Valrizo.T4I.Types.Interfaces.IModuleServer moduleServer, IExtractQuantitySettings config) : base(moduleServer, true)
        {
            this.settings = config;
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            try
            {
                this.ThisApplication.StatusBarText = Resources.Msg_ExtractQuantitiesCmd_Initializing_Extract_All_Quantities;

                var doc = ThisApplication.ActiveEditDocument;
                var assyDoc = doc as AssemblyDocument;

                //Check if BOM is availible
                if (!Valrizo.T4I.PlusPackQuantities.Tools.BomViews.IsBomAvailable(assyDoc))
                {
                    this.ThisApplication.PromptBox(
                        Resources.Msg_BOM_is_not_available,
                        "",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.None,
                        MessageBoxDefaultButton.Button1,
                        PromptMessageRestrictionsEnum.kNoRestriction);
                    return;
                }

                var componentDefinition = assyDoc.ComponentDefinition;

                // A save counter of zero means the file has never been written to disk. The
                // thumbnail folder name and the export both depend on the document's file name, so
                // the command stops here.
                if(assyDoc.FileSaveCounter == 0)
                {
                    Valrizo.EvneRa.InventorCommon.InventorUI.PromptBox.Show(ThisApplication, Resources.Msg_SaveDocumentFirst, Resources.ExtractQuantitiesCmd_DisplayName, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, PromptMessageRestrictionsEnum.kNoRestriction);
                    return;
                }

                // The folder is created before any BOM changes. It is deleted only near the end of
                // the inner try block.
                string temporaryThumbnailFolderPath = ThumbnailFolderPath(assyDoc);

                bool currentShowConsumedSetting;
                string[] currentOverriddenSetting;
                bool currentOverrideSetting;

                // The current merge settings are saved into locals so the finally block below can
                // put them back exactly as found.
                componentDefinition.BOM.GetPartNumberMergeSettings2(out currentShowConsumedSetting, out currentOverriddenSetting, out currentOverrideSetting);

                // Part-number merging is turned off so rows for different files sharing a part
                // number stay separate while quantities are read.
                componentDefinition.BOM.SetPartNumberMergeSettings2(false, null, null);

                // Whatever happens from here, the finally block restores the saved merge settings.
                // The view changes made below are not reverted.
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

                    // Taken only after the structured view is enabled and set to all levels, so
                    // nested subassemblies appear in it.
                    BOMView bomViewStructured = Valrizo.T4I.PlusPackQuantities.Tools.BomViews.BomViewStructured(componentDefinition);

                    // A null result becomes an empty list, so ToArray below passes an empty array
                    // instead of failing.
                    var _propertiesToExport = settings.GetPropertiesToExport() ?? new List<Types.Impl.PropertiesSelector.PropertyInfo>();

                    //Create a list of all unique part or assembly files with predefined quantity 1
                    var topAssyPartNameList = ExtractQuantitiesTopAssemblyCalculations.GetUniquePartNameListWithPropertiesInBom(bomViewStructured, temporaryThumbnailFolderPath, _propertiesToExport.ToArray(), out var virtualComponents);
                    Logger.Debug("Get unique PartNameList with Properties");

                    //BOM part only is required:
                    if (!componentDefinition.BOM.PartsOnlyViewEnabled)
                    {
                        componentDefinition.BOM.PartsOnlyViewEnabled = true;
                    }

                    // The parts-only view lists every part once with its total count across all
                    // nesting levels. That is why part quantities are taken from it.
                    BOMView bomViewParts = Valrizo.T4I.PlusPackQuantities.Tools.BomViews.BomViewPartsOnly(componentDefinition);

                    //Get a unique list of parts with quantity for the top assembly file 
                    var topAssyPartList = ExtractQuantitiesTopAssemblyCalculations.GetUniquePartListFromBomView(topAssyPartNameList, bomViewParts);
                    Logger.Debug("Get unique PartList for topAssy");

                    // Get a unique list of sub assemblies with quantity for the top assembly file
                    var topAssySubAssyList = ExtractQuantitiesTopAssemblyCalculations.GetUniqueAssemblyListFromBomView(topAssyPartNameList, bomViewStructured);
                    Logger.Debug("Get unique AssyList from BOWview");

                    //Set quantities for parts
                    foreach (var part in topAssyPartNameList)
                    {
                        // Path.GetExtension keeps the dot, so this compares with ".ipt" using
                        // ordinal, case-sensitive Equals. Any other extension, including ".IPT",
                        // takes the assembly branch.
                        if (Path.GetExtension(part.FilePath).Equals(FileExtensions.Part))
                        {
                            // The first entry with the same DocumentPath wins. A part with no
                            // match keeps its starting quantity of 1.
                            foreach (var partList in topAssyPartList)
                            {
                                if (part.DocumentPath.Equals(partList.DocumentPath))
                                {
                                    part.Quantity = partList.Quantity;
                                    break;
                                }
                            }
                        }

                        //All assemblies within set, even nested assemblies
                        else
                        {
                            // Assembly quantities come from the last entry of the subassembly
                            // list. This needs at least one entry, because an empty list makes the
                            // index -1 and throws.
                            foreach (var partList in topAssySubAssyList[topAssySubAssyList.Count - 1].PartList)
                            {
                                if (part.DocumentPath.Equals(partList.DocumentPath))
                                {
                                    part.Quantity = partList.Quantity;
                                    break;
                                }
                            }
                        }
                    }                   

                    //Sub assemblies can also be grouped as the main group/assembly, ie. should everything be linked to the top or mid-level assemblies
                    //We need to manualy set the contents of these assemblies (read: sub-assemblies)
                    //Sort out all assemblies that are top assemblies for these sub assemblies
                    var subTopAssemblies = Valrizo.T4I.PlusPackQuantities.ExtractQuantities.ExtractQuantitiesTopAssemblyCalculations.GetSubTopAssemblies(bomViewStructured);

                    //Set sub assembly content
                    topAssySubAssyList = ExtractQuantitiesTopAssemblyCalculations.SetPartsInAssemblyList(topAssySubAssyList, this.inventor);

                    //Save as csv or launch extract dialog.
                    var extractService = new ExtractQuantitiesService(topAssyPartNameList, settings.OutputFolderPath);

                    // Silent mode writes straight to OutputFolderPath with no dialog, and the
                    // virtual-component warning is not shown.
                    if (settings.SilentMode)
                    {
                        // Batch (headless) processing
                        var outFolderPath = settings.OutputFolderPath;

                        try
                        {
                            // The wait cursor is put back in the finally block even if the export
                            // throws.
                            Cursor.Current = Cursors.WaitCursor;
                            extractService.ExtractAndSave(assyDoc as Document, outFolderPath);
                        }
                        finally { Cursor.Current = Cursors.Default; }

                        // The lists are cleared only after ExtractAndSave has returned.
                        topAssyPartNameList.Clear();
                        topAssyPartList.Clear();
                        topAssySubAssyList.Clear();
                        subTopAssemblies.Clear();
                    }
                    else
                    {
                        // Interactive mode
                        if (virtualComponents.Any())
                        {
                            Valrizo.EvneRa.InventorCommon.InventorUI.PromptBox.Show(inventor, "Virtual componnets are not supported", "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, PromptMessageRestrictionsEnum.kNoRestriction);
                        }

                        // The dialog is modal, so the code below runs only after it closes. The
                        // lists are cleared only when it closes with Cancel.
                        using (FrmExtractQuantities frmExtractQuantities = new FrmExtractQuantities(extractService, assyDoc as Document))
                        {
                            this.ThisApplication.StatusBarText = "Ready";
                            frmExtractQuantities.ShowDialog();
                            if (frmExtractQuantities.DialogResult == DialogResult.Cancel)
                            {
                                frmExtractQuantities.Dispose();
                                topAssyPartNameList.Clear();
                                topAssyPartList.Clear();
                                topAssySubAssyList.Clear();
                                subTopAssemblies.Clear();
                            }
                        }
                    }

                    // Runs after the export or dialog has finished with the thumbnails. If an
                    // exception is thrown earlier, this line is not reached and the folder
                    // remains.
                    DeleteSubfolderPath(temporaryThumbnailFolderPath);
                }
                finally
                {
                    // Restore Original settings
                    componentDefinition.BOM.SetPartNumberMergeSettings2(currentShowConsumedSetting, currentOverriddenSetting, currentOverrideSetting);
                }            
            }
            catch
            {
                // A bare throw rethrows with the original stack trace, so callers see the same
                // exception.
                throw;
            }
        }

        #region Delete Temporary Folder

        //remove temporary thumbnail folder
        private void DeleteSubfolderPath(string subFolderPath)
        {
            try
            {
                // Deletes the folder recursively. Any failure, such as a missing folder or a
                // locked file, is only logged as a warning, so cleanup never fails the command.
                Directory.Delete(subFolderPath, true);
            }
            catch (Exception ex)
            {
                Logger.Warn("Delete thumbnails temp folder failed", ex);
            }
        } 
        #endregion

        #region Private methods

        /// <summary>
        /// Builds %TEMP%\Valrizo\T4I\Thumbnails\&lt;assembly name&gt;_thumbnails and creates it;
        /// e.g. for "Frame.iam" the folder ends in "Frame_thumbnails".
        /// </summary>
        private static string ThumbnailFolderPath(AssemblyDocument assyDoc)
        {
            //Get path to assembly file's folder
            var dirPath = Path.GetDirectoryName(assyDoc.FullFileName);
            var subFolderPath = Path.Combine(Path.Combine(Path.Combine(Path.GetTempPath(), "Valrizo", "T4I", "Thumbnails"), Path.GetFileNameWithoutExtension(Valrizo.T4I.PlusPackQuantities.ExtractQuantities.ExtractQuantitiesService.FullFilenameWithState(assyDoc)) + "_thumbnails"));
            //Create the Export folder, if it doesn't exist
            Directory.CreateDirectory(subFolderPath);
            return subFolderPath;
        }

        #endregion

        /// <summary>
        /// The logger is named after the declaring type, found by reflection when the static field
        /// is initialised.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod()?.DeclaringType);
    }
}
