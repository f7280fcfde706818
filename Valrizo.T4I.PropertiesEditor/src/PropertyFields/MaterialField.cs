/*
 * Material row that shows a `MaterialComboBox` instead of an iProperty editor. It uses the base
 * constructor without a `Property`, so the create button and f(x) logic do not apply. The
 * application comes from the document's `ReferenceKeyManager` and is null if that lookup throws.
 * Materials load only for part documents. The choice is written only when `Save` runs.
 */
using Inventor;
using System;
using System.Windows.Forms;

namespace Valrizo.T4I.PropertiesEditor.PropertyFields
{
    public class MaterialField : PropertyFieldBase
    {
        /// <summary>
        /// Field initializers run before the base constructor, so `PropertyControl` already returns
        /// this combo when the base adds it to the row.
        /// </summary>
        private MaterialComboBox materialComboBox = new MaterialComboBox();
        public MaterialField(string materialLabel, int labelWidth, Document  document) : base(materialLabel, string.Empty, labelWidth)
        {
            Inventor.Application app;
            try
            {
                app = document.ReferenceKeyManager.Application as Inventor.Application;
            }
            catch (Exception)
            {
                app = null;
            }
            this.materialComboBox.InventorApplication = app;
            // Turned off before `LoadMaterials`, so preselecting the current material does not
            // write it back, and a new choice waits for `Save`.
            this.materialComboBox.UpdateMaterialImmediately = false;
            PartDocument pd = document as PartDocument;
            if (pd != null)
            {
                this.materialComboBox.LoadMaterials(pd);
            }
        }

        public override void Save()
        {
            this.materialComboBox.UpdateMaterial();
        }

        protected override Control PropertyControl
        {
            get
            {
                return this.materialComboBox;
            }
        }

        /// <summary>
        /// Empty because the combo selects the current material itself in `LoadMaterials`.
        /// </summary>
        protected override void SetControlValue(Property prop)
        {}
    }
}
