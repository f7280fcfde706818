/*
 * Keeps the checked properties in checkedInfos, the state the tree is rebuilt from. FillTree takes
 * fresh copies of the provider's groups, appends checked properties that no group lists to the
 * last group, and draws each group with its properties' checks, skipping unchecked ones while the
 * filter is on. Clicks, the add-user-property button and SetCheckedPropertyInfos change
 * checkedInfos; all of them rebuild except a click on a single property. GetCheckedPropertyInfos
 * hands out a copy, and setting PropertyInfoProvider rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Valrizo.T4I.Types.Impl.PropertiesSelector
{
    /// <summary>
    /// A checked tree of properties grouped as the provider lists them. A user property can be
    /// added by name to the last group; the filter switch shows only the checked properties.
    /// </summary>
    public class PropertyInfoSelectorCtrl : UserControl
    {
        /// <summary>
        /// Used when no PropertyInfoProvider is set; subclasses put their localized provider here.
        /// </summary>
        protected IPropertyInfoCollectionsProvider defaultPropertyInfoProvider = new DefaultPropertyInfoCollectionsProvider();

        /// <summary>
        /// Null means the protected default provider is used.
        /// </summary>
        private IPropertyInfoCollectionsProvider propertyInfoProvider;
        private readonly TreeView treeView;
        private readonly TextBox newUserPropertyBox;
        private readonly Button newUserPropertyButton;
        private readonly CheckBox filterSwitch;
        /// <summary>
        /// Entries are matched with SameProperty, not by reference.
        /// </summary>
        private List<PropertyInfo> checkedInfos = new List<PropertyInfo>();

        public PropertyInfoSelectorCtrl()
        {
            treeView = new TreeView { CheckBoxes = true, Dock = DockStyle.Fill };
            treeView.AfterCheck += TreeView_AfterCheck;
            newUserPropertyBox = new TextBox { Name = "tbNewUserProperty", Dock = DockStyle.Fill };
            newUserPropertyButton = new Button { Text = "Add user property", Dock = DockStyle.Right, Width = 140 };
            newUserPropertyButton.Click += NewUserPropertyButton_Click;
            filterSwitch = new CheckBox { Text = "Filter", Dock = DockStyle.Right, Width = 80 };
            // Toggling the filter redraws the tree with or without the unchecked properties.
            filterSwitch.CheckedChanged += (s, e) => FillTree();

            var bottom = new Panel { Dock = DockStyle.Bottom, Height = newUserPropertyBox.Height + 4 };
            bottom.Controls.Add(newUserPropertyBox);
            bottom.Controls.Add(newUserPropertyButton);
            bottom.Controls.Add(filterSwitch);
            Controls.Add(treeView);
            Controls.Add(bottom);
            FillTree();
        }

        public IPropertyInfoCollectionsProvider PropertyInfoProvider
        {
            get => propertyInfoProvider;
            set
            {
                propertyInfoProvider = value;
                FillTree();
            }
        }

        public string NewUserPropertyText
        {
            get => newUserPropertyButton.Text;
            set => newUserPropertyButton.Text = value;
        }

        public string SwitchFilterText
        {
            get => filterSwitch.Text;
            set => filterSwitch.Text = value;
        }

        /// <summary>
        /// Checks these properties; one that no group lists is added to the last group.
        /// </summary>
        public void SetCheckedPropertyInfos(List<PropertyInfo> propertyInfos)
        {
            // Copies the argument, so later changes to the caller's list do nothing here; null
            // clears all checks.
            checkedInfos = new List<PropertyInfo>(propertyInfos ?? new List<PropertyInfo>());
            FillTree();
        }

        public List<PropertyInfo> GetCheckedPropertyInfos() => new List<PropertyInfo>(checkedInfos);

        private PropertyInfoCollection[] Collections()
        {
            // The default provider's groups are built anew on each read, so the user-defined
            // group starts empty and only the checked user properties are added to it.
            var collections = (PropertyInfoProvider ?? defaultPropertyInfoProvider)?.PropertySyncCollections ?? new PropertyInfoCollection[0];
            // Copying each group's array lets FillTree append to the last group without touching
            // the provider's arrays; a null array becomes empty.
            return collections.Select(c => new PropertyInfoCollection { Name = c.Name, PropertySyncs = (c.PropertySyncs ?? new PropertyInfo[0]).ToArray() }).ToArray();
        }

        private void FillTree()
        {
            if (treeView == null) return;
            var collections = Collections();
            // A checked user property "Foo" that no group lists ends up here and is shown in the
            // last group.
            var unlisted = checkedInfos.Where(c => !collections.Any(col => col.PropertySyncs.Any(p => p.SameProperty(c)))).ToList();
            // With no groups, unlisted properties are not shown, but they stay in checkedInfos.
            if (collections.Length > 0 && unlisted.Count > 0)
            {
                var last = collections[collections.Length - 1];
                last.PropertySyncs = last.PropertySyncs.Concat(unlisted).ToArray();
            }

            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            foreach (var collection in collections)
            {
                var group = new TreeNode(collection.Name);
                foreach (var info in collection.PropertySyncs)
                {
                    var isChecked = checkedInfos.Any(c => c.SameProperty(info));
                    if (filterSwitch.Checked && !isChecked) continue;
                    // The Tag carries the PropertyInfo that TreeView_AfterCheck reads; the text is
                    // the display name, or the name when that is empty.
                    group.Nodes.Add(new TreeNode(info.ToString()) { Tag = info, Checked = isChecked });
                }
                treeView.Nodes.Add(group);
                group.Expand();
            }
            treeView.EndUpdate();
        }

        private void TreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checks set in code arrive with TreeViewAction.Unknown and are ignored, so only user
            // clicks change checkedInfos.
            if (e.Action == TreeViewAction.Unknown) return;
            if (e.Node.Tag is PropertyInfo info)
            {
                // Removing before adding keeps one entry per property, whatever the click.
                checkedInfos.RemoveAll(c => c.SameProperty(info));
                if (e.Node.Checked) checkedInfos.Add(info);
                return;
            }
            // A group node checks or unchecks all its properties.
            foreach (TreeNode node in e.Node.Nodes)
            {
                // Child nodes are built by FillTree, so each has a PropertyInfo tag.
                var child = (PropertyInfo)node.Tag;
                checkedInfos.RemoveAll(c => c.SameProperty(child));
                if (e.Node.Checked) checkedInfos.Add(child);
            }
            FillTree();
        }

        private void NewUserPropertyButton_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input is ignored. The new property goes into the
            // user-defined set and is checked once only; the rebuild shows it in the last group if
            // no group lists it.
            var name = newUserPropertyBox.Text.Trim();
            if (name.Length == 0) return;
            var info = new PropertyInfo { PropertyName = name, PropertyDisplayName = name, PropertySetGuid = DocumentPropertyInfoCollectionsProvider.UserDefinedProperties };
            if (!checkedInfos.Any(c => c.SameProperty(info))) checkedInfos.Add(info);
            newUserPropertyBox.Clear();
            FillTree();
        }
    }
}
