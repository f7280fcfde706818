/*
 * Keeps item numbers consistent between an Inventor assembly's structured and parts-only bill of
 * materials views and the BOMs of its sub-assemblies. ItemNumberSynchronizer holds the main
 * structured view and its delimiter; its public methods walk BOM rows recursively, treat a row
 * with ChildRows as an assembly, and match rows by their first component definition. BomItem
 * splits a full structured number into a path and a last segment, and AssemblyItemNumberBuilder
 * hands out one new number per assembly definition. Looking up a view also enables it, so these
 * calls change the BOM settings of the documents they touch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventor;

namespace Valrizo.T4I.CommandsExtension.ItemNumberSync
{
    class ItemNumberSynchronizer
    {
        /// <summary>
        /// mainAssembly is derived from mainBomView, the structured view whose rows the public sync
        /// methods start from.
        /// </summary>
        private AssemblyDocument mainAssembly;
        private BOMView mainBomView;
        /// <summary>
        /// Filled only by CopyPartsOnlyItemNumbers and read by ApplyItemNumbers; entries persist
        /// across calls on the same instance and are never replaced.
        /// </summary>
        private Dictionary<ComponentDefinition, string> itemNumbers = new Dictionary<ComponentDefinition, string>();

        /// <summary>
        /// Only element 0 is used; it is read once in the constructor, so a later change of the
        /// BOM's delimiter is not seen.
        /// </summary>
        private string[] structuredViewDelimiters;


        /// <summary>
        /// Passes the assembly's structured view to the other constructor, which derives the
        /// document back from that view.
        /// </summary>
        public ItemNumberSynchronizer(AssemblyDocument mainAssembly) : 
            this(GetStructuredBomView(mainAssembly.ComponentDefinition as ComponentDefinition))
        {
        }

        public ItemNumberSynchronizer(BOMView mainBomView)
        {
            // The view's parent is the BOM and the BOM's parent is the component definition, whose
            // Document is the assembly.
            mainAssembly = (mainBomView.Parent.Parent as ComponentDefinition).Document as AssemblyDocument;
            this.mainBomView = mainBomView;
            this.structuredViewDelimiters = new string[] { mainBomView.Parent.StructuredViewDelimiter };
        }

        /// <summary>
        /// Enables the parts-only view before searching BOMViews so it can be found even when it
        /// was off; returns null for definitions that are neither assembly nor weldment.
        /// </summary>
        private static BOMView GetPartsOnlyBomView(ComponentDefinition compDef)
        {
            BOM bom;
            if (compDef is AssemblyComponentDefinition)
            {
                bom = (compDef as AssemblyComponentDefinition).BOM;
            }
            else if (compDef is WeldmentComponentDefinition)
            {
                bom = (compDef as WeldmentComponentDefinition).BOM;
            }
            else
            {
                return null;
            }
            
            bom.PartsOnlyViewEnabled = true;

            foreach (BOMView bomView in bom.BOMViews)
            {
                if (bomView.ViewType == BOMViewTypeEnum.kPartsOnlyBOMViewType)
                {
                    return bomView;
                }
            }

            return null;
        }

        private static BOMView GetStructuredBomView(ComponentDefinition compDef)
        {
            BOM bom;
            if (compDef is AssemblyComponentDefinition)
            {
                bom = (compDef as AssemblyComponentDefinition).BOM;
            }
            else if (compDef is WeldmentComponentDefinition)
            {
                bom = (compDef as WeldmentComponentDefinition).BOM;
            }
            else
            {
                return null;
            }

            // All levels are requested so that nested assembly rows carry ChildRows for the
            // recursive walks below.
            bom.StructuredViewEnabled = true;
            bom.StructuredViewFirstLevelOnly = false;

            foreach (BOMView bomView in bom.BOMViews)
            {
                if (bomView.ViewType == BOMViewTypeEnum.kStructuredBOMViewType)
                {
                    return bomView;
                }
            }


            return null;
        }

        /// <summary>
        /// Flattens the view depth first, each row before its children, into BomItems built from
        /// the row's full number and first component definition; a row numbered 2.3.1 with
        /// delimiter '.' gives BomPath 2.3 and ItemNumber 1.
        /// </summary>
        private void LoadBomItems(BOMRowsEnumerator mainBomRows, ref List<BomItem> items)
        {
            foreach (BOMRow bomRow in mainBomRows)
            {
                items.Add(new BomItem(bomRow.ItemNumber, structuredViewDelimiters[0], bomRow.ComponentDefinitions[1]));

                if (bomRow.ChildRows != null)
                    LoadBomItems(bomRow.ChildRows, ref items);
            }
        }

        /// <summary>
        /// Collects every row of the main structured view, then for each top-level assembly row
        /// opens that sub-assembly's own structured BOM and writes into it the numbers shown below
        /// that row, starting the path from the row's number.
        /// </summary>
        public void SyncItemNumbers()
        {
            List<BomItem> items = new List<BomItem>();
            LoadBomItems(mainBomView.BOMRows, ref items);

            foreach (BOMRow mainBomRow in mainBomView.BOMRows)
            {
                string rootItemNumber = mainBomRow.ItemNumber;

                if (mainBomRow.ChildRows != null)
                {
                    // The ChildRows check limits this to assembly rows, whose definitions have a
                    // BOM of their own.
                    SyncItemNumbers(GetStructuredBomView(mainBomRow.ComponentDefinitions[1]).BOMRows, rootItemNumber, items);
                }
            }
        }

        /// <summary>
        /// Maps each component definition to its number in the given assembly's parts-only view,
        /// keeping the first number when a definition appears in several rows, then writes that map
        /// into the parts-only view of every referenced sub-assembly. Uses the parameter, not the
        /// mainAssembly field.
        /// </summary>
        internal void CopyPartsOnlyItemNumbers(AssemblyDocument mainAssembly)
        {
            BOMView bomView = GetPartsOnlyBomView(mainAssembly.ComponentDefinition as ComponentDefinition);

            foreach (BOMRow bomRow in bomView.BOMRows)
            {
                foreach (ComponentDefinition compDef in bomRow.ComponentDefinitions)
                {
                    if (!itemNumbers.ContainsKey(compDef))
                        itemNumbers.Add(compDef, bomRow.ItemNumber);
                }
            }

            // AllReferencedDocuments includes documents at every depth, so nested sub-assemblies
            // are reached without recursion.
            foreach (Document doc in mainAssembly.AllReferencedDocuments)
            {
                if (doc.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                    ApplyItemNumbers((AssemblyDocument)doc);
            }
        }

        /// <summary>
        /// Only the first definition of each row is looked up; rows whose component is not in the
        /// map keep their number.
        /// </summary>
        private void ApplyItemNumbers(AssemblyDocument assemblyDocument)
        {
            BOMView bomView = GetPartsOnlyBomView(assemblyDocument.ComponentDefinition as ComponentDefinition);

            foreach (BOMRow bomRow in bomView.BOMRows)
            {
                ComponentDefinition compDef = bomRow.ComponentDefinitions[1];
                if (itemNumbers.ContainsKey(compDef))
                {
                    bomRow.ItemNumber = itemNumbers[compDef];
                }
            }
        }

        /// <summary>
        /// For each row, looks for collected items whose BomPath equals the current path and whose
        /// definition is the row's; a match sets the row's number to the item's last segment. For
        /// an assembly row the path is extended with that number, so 2 and 1 give 2.1, and both the
        /// sub-assembly's own BOM and this row's children are walked with it.
        /// </summary>
        private void SyncItemNumbers(BOMRowsEnumerator bomRows, string rootItemNumber, List<BomItem> items)
        {
            foreach (BOMRow bomRow in bomRows)
            {
                foreach (BomItem item in items)
                {
                    if (item.BomPath != rootItemNumber)
                        continue;

                    if (bomRow.ComponentDefinitions[1] == item.CompDef)
                    {
                        bomRow.ItemNumber = item.ItemNumber;

                        // A part row needs no deeper walk, so the item scan for it stops at the
                        // first match.
                        if (bomRow.ChildRows == null)
                            break;

                        string path = $"{rootItemNumber}{structuredViewDelimiters[0]}{bomRow.ItemNumber}";

                        SyncItemNumbers(GetStructuredBomView(bomRow.ComponentDefinitions[1]).BOMRows, path, items);
                        SyncItemNumbers(bomRow.ChildRows, path, items);
                    }
                }
            }
        }

        /// <summary>
        /// Prvky sestavy musi mit itemNumbery odpovidajici Parts only bomu
        /// </summary>
        public void CopyItemNumbersFromPartsOnlyToStructuredView()
        {
            BOMView partsOnlyView = GetPartsOnlyBomView(mainAssembly.ComponentDefinition as ComponentDefinition);
            BOMView structuredView = GetStructuredBomView(mainAssembly.ComponentDefinition as ComponentDefinition);

            List<BomItem> parts = new List<BomItem>();
            foreach (BOMRow itemBom in partsOnlyView.BOMRows)
            {
                parts.Add(new BomItem(itemBom.ItemNumber, itemBom.ComponentDefinitions[1]));
            }

            // Non-numeric numbers become null and Max ignores them; when none is numeric Max
            // yields null and 1000 is used. Parts 1, 2, 5 and A give 5, so assemblies are numbered
            // from 6; no numeric part gives 1001.
            int itemNumber = parts
                .Select(part => int.TryParse(part.ItemNumber, out int number) ? (int?)number : null)
                .Max() ?? 1000;

            IAssemblyItemNumberBuilder asmItemNumBldr = new AssemblyItemNumberBuilder(itemNumber + 1);

            CopyItemNumbersFromPartsOnlyToStructuredView(structuredView.BOMRows, parts, asmItemNumBldr);

            // The walk above gave assembly rows flat numbers; this rewrites the nested numbers so
            // each one carries its parent's number as a prefix.
            UpdateItemNumbersTree();
        }

        /// <summary>
        /// Assembly rows get the builder's number for their definition, so repeated occurrences of
        /// one sub-assembly share a number; part rows take the first parts-only number with the
        /// same definition and keep their own when none matches.
        /// </summary>
        private void CopyItemNumbersFromPartsOnlyToStructuredView(BOMRowsEnumerator bomRows, List<BomItem> parts, IAssemblyItemNumberBuilder asmItemNumBldr)
        {
            foreach (BOMRow bomRow in bomRows)
            {
                if (bomRow.ChildRows != null)
                {
                    // is sestava
                    bomRow.ItemNumber = asmItemNumBldr.GetItemNumber(bomRow.ComponentDefinitions[1]);

                    CopyItemNumbersFromPartsOnlyToStructuredView(bomRow.ChildRows, parts, asmItemNumBldr);
                }
                else
                {
                    foreach (BomItem item in parts)
                    {
                        if (bomRow.ComponentDefinitions[1] == item.CompDef)
                        {
                            bomRow.ItemNumber = item.ItemNumber;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each row of the parts-only view takes the number that its component's first row shows
        /// in the structured view, walked depth first through all levels.
        /// </summary>
        public void CopyStructuredItemNumbersToPartsOnly()
        {
            List<BomItem> items = new List<BomItem>();
            LoadBomItems(mainBomView.BOMRows, ref items);

            BOMView partsOnlyView = GetPartsOnlyBomView(mainAssembly.ComponentDefinition as ComponentDefinition);
            foreach (BOMRow bomRow in partsOnlyView.BOMRows)
            {
                // ToString gives the full structured number including its path, so a part at 2.3.1
                // is numbered 2.3.1 in the parts-only view, not 1.
                BomItem item = items.FirstOrDefault(i => i.CompDef == bomRow.ComponentDefinitions[1]);
                if (item != null)
                    bomRow.ItemNumber = item.ToString();
            }
        }

        /// <summary>
        /// Starts from each top-level assembly row, keeps its number as it is, and rewrites
        /// everything below it.
        /// </summary>
        public void UpdateItemNumbersTree()
        {
            foreach (BOMRow structuredBomRow in mainBomView.BOMRows)
            {
                if (structuredBomRow.ChildRows != null)
                {
                    UpdateItemNumbersTree(structuredBomRow.ChildRows, structuredBomRow.ItemNumber);
                }
            }
        }

        /// <summary>
        /// Assembly rows become the parent's number, the delimiter and the last segment of their
        /// own number, then pass that on; part rows keep only their last segment. With root 6, a
        /// child assembly numbered 3.7 becomes 6.7 and a part numbered 6.7.2 becomes 2. A number
        /// without the delimiter is kept whole, since LastIndexOf gives -1 and the substring starts
        /// at 0.
        /// </summary>
        private void UpdateItemNumbersTree(BOMRowsEnumerator bomRows, string rootItemNumber)
        {
            foreach (BOMRow bomRow in bomRows)
            {
                string itemNumber;
                if (bomRow.ChildRows != null)
                {
                    // is sestava
                    itemNumber = $"{rootItemNumber}{structuredViewDelimiters[0]}{bomRow.ItemNumber.Substring(bomRow.ItemNumber.LastIndexOf(structuredViewDelimiters[0]) + 1)}";
                    bomRow.ItemNumber = itemNumber;
                    UpdateItemNumbersTree(bomRow.ChildRows, itemNumber);
                }
                else
                {
                    itemNumber = bomRow.ItemNumber.Substring(bomRow.ItemNumber.LastIndexOf(structuredViewDelimiters[0]) + 1);
                    bomRow.ItemNumber = itemNumber;
                }
            }
        }
    }

    /// <summary>
    /// Splits at the last delimiter: the text before it is BomPath and the text after it is
    /// ItemNumber; with no delimiter BomPath is empty.
    /// </summary>
    class BomItem
    {
        private string fullItemNumber;

        public BomItem(string fullItemNumber, string delimiter, ComponentDefinition compDef)
        {
            this.fullItemNumber = fullItemNumber;

            int lastDelimiterIndex = fullItemNumber.LastIndexOf(delimiter);
            if (lastDelimiterIndex == -1)
            {
                BomPath = "";
                ItemNumber = fullItemNumber;
            }
            else
            {
                BomPath = fullItemNumber.Substring(0, lastDelimiterIndex);
                ItemNumber = fullItemNumber.Substring(lastDelimiterIndex + 1);
            }

            CompDef = compDef;
        }

        /// <summary>
        /// This constructor leaves the full number unset, so ToString returns null for such items;
        /// CopyStructuredItemNumbersToPartsOnly uses only items from the other constructor.
        /// </summary>
        public BomItem(string itemNumber, ComponentDefinition compDef)
        {
            BomPath = string.Empty;
            ItemNumber = itemNumber;
            CompDef = compDef;
        }

        public string BomPath { get; private set; }
        public string ItemNumber { get; private set; }
        public ComponentDefinition CompDef { get; private set; }


        public override string ToString()
        {
            return fullItemNumber;
        }
    }

    /// <summary>
    /// Numbers assemblies consecutively from the start value, one number per definition. Built with
    /// 6, a first definition gets 6, a second 7, and the first again 6.
    /// </summary>
    class AssemblyItemNumberBuilder : IAssemblyItemNumberBuilder
    {
        private int lastAsmItemNumber;

        public AssemblyItemNumberBuilder(int firstAsmItemNumber)
        {
            // Kept one below the first number because GetItemNumber increments before use.
            lastAsmItemNumber = firstAsmItemNumber - 1;
        }

        private Dictionary<ComponentDefinition, string> assemblies = new Dictionary<ComponentDefinition, string>();

        public string GetItemNumber(ComponentDefinition compDef)
        {
            string itemNumber;

            if (assemblies.TryGetValue(compDef, out itemNumber))
                return itemNumber;

            lastAsmItemNumber++;
            assemblies.Add(compDef, lastAsmItemNumber.ToString());

            return lastAsmItemNumber.ToString();
        }
    }
}
