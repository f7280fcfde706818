/*
 * Combo box that lists a part document's materials and assigns the chosen one to that part. Items
 * wrap `Material` objects so the list shows names. Opening the drop-down reloads the list when the
 * active edit document is a different part, and empties it when that document is not a part.
 * Choosing an item records it. When `UpdateMaterialImmediately` is true the choice is applied at
 * once. Otherwise it waits until a caller invokes `UpdateMaterial`.
 */
using Inventor;
using System;
using System.Windows.Forms;

namespace Valrizo.T4I.PropertiesEditor.PropertyFields
{
    public class MaterialComboBox : ComboBox
    {
        public MaterialComboBox() : base()
        {
            this.SelectedIndexChanged += MaterialComboBox_SelectedIndexChanged;
            this.DropDown += MaterialComboBox_DropDown;
            // Immediate application is the default. Callers that save later must turn it off
            // before `LoadMaterials`.
            this.UpdateMaterialImmediately = true;
        }

        public Inventor.Application InventorApplication { get; set; }

        /// <summary>
        /// Keeps the `Material` object while `ToString` supplies the name the combo displays.
        /// </summary>
        private class MaterialComboItem
        {
            public readonly Material material;

            public MaterialComboItem(Material material)
            {
                this.material = material;
            }

            public override string ToString()
            {
                return material.Name;
            }
        }

        /// <summary>
        /// The part whose materials fill the list. The drop-down compares it to the active part to
        /// skip a reload.
        /// </summary>
        private PartDocument loadedPart;

        /// <summary>
        /// If there is no application, or the active edit document is not a part, the list and text
        /// are cleared, leaving nothing to choose.
        /// </summary>
        private void MaterialComboBox_DropDown(object sender, System.EventArgs e)
        {
            if (this.InventorApplication != null && InventorApplication.ActiveEditDocument != null)
            {
                var pd = this.InventorApplication.ActiveEditDocument as PartDocument;
                if (pd != null)
                {
                    if (pd != loadedPart)
                    {
                        this.LoadMaterials(pd);
                    }
                    return; // Everything OK don't need to clear items
                }
            }
            this.Items.Clear();
            this.Text = string.Empty;
        }

        private MaterialComboItem selectedMaterial;
        private void MaterialComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.SelectedItem == null)
            {
                // A null selection keeps the previously recorded `selectedMaterial`.
                return;
            }
            // A selected object that is not a wrapped material makes `selectedMaterial` null, so a
            // later `UpdateMaterial` does nothing.
            selectedMaterial = this.SelectedItem as MaterialComboItem;
            if (selectedMaterial == null)
            {
                return;
            }
            if (this.UpdateMaterialImmediately)
            {
                UpdateMaterial();
            }
        }

        /// <summary>
        /// The target part is found through the material's `Parent`, not through `loadedPart` or
        /// the active document. It returns without change when nothing is selected or the parent is
        /// not a part document.
        /// </summary>
        public void UpdateMaterial()
        {
            if(selectedMaterial == null)
            {
                return;
            }
            Document d = selectedMaterial.material.Parent as Document;
            if(d == null)
            {
                return;
            }
            var pd = d as PartDocument;
            if(pd == null)
            {
                return; // Just failsafe should not be called
            }

            pd.ComponentDefinition.Material = selectedMaterial.material;
            // Assigns the material and then updates the part so the change takes effect.
            pd.Update();
        }
        
        /// <summary>
        /// Rebuilds the list from the part's materials and preselects the item equal to the current
        /// material. Setting `SelectedItem` raises `SelectedIndexChanged`, so with immediate update
        /// on, loading reassigns the current material.
        /// </summary>
        public void LoadMaterials(PartDocument partDocument)
        {
            this.loadedPart = partDocument;
            this.Items.Clear();
            Material current = partDocument.ComponentDefinition.Material;
            foreach (Material m in partDocument.Materials)
            {
                MaterialComboItem i = new MaterialComboItem(m);
                this.Items.Add(i);
                if(current == m)
                {
                    this.SelectedItem = i;
                }
            }
        }

        public bool UpdateMaterialImmediately { get; set; }
    }
}
