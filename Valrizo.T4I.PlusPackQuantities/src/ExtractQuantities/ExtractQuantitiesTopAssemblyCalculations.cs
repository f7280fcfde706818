/*
 * Builds part and assembly quantity lists for an Inventor top assembly from its BOM views.
 * GetUniquePartNameListWithPropertiesInBom walks the structured rows depth-first and collects one
 * Part per distinct document into the static PartList, saving a thumbnail for each.
 * GetUniquePartListFromBomView then sums parts-only quantities into those Parts.
 * GetUniqueAssemblyListFromBomView builds, bottom-up, one AssemblySubPartList per assembly plus a
 * final one for the active document, and SetPartsInAssemblyList overwrites part counts per sub
 * assembly from each one's own parts-only view. Every AssemblySubPartList holds clones of PartList
 * in the same order, so quantities are combined by index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Valrizo.T4I.PlusPackQuantities.Tools;
using Inventor;

namespace Valrizo.T4I.PlusPackQuantities.ExtractQuantities
{
    using System.Drawing;
    using System.Drawing.Imaging;
    using Valrizo.T4I.Types.Impl.PropertiesSelector;

    /// <summary>
    /// Contains calculations specifically for determining the Part list on a top assembly
    /// </summary>
    public class ExtractQuantitiesTopAssemblyCalculations
    {
        /// <summary>
        /// Gets the unique part name list from a BOMView.
        /// </summary>
        /// <param name="bomView">The bom view.</param>
        /// <param name="virtualComponentBomRows">The virtual component bom rows.</param>
        /// <param name="subFolderPath"></param>
        /// <param name="propertiesToExport"></param>
        /// <returns></returns>
        public static List<Part> GetUniquePartNameListWithPropertiesInBom(BOMView bomView, string subFolderPath,
            PropertyInfo[] propertiesToExport, out List<BOMRow> virtualComponentBomRows)
        {
            // Resets the shared list, and the list returned by an earlier call is this same
            // object, so it is emptied too; virtual components are handed back through the out
            // list instead of becoming Parts.
            PartList.Clear();
            virtualComponentBomRows = new List<BOMRow>();
            foreach (BOMRow bomRow in bomView.BOMRows)
            {
                // Rows with a zero item quantity are skipped here and in every other loop over
                // rows in this class.
                if (bomRow.ItemQuantity == 0) continue;

                // Inventor collections are 1-based, and only the first component definition of a
                // row is examined.
                ComponentDefinition componentDefinition = bomRow.ComponentDefinitions[1];
                if (componentDefinition is VirtualComponentDefinition)
                {
                    virtualComponentBomRows.Add(bomRow);
                }
                else
                {
                    Document bomDocument = (Document)componentDefinition.Document;
                    // Parts are keyed by FullDocumentName, so repeated occurrences of one document
                    // yield a single Part.
                    var partList = PartList.Where(p => p.DocumentPath == bomDocument.FullDocumentName).ToList();
                    if (partList == null || partList.Count < 1)
                    {
                        var part = new Part(bomDocument, subFolderPath, propertiesToExport);
                        PartList.Add(part);
                        // Children are visited only when the row's document is new; an assembly
                        // met again was already expanded the first time, so its contents are not
                        // collected twice.
                        if (bomRow.ChildRows != null)
                        {
                            GetUniqueChildPartNameListWithPropertiesInBom(bomRow, subFolderPath,
                                propertiesToExport);
                        }
                    }
                }
            }

            return PartList;
        }

        /// <summary>
        /// With PreserveSig false, a failing HRESULT from OleSavePictureFile is raised as an
        /// exception rather than returned.
        /// </summary>
        [DllImport("oleaut32.dll", EntryPoint = "OleSavePictureFile", ExactSpelling = true, SetLastError = true, PreserveSig = false)]
        public static extern void OleSavePictureFile(
            stdole.IPictureDisp picture,
        [MarshalAs(UnmanagedType.BStr)]              string filename);

        /// <summary>
        /// Writes the document thumbnail as a JPEG into subFolderPath, named after the file name
        /// with state, replacing any existing file, and returns that path. It returns null when
        /// reading the thumbnail fails with the HRESULT filtered below, while other COM errors
        /// propagate.
        /// </summary>
        internal static string SaveThumbnail(Document doc, string subFolderPath)
        {
            stdole.IPictureDisp pIcon;

            try
            {
                pIcon = doc.Thumbnail;
            }
            catch (COMException ex)  when 
            (
                ex.HResult == -2147467259)
            {
                return null;
            }

            // OleSavePictureFile writes only to a path, so the picture goes through a temporary
            // file that Image.FromFile reads back for conversion to JPEG.
            var tmp = Path.GetTempFileName();
            OleSavePictureFile(pIcon, tmp);
            var fromFile = Image.FromFile(tmp, true);
            string thumbnailPath = Path.Combine(subFolderPath, Path.GetFileName(ExtractQuantitiesService.FullFilenameWithState(doc)) + ".jpg");
            if (File.Exists(thumbnailPath))
                File.Delete(thumbnailPath);
            using (var stream = new FileStream(thumbnailPath, FileMode.Create))
            {
                fromFile.Save(stream, ImageFormat.Jpeg);
                // Image.FromFile keeps the temporary file locked until the image is disposed, so
                // disposal must come before the File.Delete below.
                fromFile.Dispose();
                stream.Flush();
            }
            File.Delete(tmp);

            return thumbnailPath;
        }

        /// <summary>
        /// Recursive call for method GetUniquePartNameListWithPropertiesInBom
        /// </summary>
        /// <param name="row"></param>
        /// <param name="subFolderPath"></param>
        /// <param name="propertiesToExport"></param>
        private static void GetUniqueChildPartNameListWithPropertiesInBom(BOMRow row, string subFolderPath,
            PropertyInfo[] propertiesToExport)
        {
            // Follows the same walk as the top-level loop, but virtual components at this depth
            // are skipped without being reported, and recursion again stops at documents already
            // in PartList.
            foreach (BOMRow bomRow in row.ChildRows)
                {
                    if (bomRow.ItemQuantity == 0) continue;
                    ComponentDefinition componentDefinition = bomRow.ComponentDefinitions[1];
                    if (componentDefinition is VirtualComponentDefinition) continue;
                    Document bomChildDocument = (Document)componentDefinition.Document;
                    var partList = PartList.Where(p => p.DocumentPath == bomChildDocument.FullDocumentName).ToList();
                    if (partList == null || partList.Count < 1)
                    {
                        var part = new Part(bomChildDocument, subFolderPath, propertiesToExport);
                        PartList.Add(part);
                        if (bomRow.ChildRows != null)
                        {
                            GetUniqueChildPartNameListWithPropertiesInBom(bomRow, subFolderPath,
                                propertiesToExport);
                        }
                    }
                }
            
        }

        /// <summary>
        /// Gets the an unique parts list with the Amount of the parts in the Bom
        /// </summary>
        /// <param name="partList">List of all unique parts</param>
        /// <param name="bomViewPartsOnly"></param>
        /// <returns></returns>
        public static List<Part> GetUniquePartListFromBomView(List<Part> partList, BOMView bomViewPartsOnly)
        {
            // Adopts the caller's list as the shared PartList. Quantities are added rather than
            // assigned, so Parts must start at zero, as a new Part does, and a second call on the
            // same list adds the counts again.
            PartList = partList;
            foreach (BOMRow bomRow in bomViewPartsOnly.BOMRows)
            {
                if (bomRow.ItemQuantity == 0) continue;
                ComponentDefinition componentDefinition = bomRow.ComponentDefinitions[1];
                if (componentDefinition is VirtualComponentDefinition) continue;
                Document document = (Document)componentDefinition.Document;
                foreach (Part part in PartList)
                {
                    // Only the first Part whose DocumentPath matches receives the count; rows with
                    // no matching Part are ignored.
                    if (part.DocumentPath.Equals(document.FullDocumentName))
                    {
                        part.Quantity += Convert.ToInt32(bomRow.ItemQuantity);
                        break;
                    }
                }
            }

            return PartList;
        }


        /// <summary>
        /// Gets the an unique parts list with the Amount of the parts in each sub assemblies from the structured Bom
        /// </summary>
        /// <param name="partList">List of all unique parts</param>
        /// <param name="bomViewStructured"></param>
        /// <returns>List of part in each assembly</returns>
        public static List<AssemblySubPartList> GetUniqueAssemblyListFromBomView(List<Part> partList, BOMView bomViewStructured)
        {
            // Rebuilds AssembliesWithPartList from scratch. The first pass creates lists for the
            // top-level sub assemblies, and the second combines them into the list for the active
            // document, which is appended last.
            PartList = partList;
            AssembliesWithPartList.Clear();
            foreach (BOMRow bomRow in bomViewStructured.BOMRows)
            {
                if (bomRow.ItemQuantity == 0) continue;
                ComponentDefinition componentDefinition = bomRow.ComponentDefinitions[1];
                if (componentDefinition is VirtualComponentDefinition) continue;
                Document document = (Document)componentDefinition.Document;
                // Only assemblies get their own list in this pass; top-level parts are counted in
                // the second pass.
                if (document.DocumentType != DocumentTypeEnum.kAssemblyDocumentObject) continue;
                bool getParts = true;
                // An assembly placed in several top-level rows is expanded only once.
                foreach (AssemblySubPartList subPartList in AssembliesWithPartList)
                {
                    if (subPartList.AssemblyPath.Equals(document.FullDocumentName))
                    {
                        getParts = false;
                        break;
                    }
                }

                if (getParts)
                {
                    GetPartListForAssembly(bomRow);
                }
            }

            // The top list takes its path from the document that is active in the Application
            // owning the BOM view.
            var top = bomViewStructured.Application as Application;
            AssemblySubPartList topSubPartList = new AssemblySubPartList();
            topSubPartList.AssemblyPath = ((Document)top.ActiveDocument).FullDocumentName;
            // Clone leaves Quantity at zero, so each list starts empty and keeps PartList's order;
            // the index loops below depend on that alignment.
            foreach (Part part in PartList)
            {
                topSubPartList.PartList.Add(part.Clone());
            }

            foreach (BOMRow bomRow in bomViewStructured.BOMRows)
            {
                if (bomRow.ItemQuantity == 0) continue;
                ComponentDefinition componentDefinition = bomRow.ComponentDefinitions[1];
                if (componentDefinition is VirtualComponentDefinition) continue;
                Document document = (Document)componentDefinition.Document;
                foreach (AssemblySubPartList assemblySubPartList in AssembliesWithPartList)
                {
                    if (assemblySubPartList.AssemblyPath.Equals(document.FullDocumentName))
                    {
                        // Each matching sub assembly list adds its counts times this row's
                        // quantity. For example, with 2 of sub assembly S whose list holds P=3 and
                        // Q=1, the top gets P+=6 and Q+=2.
                        for (int i = 0; i < topSubPartList.PartList.Count; i++)
                        {
                            topSubPartList.PartList[i].Quantity += Convert.ToInt32(bomRow.ItemQuantity) * assemblySubPartList.PartList[i].Quantity;
                        }
                    }

                }
                // The row's own document is also counted directly, which covers top-level parts
                // and the sub assembly entry itself; in the example, S gets +2.
                for (int i = 0; i < topSubPartList.PartList.Count; i++)
                {
                    if (topSubPartList.PartList[i].DocumentPath.Equals(document.FullDocumentName))
                    {
                        topSubPartList.PartList[i].Quantity += Convert.ToInt32(bomRow.ItemQuantity);
                    }
                }
            }
            AssembliesWithPartList.Add(topSubPartList);
            return AssembliesWithPartList;
        }

        /// <summary>
        /// Adds AssemblySubPartLists for the assembly in bomRow and for its child assemblies,
        /// recursing into grandchildren first so that every sub list exists before it is multiplied
        /// into its parent. Only assembly children add to these lists, through their direct count
        /// plus count times their own list; plain part entries stay zero here. The list for bomRow
        /// itself is added without a duplicate check, so callers check before calling.
        /// </summary>
        private static void GetPartListForAssembly(BOMRow bomRow)
        {
            ComponentDefinition componentDefinition = bomRow.ComponentDefinitions[1];
            if (componentDefinition is VirtualComponentDefinition)
            {
                return;
            }

            Document document = (Document)componentDefinition.Document;
            if (bomRow.ChildRows != null)
            {
                // The child collection is indexed from 1, matching Inventor's 1-based collections.
                for (var i = 1; i <= bomRow.ChildRows.Count; i++)
                {
                    BOMRow bomRowChild = bomRow.ChildRows[i];
                    if (bomRowChild.ItemQuantity == 0) continue;
                    ComponentDefinition bomRowChildComponentDefinition = bomRowChild.ComponentDefinitions[1];
                    if (bomRowChildComponentDefinition is VirtualComponentDefinition) continue;
                    Document bomRowChildDocument = (Document)bomRowChildComponentDefinition.Document;
                    // Only child assemblies get their own list; child parts are skipped in this
                    // loop.
                    if (bomRowChildDocument.DocumentType != DocumentTypeEnum.kAssemblyDocumentObject) continue;
                    bool getParts = true;
                    foreach (AssemblySubPartList subPartList in AssembliesWithPartList)
                    {
                        if (subPartList.AssemblyPath.Equals(bomRowChildDocument.FullDocumentName))
                        {
                            getParts = false;
                            break;
                        }
                    }

                    if (getParts)
                    {
                        if (bomRowChild.ChildRows != null)
                        {

                            // Grandchild assemblies without a list are processed first, so their
                            // lists exist when the child's list is built below; otherwise their
                            // contents would add nothing to the child.
                            foreach (BOMRow bomChildRow in bomRowChild.ChildRows)
                            {
                                if (bomChildRow.ItemQuantity == 0) continue;
                                ComponentDefinition bomChildRowComponentDefinition = bomChildRow.ComponentDefinitions[1];
                                if (bomChildRowComponentDefinition is VirtualComponentDefinition) continue;
                                Document bomChildRowDocument = (Document)bomChildRowComponentDefinition.Document;
                                if (bomChildRowDocument.DocumentType != DocumentTypeEnum.kAssemblyDocumentObject) continue;
                                bool childGetParts = true;
                                foreach (AssemblySubPartList subPartList in AssembliesWithPartList)
                                {
                                    if (subPartList.AssemblyPath.Equals(bomChildRowDocument.FullDocumentName))
                                    {
                                        childGetParts = false;
                                        break;
                                    }
                                }

                                if (childGetParts)
                                {
                                    GetPartListForAssembly(bomChildRow);
                                }
                            }
                        }

                        AssemblySubPartList assemblySubPartList = new AssemblySubPartList();
                        assemblySubPartList.AssemblyPath = bomRowChildDocument.FullDocumentName;
                        foreach (Part part in PartList)
                        {
                            assemblySubPartList.PartList.Add(part.Clone());
                        }
                        if (bomRowChild.ChildRows != null)
                        {
                            foreach (BOMRow bomChildRow in bomRowChild.ChildRows)
                            {
                                if (bomChildRow.ItemQuantity == 0) continue;
                                ComponentDefinition bomChildRowComponentDefinition = bomChildRow.ComponentDefinitions[1];
                                if (bomChildRowComponentDefinition is VirtualComponentDefinition) continue;
                                Document bomChildRowDocument = (Document)bomChildRowComponentDefinition.Document;

                                if (bomChildRowDocument.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                                {
                                    foreach (AssemblySubPartList subPartList in AssembliesWithPartList)
                                    {
                                        if (subPartList.AssemblyPath.Equals(bomChildRowDocument.FullDocumentName))
                                        {
                                            for (var j = 0; j < assemblySubPartList.PartList.Count; j++)
                                            {
                                                // Index j addresses the same Part in both lists
                                                // because each list was cloned from PartList in
                                                // order.
                                                assemblySubPartList.PartList[j].Quantity += Convert.ToInt32(bomChildRow.ItemQuantity) * subPartList.PartList[j].Quantity;
                                            }
                                        }
                                    }
                                    for (var j = 0; j < assemblySubPartList.PartList.Count; j++)
                                    {
                                        if (assemblySubPartList.PartList[j].DocumentPath.Equals(bomChildRowDocument.FullDocumentName))
                                        {
                                            assemblySubPartList.PartList[j].Quantity += Convert.ToInt32(bomChildRow.ItemQuantity);
                                        }
                                    }
                                }

                            }
                        }

                        AssembliesWithPartList.Add(assemblySubPartList);
                    }
                }
            }

            // With every child assembly now listed, the list for bomRow's own assembly is built
            // the same way from its direct children.
            AssemblySubPartList subPartList2 = new AssemblySubPartList();
            subPartList2.AssemblyPath = document.FullDocumentName;
            foreach (Part part in PartList)
            {
                subPartList2.PartList.Add(part.Clone());
            }
            if (bomRow.ChildRows != null)
            {
                foreach (BOMRow bomChildRow in bomRow.ChildRows)
                {
                    if (bomChildRow.ItemQuantity == 0) continue;
                    ComponentDefinition bomChildRowComponentDefinition = bomChildRow.ComponentDefinitions[1];
                    if (bomChildRowComponentDefinition is VirtualComponentDefinition) continue;
                    Document bomChildRowDocument = (Document)bomChildRowComponentDefinition.Document;
                    if (bomChildRowDocument.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                    {
                        foreach (AssemblySubPartList assemblySubPartList in AssembliesWithPartList)
                        {
                            if (assemblySubPartList.AssemblyPath.Equals(bomChildRowDocument.FullDocumentName))
                            {
                                for (var i = 0; i < subPartList2.PartList.Count; i++)
                                {
                                    // For example, if A holds 2 of B and B holds 3 of C, B's list
                                    // already has C=3, so A's list gets B=2 and C=2×3=6.
                                    subPartList2.PartList[i].Quantity += Convert.ToInt32(bomChildRow.ItemQuantity) * assemblySubPartList.PartList[i].Quantity;
                                }
                            }
                        }
                        for (var i = 0; i < subPartList2.PartList.Count; i++)
                        {
                            if (subPartList2.PartList[i].DocumentPath.Equals(bomChildRowDocument.FullDocumentName))
                            {
                                subPartList2.PartList[i].Quantity += Convert.ToInt32(bomChildRow.ItemQuantity);
                            }
                        }
                    }

                }
            }

            // This list is added after the lists of its children, so within each branch
            // AssembliesWithPartList runs bottom-up.
            AssembliesWithPartList.Add(subPartList2);
        }

        /// <summary>
        /// Returns all assembly BomRows 
        /// </summary>
        /// <param name="bomView"></param>
        /// <returns></returns>
        public static List<BOMRow> GetSubTopAssemblies(BOMView bomView)
        {
            // Collects only the direct rows of the view whose document is an assembly, skipping
            // zero-quantity and virtual rows; nested assemblies are not searched.
            List<BOMRow> assemblies= new List<BOMRow>();
            assemblies.Clear();
            foreach (BOMRow bomRow in bomView.BOMRows)
            {
                if (bomRow.ItemQuantity == 0) continue;
                ComponentDefinition componentDefinition = bomRow.ComponentDefinitions[1];
                if (componentDefinition is VirtualComponentDefinition) continue;
                Document bomDocument = (Document)componentDefinition.Document;
                if (bomDocument.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                {
                    assemblies.Add(bomRow);
                }
            }

            return assemblies;
        }

        /// <summary>
        /// Sets the part quantities of each sub assembly in the list from its parts only BomView
        /// </summary>
        /// <param name="uniqueAssemblyList">Collection of all assemblies in view</param>
        /// <param name="inventor"></param>
        /// <returns></returns>
        public static List<AssemblySubPartList> SetPartsInAssemblyList(List<AssemblySubPartList> uniqueAssemblyList, Application inventor)
        {
            // Count-1 leaves out the last entry, which GetUniqueAssemblyListFromBomView appends
            // for the top assembly; every other entry is opened by its path and recounted.
            for (int i = 0; i < uniqueAssemblyList.Count-1; i++)
            {
                AssemblySubPartList subPartList = uniqueAssemblyList[i];
                // The second argument false opens the document without showing a window.
                AssemblyDocument subAssemblyDocument = inventor.Documents.Open(subPartList.AssemblyPath, false) as AssemblyDocument;
                AssemblyComponentDefinition compDef = subAssemblyDocument.ComponentDefinition;
                // The parts-only view has to be enabled before it can be read; the change is
                // discarded because the document is closed without saving below.
                if (!compDef.BOM.PartsOnlyViewEnabled)
                    compDef.BOM.PartsOnlyViewEnabled = true;
                BOMView bomViewParts = BomViews.BomViewPartsOnly(compDef);
                

                foreach (BOMRow bomRow in bomViewParts.BOMRows)
                {
                    if (bomRow.ItemQuantity == 0) continue;
                    ComponentDefinition componentDefinition = bomRow.ComponentDefinitions[1];
                    if (componentDefinition is VirtualComponentDefinition) continue;
                    Document document = (Document)componentDefinition.Document;
                    foreach (Part part in subPartList.PartList)
                    {
                        if (part.DocumentPath.Equals(document.FullDocumentName))
                        {
                            // The parts-only view lists each part once with its flattened count,
                            // so the value replaces the entry rather than adding to it.
                            part.Quantity = Convert.ToInt32(bomRow.ItemQuantity);
                            break;
                        }
                    }

                }
                // Close(true) skips saving.
                subAssemblyDocument.Close(true);
            }

            return uniqueAssemblyList;
        }

        /// <summary>
        /// Unique list of all parts in assemblies and sub assemblies
        /// </summary>
        public static List<Part> PartList = new List<Part>();
        /// <summary>
        /// List of a all parts in Top assembly and each sub assembly with the amount of them in the assembly
        /// </summary>
        public static List<AssemblySubPartList> AssembliesWithPartList = new List<AssemblySubPartList>();
    }
}
