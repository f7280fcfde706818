/*
 * Switches content center construction profile parts to a per-each BOM quantity. A part qualifies
 * when it has the content library property set and its base quantity is driven by a parameter
 * named G_L. Qualifying parts get an each base quantity; all other parts are left unchanged. A
 * lazily loaded map from profile family internal names to display names is built by walking the
 * content center tree under the category whose internal name matches ProfilesCategoryId.
 */
using System.Collections.Generic;
using System.Reflection;
using Valrizo.EvneRa.InventorCommon;
using Inventor;
using log4net;
using Application = Inventor.Application;

namespace Valrizo.T4I.AutoProperties.Tools
{
    public class ContentCenterProfileEditor : IContentCenterProfileEditor
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);
        /// <summary>
        /// Matched against the internal names of the content center top node's direct children to
        /// find the category whose families are loaded.
        /// </summary>
        private const string ProfilesCategoryId = "089c4875-fa83-4c05-b084-43b9cc11f5ed";

        private readonly Application inventor;
        /// <summary>
        /// Null until the first read through ProfileFamilies; LoadProfileFamilies then replaces it
        /// with a filled map.
        /// </summary>
        private Dictionary<string, string> profileFamilies;

        public ContentCenterProfileEditor(Application inventor)
        {
            this.inventor = inventor;
        }

        private Dictionary<string, string> ProfileFamilies
        {
            get
            {
                if (profileFamilies == null)
                {
                    LoadProfileFamilies(inventor);
                }

                return profileFamilies;
            }
        }

        public void SetBomUnitsForConstructionProfile(PartDocument partDocument)
        {
            if (IsConstructionProfile(partDocument))
            {
                partDocument.ComponentDefinition.BOMQuantity.SetBaseQuantity(
                    BOMQuantityTypeEnum.kEachBOMQuantity);
            }
        }

        private bool CheckPropertySetAndParameterGL(PartDocument partDocument)
        {
            try
            {
                // The lookup itself is the test: a missing property set throws, and the part is
                // treated as not a profile.
                var checkPropertySet =
                    partDocument.PropertySets["Content Library Component Properties"]; //contentcenter profile iPart
            }
            catch
            {
                return false;
            }

            // Example: a quantity driven by parameter G_L passes; one driven by any other
            // parameter, or a fixed each quantity, returns false.
            partDocument.ComponentDefinition.BOMQuantity.GetBaseQuantity(out var bomQuantityTypeEnum, out object parm);
            if (bomQuantityTypeEnum != BOMQuantityTypeEnum.kParameterDrivenQuantity)
            {
                return false;
            }

            if (!(parm is Parameter parameter))
            {
                return false;
            }

            if (parameter.Name != "G_L")
            {
                return false;
            }

            return true;
        }

        private bool IsConstructionProfile(PartDocument partDocument)
        {
            return CheckPropertySetAndParameterGL(partDocument);
        }

        private void LoadFamilies(ContentTreeViewNode treeNode)
        {
            // This node's families are added first, then each child is walked depth first, so the
            // map holds every family below the matched node.
            if (treeNode.Families != null && treeNode.Families.Count > 0)
            {
                foreach (ContentFamily family in treeNode.Families)
                {
                    profileFamilies.Add(family.InternalName, family.DisplayName);
                }
            }

            if (treeNode.ChildNodes != null && treeNode.ChildNodes.Count > 0)
            {
                foreach (ContentTreeViewNode childNode in treeNode.ChildNodes)
                {
                    LoadFamilies(childNode);
                }
            }
        }

        private void LoadProfileFamilies(Application iApp)
        {
            profileFamilies = new Dictionary<string, string>();

            // Only direct children of the top node are compared with the category id.
            foreach (ContentTreeViewNode child in iApp.ContentCenter.TreeViewTopNode.ChildNodes)
            {
                if (child.InternalName == ProfilesCategoryId)
                {
                    LoadFamilies(child);
                }
            }

            // An empty map is kept and only a warning is logged, so later reads through
            // ProfileFamilies do not reload it.
            if (profileFamilies.Count == 0)
            {
                log.Warn("No profile family found!");
            }
        }
    }
}
