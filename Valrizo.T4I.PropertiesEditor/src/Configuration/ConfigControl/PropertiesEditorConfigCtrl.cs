/*
 * Settings page that edits a working copy of the dialog's property lists and design values. The
 * tree's nodes name the document types, and each node's tag names a list property of
 * DialogProperties. ListOf reaches that list by reflection and creates it on first use. Picking a
 * node fills the property list; picking a property fills the detail fields, and edits in those
 * fields write straight into the selected iPropertyInfo. The loading flag stops the refills from
 * writing back. SetValuesFromControlsToConfigItems hands the working copy and the design values to
 * the configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Valrizo.T4I.PropertiesEditor.Commands;
using Valrizo.T4I.PropertiesEditor.Properties;
using Valrizo.T4I.Types.Impl.PropertiesSelector;
using MfgConfigControl = Valrizo.EvneRa.MfgCommon.Configuration.ConfigControl;

namespace Valrizo.T4I.PropertiesEditor.Configuration.ConfigControl
{
  /// <summary>
  /// Settings page of the properties editor: the dialog's properties per document type and the
  /// dialog's design. Edits go to a working copy, which Save writes to the configuration and
  /// Restore reloads from it.
  /// </summary>
  public partial class PropertiesEditorConfigCtrl : MfgConfigControl
  {
    private readonly PropertiesEditorConfig config;
    /// <summary>
    /// Holds the lists the tree's nodes point at; ListOf looks it up on every call, so replacing it
    /// on reload needs no change to the nodes.
    /// </summary>
    private DialogProperties dialogProperties = new DialogProperties();

    /// <summary>
    /// Set while the controls are filled from the working copy, so that filling writes nothing back.
    /// </summary>
    private bool loading;

    /// <summary>
    /// InitializeComponent must run first because the tree must exist before nodes are added, and
    /// the nodes must exist before loading, since ShowProperties reads the selected node.
    /// </summary>
    public PropertiesEditorConfigCtrl(PropertiesEditorConfig config) : base(config)
    {
      this.config = config;
      this.InitializeComponent();
      this.CreateDocumentTypeNodes();
      this.SetValuesFromConfigItemsToControls();
    }

    /// <summary>
    /// Where the offered properties come from; without it the selector offers the default ones.
    /// </summary>
    public IPropertyInfoCollectionsProvider PropertyInfoCollectionsProvider
    {
      // Assigning a provider makes the selector rebuild its tree from that provider at once.
      set { this.propertyInfoSelectorCtrl1.PropertyInfoProvider = value; }
    }

    /// <summary>
    /// Each node's tag names its list in <see cref="DialogProperties"/>; a child node's parent is the
    /// list that "copy from parent" copies.
    /// </summary>
    private void CreateDocumentTypeNodes()
    {
      TreeNode Node(string text, string list, params TreeNode[] children) => new TreeNode(text, children) { Tag = list };

      // Builds Document (Default) with Part over Sheet metal, Assembly over Weldment, then Drawing
      // and Presentation, so "copy from parent" on Sheet metal copies Part's list and on Part
      // copies Default's.
      var root = Node(Resources.ConfigCtrl_DocumentNodeText, nameof(DialogProperties.Default),
        Node(Resources.ConfigCtrl_PartNodeText, nameof(DialogProperties.Part),
          Node(Resources.ConfigCtrl_SheetMetalNodeText, nameof(DialogProperties.SheetMetal))),
        Node(Resources.ConfigCtrl_AssemblyNodeText, nameof(DialogProperties.Assembly),
          Node(Resources.ConfigCtrl_WeldmentNodeText, nameof(DialogProperties.Weldment))),
        Node(Resources.ConfigCtrl_DrawingNodeText, nameof(DialogProperties.Drawing)),
        Node(Resources.ConfigCtrl_PresentationNodeText, nameof(DialogProperties.Presentation)));
      this.tvDocumentTypes.Nodes.Add(root);
      root.ExpandAll();
      // Selecting the root raises AfterSelect, which lists the Default properties of the copy
      // present at that moment.
      this.tvDocumentTypes.SelectedNode = root;
    }

    /// <summary>
    /// The tag must match a public List&lt;iPropertyInfo&gt; property of DialogProperties; a null
    /// list is replaced by an empty one that is stored back, so later additions land in the working
    /// copy.
    /// </summary>
    private List<iPropertyInfo> ListOf(TreeNode node)
    {
      var property = typeof(DialogProperties).GetProperty((string)node.Tag);
      var list = (List<iPropertyInfo>)property.GetValue(this.dialogProperties);
      if (list == null)
      {
        list = new List<iPropertyInfo>();
        property.SetValue(this.dialogProperties, list);
      }
      return list;
    }

    private List<iPropertyInfo> CurrentList
    {
      // Null when no node is selected; callers then skip their change.
      get { return this.tvDocumentTypes.SelectedNode == null ? null : this.ListOf(this.tvDocumentTypes.SelectedNode); }
    }

    private iPropertyInfo SelectedInfo
    {
      // Null when no row is selected.
      get { return this.lbProperties.SelectedItem as iPropertyInfo; }
    }

    /// <summary>
    /// Replaces the working copy, so edits that were not saved are dropped, then refills the list
    /// for the node that is still selected.
    /// </summary>
    public override void SetValuesFromConfigItemsToControls()
    {
      // A setting that cannot be read gives an empty working copy, as the command does.
      this.dialogProperties = this.config.GetDialogProperties() ?? new DialogProperties();

      this.tbDialogTitle.Text = this.config.DialogTitle;
      this.nudBorderSize.Value = this.config.BorderSize;
      this.nudLineSpacing.Value = this.config.LineSpacing;
      this.nudLabelWidth.Value = this.config.LabelWidth;
      this.cbCreateButtonInQAT.Checked = this.config.CreateButtonInQAT;

      this.ShowProperties(0);
    }

    /// <summary>
    /// The numeric boxes give decimals, which are cast to int for the configuration.
    /// </summary>
    public override void SetValuesFromControlsToConfigItems()
    {
      this.config.SetDialogProperties(this.dialogProperties);

      this.config.DialogTitle = this.tbDialogTitle.Text;
      this.config.BorderSize = (int)this.nudBorderSize.Value;
      this.config.LineSpacing = (int)this.nudLineSpacing.Value;
      this.config.LabelWidth = (int)this.nudLabelWidth.Value;
      this.config.CreateButtonInQAT = this.cbCreateButtonInQAT.Checked;
    }

    /// <summary>
    /// Lists the selected document type's properties and selects the row at index, if there is one.
    /// </summary>
    private void ShowProperties(int index)
    {
      this.lbProperties.Items.Clear();
      // With no node selected the list box is simply left empty.
      var list = this.CurrentList ?? new List<iPropertyInfo>();
      this.lbProperties.Items.AddRange(list.ToArray<object>());
      // An index out of range, such as -1 from an empty list, leaves no row selected; ShowDetails
      // then clears and disables the detail fields.
      if (index >= 0 && index < list.Count)
      {
        this.lbProperties.SelectedIndex = index;
      }
      this.ShowDetails();
    }

    private void ShowDetails()
    {
      var info = this.SelectedInfo;
      // Filling the text boxes raises their change events; with loading set, Details_Changed
      // ignores them instead of writing half-filled values into the item.
      this.loading = true;
      this.tlpDetails.Enabled = info != null;
      this.tbPropertySet.Text = info?.PropertySet ?? "";
      this.tbPropertyName.Text = info?.PropertyName ?? "";
      this.tbDisplayName.Text = info?.DisplayName ?? "";
      // Values ["A", "B"] show as "A|B"; a null array shows as empty text.
      this.tbValues.Text = info?.Values == null ? "" : string.Join("|", info.Values);
      this.cbReadOnly.Checked = info?.ReadOnly ?? false;
      // An undefined value type, or no selection, leaves the radio box on its previous choice.
      if (info != null && Enum.IsDefined(typeof(iPropertyInfo.ValueTypeEnum), info.ValueType))
      {
        this.valueTypeEnumRadioBox1.SelectedEnumValue = info.ValueType;
      }
      this.loading = false;
    }

    /// <summary>
    /// Every field of the selected property writes straight into it; values are separated by "|".
    /// </summary>
    private void Details_Changed(object sender, EventArgs e)
    {
      // Any single field change rewrites all six values of the selected item from the current
      // field contents.
      var info = this.SelectedInfo;
      if (this.loading || info == null)
      {
        return;
      }
      info.PropertySet = this.tbPropertySet.Text;
      info.PropertyName = this.tbPropertyName.Text;
      info.DisplayName = this.tbDisplayName.Text;
      info.ValueType = this.valueTypeEnumRadioBox1.SelectedEnumValue;
      // "A||B|" becomes ["A", "B"]; empty text gives an empty array, never null.
      info.Values = this.tbValues.Text.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
      info.ReadOnly = this.cbReadOnly.Checked;
      // Putting the item back makes the list show its new display name.
      this.loading = true;
      // Any selection event raised by replacing the row is ignored through loading, so the fields
      // are not refilled while the user types.
      this.lbProperties.Items[this.lbProperties.SelectedIndex] = info;
      this.loading = false;
    }

    /// <summary>
    /// A value type change goes through the same write-back as the text fields.
    /// </summary>
    private void valueTypeEnumRadioBox1_OnSelectedEnumValueChanged(object sender, OnSelectedEnumValueChangedHandlerArgs args)
    {
      this.Details_Changed(sender, EventArgs.Empty);
    }

    private void tvDocumentTypes_AfterSelect(object sender, TreeViewEventArgs e)
    {
      // Each newly picked document type opens with its first property selected.
      this.ShowProperties(0);
    }

    private void lbProperties_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Skipped while ShowDetails or Details_Changed are running, which set loading themselves.
      if (!this.loading)
      {
        this.ShowDetails();
      }
    }

    /// <summary>
    /// Appends the properties checked in the selector that the list lacks, as text fields, and
    /// clears the checks.
    /// </summary>
    private void btnSelectProperties_Click(object sender, EventArgs e)
    {
      var list = this.CurrentList;
      if (list == null)
      {
        return;
      }
      foreach (var p in this.propertyInfoSelectorCtrl1.GetCheckedPropertyInfos())
      {
        // A property already in the list is skipped; matching compares the set and the name
        // exactly.
        if (!list.Any(i => i.PropertySet == p.PropertySetGuid && i.PropertyName == p.PropertyName))
        {
          // New entries start as text type, with an empty value, not read-only, with no values,
          // and with the selector's display name.
          list.Add(new iPropertyInfo(p.PropertySetGuid, p.PropertyName, iPropertyInfo.ValueTypeEnum.text, "", false, new string[] { }, p.PropertyDisplayName));
        }
      }
      // Clears the selector's checks, so the next pick starts with nothing checked.
      this.propertyInfoSelectorCtrl1.SetCheckedPropertyInfos(new List<PropertyInfo>());
      // Selects the last row: the newest addition, or the old last row when nothing was added.
      this.ShowProperties(list.Count - 1);
    }

    private void btnAddMaterial_Click(object sender, EventArgs e)
    {
      var list = this.CurrentList;
      if (list == null)
      {
        return;
      }
      // No duplicate check is made, so each click appends another entry with an empty property set
      // and the name "Material".
      list.Add(new iPropertyInfo("", "Material", iPropertyInfo.ValueTypeEnum.material, "", false, new string[] { }, Resources.ValueTypeEnumRadioBox_rbMaterial_Text));
      this.ShowProperties(list.Count - 1);
    }

    /// <summary>
    /// Replaces the list with copies of the parent document type's list.
    /// </summary>
    private void btnCopyFromParent_Click(object sender, EventArgs e)
    {
      var node = this.tvDocumentTypes.SelectedNode;
      // The root node has no parent, so nothing is copied there.
      if (node?.Parent == null)
      {
        return;
      }
      var list = this.ListOf(node);
      list.Clear();
      // Builds new objects and copies the Values arrays, so later edits on the child leave the
      // parent's entries unchanged; StringFormat is set separately because the constructor does
      // not take it. A null Values array stays null.
      list.AddRange(this.ListOf(node.Parent).Select(p => new iPropertyInfo(p.PropertySet, p.PropertyName, p.ValueType, p.Value, p.ReadOnly, p.Values?.ToArray(), p.DisplayName) { StringFormat = p.StringFormat }));
      this.ShowProperties(0);
    }

    private void btnMoveUp_Click(object sender, EventArgs e)
    {
      this.MoveSelected(-1);
    }

    private void btnMoveDown_Click(object sender, EventArgs e)
    {
      this.MoveSelected(1);
    }

    /// <summary>
    /// With three rows and row 1 selected, by = 1 gives to = 2, and the row moves to the end and
    /// stays selected. From row 0, by = -1 gives to = -1, so nothing happens.
    /// </summary>
    private void MoveSelected(int by)
    {
      var list = this.CurrentList;
      int from = this.lbProperties.SelectedIndex;
      int to = from + by;
      if (list == null || from < 0 || to < 0 || to >= list.Count)
      {
        return;
      }
      var info = list[from];
      list.RemoveAt(from);
      list.Insert(to, info);
      this.ShowProperties(to);
    }

    private void btnRemoveSelected_Click(object sender, EventArgs e)
    {
      var list = this.CurrentList;
      int index = this.lbProperties.SelectedIndex;
      if (list == null || index < 0)
      {
        return;
      }
      list.RemoveAt(index);
      // Removing row 2 of 3 leaves 2 rows, and Math.Min(2, 1) selects the new last row. Removing
      // the only row gives -1, so no row is selected.
      this.ShowProperties(Math.Min(index, list.Count - 1));
    }

    private void PropertiesEditorConfigCtrl_Load(object sender, EventArgs e)
    {
      // Texts come from the resources when the page loads, replacing the designer texts.
      this.LocalizeControl();
      // Refills the offered properties from the document that is active now, with none checked.
      this.propertyInfoSelectorCtrl1.SetCheckedPropertyInfos(new List<PropertyInfo>());
    }

    private void LocalizeControl()
    {
      this.gbDocumentTypes.Text = Resources.ConfigCtrl_gbDocumentTypes_Text;
      this.gbProperties.Text = Resources.ConfigCtrl_gbProperties_Text;
      this.gbSlectedProperties.Text = Resources.ConfigCtrl_gbSlectedProperties_Text;
      this.gbGeneral.Text = Resources.ConfigCtrl_gbGeneral_Text;
      this.btnSelectProperties.Text = Resources.ConfigCtrl_btnSelectProperties_Text;
      this.btnAddMaterial.Text = Resources.ConfigCtrl_btnAddMaterial_Text;
      this.btnCopyFromParent.Text = Resources.ConfigCtrl_btnCopyFromParent_Text;
      this.btnMoveUp.Text = Resources.ConfigCtrl_btnMoveUp_Text;
      this.btnMoveDown.Text = Resources.ConfigCtrl_btnMoveDown_Text;
      this.btnRemoveSelected.Text = Resources.ConfigCtrl_btnRemoveSelected_Text;
      this.lblPropertySet.Text = Resources.ConfigCtrl_lblPropertySet_Text;
      this.lblPropertyName.Text = Resources.ConfigCtrl_lblPropertyName_Text;
      this.lblDisplayName.Text = Resources.ConfigCtrl_lblDisplayName_Text;
      this.lblValueType.Text = Resources.ConfigCtrl_lblValueType_Text;
      this.lblValues.Text = Resources.ConfigCtrl_lblValues_Text;
      this.lblReadOnly.Text = Resources.ConfigCtrl_lblReadOnly_Text;
      this.lblDialogTitle.Text = Resources.ConfigCtrl_lblDialogTitle_Text;
      this.lblBorderSize.Text = Resources.ConfigCtrl_lblBorderSize_Text;
      this.lblLineSpacing.Text = Resources.ConfigCtrl_lblLineSpacing_Text;
      this.lblLabelWidth.Text = Resources.ConfigCtrl_lblLabelWidth_Text;
      this.lblCreateButtonInQAT.Text = Resources.ConfigCtrl_lblCreateButtonInQAT_Text;
      this.propertyInfoSelectorCtrl1.NewUserPropertyText = Resources.PropertyInfoSelectorCtrl_NewUserPropertyText;
    }
  }
}
