/*
 * Turns an assembly's bill of materials into push quantities in three passes that share static
 * lists. GetUniquePartNameList walks the structured view depth-first and records each distinct
 * document once in PartsAndAssembliesList. GetQuantityFromPartsOnlyBom adds the parts-only row
 * quantities onto those entries and records suppressed rows. GetQuantityFromStructuredBom builds,
 * for each assembly, a copy of the master list with quantities for one instance, working bottom-up
 * through GetPartListForAssembly, and appends the top-level totals last. Every copy keeps the
 * master list's order, so index i names the same document in all of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventor;

namespace Valrizo.T4I.PlusPackQuantities.PushQuantities
{
    public class PushQuantitiesTopAssemblyCalculations
    {
        /// <summary>
        /// Master list of distinct documents. Both quantity methods replace it with the list passed
        /// in, so they read and change the caller's own object.
        /// </summary>
        public static List<PushPart> PartsAndAssembliesList = new List<PushPart>();
        /// <summary>
        /// Per-assembly lists built by the structured pass; an assembly's entry must exist here
        /// before any parent can scale it.
        /// </summary>
        public static List<PushAssemblySubPartList> AssembliesWithPartList = new List<PushAssemblySubPartList>();
        /// <summary>
        /// File names of suppressed rows. Nothing in this class clears this list, so entries from
        /// earlier parts-only passes remain.
        /// </summary>
        public static List<string> SuppressedComponents = new List<string>();

        /*------------------------------------------------------------------------------------------------------------*/

        public static List<PushPart> GetUniquePartNameList(BOMView bomViewStructured)
        {
            // Clears the same instance that earlier calls returned, so a list a caller still holds
            // is emptied too.
            PartsAndAssembliesList.Clear();

            // Entire BOM + unit quantity
            foreach (BOMRow bomRow in bomViewStructured.BOMRows)
            {
                // Ignore all suppressed parts
                if (bomRow.ItemQuantity == 0)
                {
                    continue;
                }

                // Rows whose first definition cannot be read, or is virtual, are skipped together
                // with all their children.
                var bomRowComponentDefinition = FirstComponent(bomRow);
                if (bomRowComponentDefinition == null)
                {
                    continue;
                }

                var bomDocument = bomRowComponentDefinition.Document as Document;

                // Matching uses the full document name, so documents that share a file but differ
                // in full name are separate entries; a repeated document is skipped before
                // recursion, so its children are not walked again.
                if (PartsAndAssembliesList.Any(k => k.DocumentPath == bomDocument.FullDocumentName))
                {
                    continue;
                }

                var part = new PushPart(bomDocument);
                PartsAndAssembliesList.Add(part);

                // The recursion produces depth-first pre-order, so an assembly always comes before
                // its own children in the list.
                if (bomRow.ChildRows != null)
                {
                    GetUniqueChildPartNameList(bomRow);
                }
            }

            return PartsAndAssembliesList;
        }

        /*------------------------------------------------------------------------------------------------------------*/

        // Check if child BOM is already in List
        private static void GetUniqueChildPartNameList(BOMRow row)
        {
            foreach (BOMRow bomRow in row.ChildRows)
            {
                if (bomRow.ItemQuantity == 0)
                {
                    continue;
                }

                var bomRowComponentDefinition = FirstComponent(bomRow);
                if (bomRowComponentDefinition == null)
                {
                    continue;
                }

                var bomChildDocument = bomRowComponentDefinition.Document as Document;

                // Uses the same master list as the top-level walk, so a document first seen in one
                // branch is not added again from another.
                if (PartsAndAssembliesList.Any(k => k.DocumentPath == bomChildDocument.FullDocumentName))
                {
                    continue;
                }

                var part = new PushPart(bomChildDocument);
                PartsAndAssembliesList.Add(part);

                if (bomRow.ChildRows != null)
                {
                    GetUniqueChildPartNameList(bomRow);
                }
            }
        }

        /*------------------------------------------------------------------------------------------------------------*/

        // Get Quantity from first BOMView Parts Only
        public static List<PushPart> GetQuantityFromPartsOnlyBom(List<PushPart> partList, BOMView bomViewPartsOnly)
        {
            // From here on, PartsAndAssembliesList is the caller's list, and quantities are added
            // onto whatever values its entries already hold.
            PartsAndAssembliesList = partList;

            foreach (BOMRow bomRow in bomViewPartsOnly.BOMRows)
            {
                Document bomDocument;

                // If suppressed, log suppressed components
                if (bomRow.ItemQuantity == 0)
                {
                    // A zero-quantity row is treated as suppressed and only records its file name.
                    HandleSuppressed(bomRow);
                }

                else
                {
                    var bomRowComponentDefinition = FirstComponent(bomRow);
                    if (bomRowComponentDefinition == null)
                    {
                        continue;
                    }

                    bomDocument = bomRowComponentDefinition.Document as Document;

                    // SingleOrDefault relies on each document path appearing once, as
                    // GetUniquePartNameList guarantees; documents not in the list are ignored.
                    // Example: a row with ItemQuantity 4 for an entry already at 2 leaves it at 6.
                    var part =
                        PartsAndAssembliesList.SingleOrDefault(p => p.DocumentPath == bomDocument.FullDocumentName);

                    if (part != null)
                    {
                        part.Quantity += bomRow.ItemQuantity;
                    }
                }
            }

            return PartsAndAssembliesList;
        }

        /*------------------------------------------------------------------------------------------------------------*/

        // Get Quantity from second BOMView Structured
        public static List<PushAssemblySubPartList> GetQuantityFromStructuredBom(List<PushPart> partList,
            BOMView bomViewStructured)
        {
            // Set before any copies are made, because every per-assembly list is cloned from this
            // list in its order.
            PartsAndAssembliesList = partList;

            // Part List for each Assembly
            AssembliesWithPartList.Clear();

            // Entire BOM + unit quantity
            foreach (BOMRow bomRow in bomViewStructured.BOMRows)
            {
                // Ignore all suppressed parts
                if (bomRow.ItemQuantity == 0)
                {
                    continue;
                }

                var bomRowComponentDefinition = FirstComponent(bomRow);
                if (bomRowComponentDefinition == null)
                {
                    continue;
                }

                var bomRowDocument = bomRowComponentDefinition.Document as Document;

                // Only top-level assemblies not yet recorded start a bottom-up build. Top-level
                // parts are counted later, in the totals loop.
                if (bomRowDocument.DocumentType != DocumentTypeEnum.kAssemblyDocumentObject ||
                    AssembliesWithPartList.Any(pl => pl.AssemblyPath == bomRowDocument.FullDocumentName))
                {
                    continue;
                }

                // Records this assembly, and the unrecorded assemblies found beneath it, in
                // AssembliesWithPartList.
                GetPartListForAssembly(bomRow);
            }

            // The application is read only here, after the per-assembly lists are built; a view
            // whose Application is not the Inventor application raises ArgumentException.
            var application = bomViewStructured.Application as Inventor.Application;
            if (application == null)
            {
                throw new ArgumentException("Invalid BOMView", nameof(bomViewStructured));
            }

            // new Part List with all parts of Top Level component
            // is last Items added to List
            var topLevelAssy = new PushAssemblySubPartList();
            // The totals entry is keyed by the active document rather than by anything in the
            // view, so it names the BOM's assembly only when that assembly is the active document.
            topLevelAssy.AssemblyPath = application.ActiveDocument.FullDocumentName;

            foreach (var part in PartsAndAssembliesList)
            {
                // Zero-quantity copies keep the master order but leave out the parts-only counts.
                topLevelAssy.PartList.Add(new PushPart(part) {Quantity = 0});
            }

            foreach (BOMRow bomRow in bomViewStructured.BOMRows)
            {
                if (bomRow.ItemQuantity == 0)
                {
                    continue;
                }

                var bomRowComponentDefinition = FirstComponent(bomRow);
                if (bomRowComponentDefinition == null)
                {
                    continue;
                }

                var bomRowDocument = bomRowComponentDefinition.Document as Document;

                // Scales the recorded per-instance counts by the row quantity. Example: a top row
                // with ItemQuantity 2, for an assembly whose list holds 3 at index i, adds 6 at
                // index i.
                foreach (var ass in AssembliesWithPartList)
                {
                    if (ass.AssemblyPath != bomRowDocument.FullDocumentName)
                    {
                        continue;
                    }

                    for (var i = 0; i < topLevelAssy.PartList.Count; i++)
                    {
                        // Both lists are copies of the same master list, which is why index i
                        // names the same document in each.
                        topLevelAssy.PartList[i].Quantity += bomRow.ItemQuantity * ass.PartList[i].Quantity;
                    }
                }

                // Parts form Top Level BOM
                for (var i = 0; i < topLevelAssy.PartList.Count; i++)
                {
                    // Also counts the row's own document, so a top-level sub-assembly appears with
                    // its instance count and a top-level part with its quantity.
                    if (topLevelAssy.PartList[i].DocumentPath == bomRowDocument.FullDocumentName)
                    {
                        topLevelAssy.PartList[i].Quantity += bomRow.ItemQuantity;
                    }
                }
            }

            // Added last, so callers find the top-level totals at the end of the returned list.
            AssembliesWithPartList.Add(topLevelAssy);

            return AssembliesWithPartList;
        }

        /*------------------------------------------------------------------------------------------------------------*/

        // Add part list and quantity from sub assembly
        private static void GetPartListForAssembly(BOMRow bomRow)
        {
            // If the row's definition is unreadable or virtual, the method returns without
            // recording anything. Otherwise it records the unrecorded child assemblies, then the
            // row's own assembly.
            var bomRowComponentDefinition = FirstComponent(bomRow);
            if (bomRowComponentDefinition == null)
            {
                return;
            }

            var bomRowDocument = bomRowComponentDefinition.Document as Document;

            // Check for lower level assembly
            if (bomRow.ChildRows != null)
            {
                // ChildRows is indexed from 1, as Inventor collections are.
                for (var i = 1; i <= bomRow.ChildRows.Count; i++)
                {
                    var childBomRow = bomRow.ChildRows[i];
                    if (childBomRow.ItemQuantity == 0)
                    {
                        continue;
                    }

                    var childComponentDefinition = FirstComponent(childBomRow);
                    if (childComponentDefinition == null)
                    {
                        continue;
                    }

                    var childBomDocument = childComponentDefinition.Document as Document;

                    // Only child assemblies that are not yet recorded get a list built here;
                    // recorded ones are reused in the final pass below.
                    if (childBomDocument.DocumentType != DocumentTypeEnum.kAssemblyDocumentObject ||
                        AssembliesWithPartList.Any(pl => pl.AssemblyPath == childBomDocument.FullDocumentName))
                    {
                        continue;
                    }
                    // Check for lower sub lower assembly

                    if (childBomRow.ChildRows != null)
                    {
                        // Grandchild assemblies are recorded first, by recursion, so their lists
                        // exist before this child's list scales them.
                        foreach (BOMRow childChildRow in childBomRow.ChildRows)
                        {
                            if (childChildRow.ItemQuantity == 0)
                            {
                                continue;
                            }

                            var childChildComponentDefinition = FirstComponent(childChildRow);
                            if (childChildComponentDefinition == null)
                            {
                                continue;
                            }

                            var childChildBomDocument = childChildComponentDefinition.Document as Document;

                            if (childChildBomDocument.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject &&
                                !AssembliesWithPartList.Any(pl =>
                                    pl.AssemblyPath == childChildBomDocument.FullDocumentName))
                            {
                                GetPartListForAssembly(childChildRow);
                            }
                        }
                    }

                    var subPartList = new PushAssemblySubPartList();
                    subPartList.AssemblyPath = childBomDocument.FullDocumentName;

                    // A fresh zero-quantity copy of the master list, aligned by index with every
                    // other entry.
                    foreach (var part in PartsAndAssembliesList)
                    {
                        subPartList.PartList.Add(new PushPart(part) {Quantity = 0});
                    }

                    // And check again child assemblys in collected sub assemblies
                    if (childBomRow.ChildRows != null)
                    {
                        foreach (BOMRow childChildRow in childBomRow.ChildRows)
                        {
                            if (childChildRow.ItemQuantity == 0)
                            {
                                continue;
                            }

                            var childChildComponentDefinition = FirstComponent(childChildRow);
                            if (childChildComponentDefinition == null)
                            {
                                continue;
                            }

                            var childChildDocument = childChildComponentDefinition.Document as Document;
                            // Only assembly grandchildren pass this check. Each one adds its
                            // recorded list scaled by its row quantity, then its own count.
                            if (childChildDocument.DocumentType != DocumentTypeEnum.kAssemblyDocumentObject)
                            {
                                continue;
                            }

                            foreach (var ass in AssembliesWithPartList)
                            {
                                if (ass.AssemblyPath != childChildDocument.FullDocumentName)
                                {
                                    continue;
                                }

                                // Example: a grandchild row with quantity 2, whose recorded list
                                // holds 5 at index j, adds 10 at index j.
                                for (var j = 0; j < subPartList.PartList.Count; j++)
                                {
                                    subPartList.PartList[j].Quantity +=
                                        childChildRow.ItemQuantity * ass.PartList[j].Quantity;
                                }
                            }

                            for (var j = 0; j < subPartList.PartList.Count; j++)
                            {
                                // Adds the grandchild assembly itself, at its own index in the
                                // list.
                                if (subPartList.PartList[j].DocumentPath == childChildDocument.FullDocumentName)
                                {
                                    subPartList.PartList[j].Quantity += childChildRow.ItemQuantity;
                                }
                            }
                        }
                    }

                    // Recorded after its grandchildren, keeping the bottom-up order that the
                    // scaling depends on.
                    AssembliesWithPartList.Add(subPartList);
                }
            }

            // The row's own assembly is built last, using the same steps as each child above, from
            // its children's recorded lists and their counts.
            var assemblyPartList = new PushAssemblySubPartList();
            assemblyPartList.AssemblyPath = bomRowDocument.FullDocumentName;

            foreach (var part in PartsAndAssembliesList)
            {
                assemblyPartList.PartList.Add(new PushPart(part) {Quantity = 0});
            }

            if (bomRow.ChildRows != null)
            {
                foreach (BOMRow childBomRow in bomRow.ChildRows)
                {
                    if (childBomRow.ItemQuantity == 0)
                    {
                        continue;
                    }

                    var childBomRowComponentDefinition = FirstComponent(childBomRow);
                    if (childBomRowComponentDefinition == null)
                    {
                        continue;
                    }

                    var childBomRowDocument = childBomRowComponentDefinition.Document as Document;

                    if (childBomRowDocument.DocumentType != DocumentTypeEnum.kAssemblyDocumentObject)
                    {
                        continue;
                    }

                    // Child assemblies skipped earlier as already recorded are still found here,
                    // so their lists count toward this assembly.
                    foreach (var ass in AssembliesWithPartList)
                    {
                        if (ass.AssemblyPath != childBomRowDocument.FullDocumentName)
                        {
                            continue;
                        }

                        for (var i = 0; i < assemblyPartList.PartList.Count; i++)
                        {
                            assemblyPartList.PartList[i].Quantity +=
                                childBomRow.ItemQuantity * ass.PartList[i].Quantity;
                        }
                    }

                    for (var i = 0; i < assemblyPartList.PartList.Count; i++)
                    {
                        if (assemblyPartList.PartList[i].DocumentPath == childBomRowDocument.FullDocumentName)
                        {
                            assemblyPartList.PartList[i].Quantity += childBomRow.ItemQuantity;
                        }
                    }
                }
            }

            // Appended after all of its child assemblies, so a parent always comes later than its
            // children in AssembliesWithPartList.
            AssembliesWithPartList.Add(assemblyPartList);
        }

        /*------------------------------------------------------------------------------------------------------------*/

        private static void HandleSuppressed(BOMRow bomRow)
        {
            // If suppressed, log suppressed components
            var filename = bomRow.ReferencedFileDescriptor.FullFileName;
            // Rows without a referenced file name are not recorded; duplicate names are kept.
            if (!string.IsNullOrEmpty(filename))
            {
                SuppressedComponents.Add(filename);
            }
        }

        /*------------------------------------------------------------------------------------------------------------*/

        public static List<string> GetSuppressedComponents()
        {
            // Returns the shared list itself, not a copy, so later parts-only passes keep adding
            // to what a caller holds.
            return SuppressedComponents;
        }

        /*------------------------------------------------------------------------------------------------------------*/

        private static ComponentDefinition FirstComponent(BOMRow bomRow)
        {
            try
            {
                // Only the first definition of the row is used; Inventor collections start at 1,
                // and a failed read gives null. So does a virtual component: its Document is the
                // assembly that holds it, which must not be counted for it.
                var definition = bomRow.ComponentDefinitions[1];
                return definition is VirtualComponentDefinition ? null : definition;
            }
            catch
            {
                return null;
            }
        }
        /*------------------------------------------------------------------------------------------------------------*/
    }
}
