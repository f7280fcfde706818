/*
 * Edits one RuleCommandInfo in place. Assigning the RuleCommandInfo property copies its fields
 * into the text boxes and fills the list with its GUI entries. Each later text edit writes
 * straight back to that object. Each GUI entry is wrapped in a CommandGuiProxy copy, and selecting
 * one hands it to commandGuiCtrl1. After validation the edits go from that control into the proxy,
 * then into the original CommandGUI, and the list is rebuilt. The Inventor property is passed
 * through to commandGuiCtrl1.
 */
using System;
using System.Windows.Forms;
namespace Valrizo.T4I.iLogicExtension.iLogicUI.Editor
{
    internal partial class RuleCommandInfoCtrl : UserControl
    {
        /// <summary>
        /// The object being edited; the TextChanged handlers and the add and remove buttons change
        /// it directly.
        /// </summary>
        RuleCommandInfo ruleCommandInfo;
        Inventor.Application inventor;
        /// <summary>
        /// Set only while the setter fills the text boxes, so the TextChanged handlers do not write
        /// back the values just read from the object.
        /// </summary>
        bool loading = false;

        public RuleCommandInfoCtrl()
        {
            InitializeComponent();
        }

        public RuleCommandInfo RuleCommandInfo
        {
            get
            {
                return ruleCommandInfo;
            }
            set
            {
                ruleCommandInfo = value;
                // Assigning null stores null but leaves the boxes and the list showing the
                // previous values.
                if (ruleCommandInfo == null)
                    return;
                loading = true;
                tbRuleDescription.Text = ruleCommandInfo.Description;
                tbRuleDisplayName.Text = ruleCommandInfo.DisplayName;
                tbRuleIcon.Text = ruleCommandInfo.IconFile;
                tbRuleName.Text = ruleCommandInfo.RuleName;
                tbToolTip.Text = ruleCommandInfo.ToolTip;
                FillGuisList();
                loading = false;
            }
        }

        public Inventor.Application Inventor
        {
            get
            {
                return this.inventor;
            }

            set
            {
                this.inventor = value;
                this.commandGuiCtrl1.Inventor = this.Inventor;
            }
        }

        /// <summary>
        /// Needs ruleCommandInfo to be set. Each call builds new proxies from the current
        /// CommandGUIs, so unsaved proxy edits are dropped. Selecting index 0 raises
        /// SelectedIndexChanged, which loads the first entry into commandGuiCtrl1.
        /// </summary>
        void FillGuisList()
        {
            lbGuis.Items.Clear();
            if (ruleCommandInfo.CommandGUIs.Count == 0)
                return;
            foreach (CommandGUI item in ruleCommandInfo.CommandGUIs)
                lbGuis.Items.Add(new CommandGuiProxy(item));
            lbGuis.SelectedIndex = 0;
        }

        private void lbGuis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, or an item that is not a proxy, the editor is disabled, but its
            // CommandGui is left as it was.
            if (lbGuis.SelectedItem is CommandGuiProxy commandGuiProxy)
            {
                this.commandGuiCtrl1.Enabled = true;
                this.commandGuiCtrl1.CommandGui = commandGuiProxy;
            }
            else
            {
                this.commandGuiCtrl1.Enabled = false;
            }
        }

        private void commandGuiCtrl1_Load(object sender, EventArgs e)
        {

        }

        private void tbRuleName_TextChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            if (this.RuleCommandInfo == null)
                return;
            this.RuleCommandInfo.RuleName = tbRuleName.Text;
        }

        private void tbRuleIcon_TextChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            if (this.RuleCommandInfo == null)
                return;
            this.RuleCommandInfo.IconFile = tbRuleIcon.Text;
        }

        private void tbRuleDisplayName_TextChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            if (this.RuleCommandInfo == null)
                return;
            this.RuleCommandInfo.DisplayName = tbRuleDisplayName.Text;
        }

        private void tbRuleDescription_TextChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            if (this.RuleCommandInfo == null)
                return;
            this.RuleCommandInfo.Description = tbRuleDescription.Text;
        }

        private void tbToolTip_TextChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            if (this.RuleCommandInfo == null)
                return;
            this.RuleCommandInfo.ToolTip = tbToolTip.Text;
        }

        private void commandGuiCtrl1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The padding of -24 pulls the icon inward from the top-right edge. e.Cancel is never
            // set, so focus can still move on and Validated runs whether or not the data is valid.
            if ( ! commandGuiCtrl1.IsValid )
            {
                errorProvider1.SetError(commandGuiCtrl1, "Invalid data");
                errorProvider1.SetIconAlignment(commandGuiCtrl1, ErrorIconAlignment.TopRight);
                errorProvider1.SetIconPadding(commandGuiCtrl1, -24);
            }
            else
                errorProvider1.SetError(commandGuiCtrl1, "");
        }

        /// <summary>
        /// The order matters: SaveToCommandGui fills the proxy, Save copies the proxy into the
        /// original CommandGUI, and the rebuild then shows the new ribbon path. The rebuild also
        /// moves the selection back to the first entry.
        /// </summary>
        private void commandGuiCtrl1_Validated(object sender, EventArgs e)
        {
            commandGuiCtrl1.SaveToCommandGui();
            if (commandGuiCtrl1.CommandGui is CommandGuiProxy commandGuiProxy)
                commandGuiProxy.Save();
            FillGuisList();
        }

        private void btnAddNewGui_Click(object sender, EventArgs e)
        {
            if (this.RuleCommandInfo?.CommandGUIs == null)
                return;
            CommandGUI cmdGui = new CommandGUI();
            this.RuleCommandInfo.CommandGUIs.Add(cmdGui);
            FillGuisList();
            // The new entry is last in the collection, so selecting the last item opens it in the
            // editor. The list has at least one item here.
            lbGuis.SelectedIndex = lbGuis.Items.Count - 1;
        }

        private void btnRemoveSelectedGui_Click(object sender, EventArgs e)
        {
            if (this.RuleCommandInfo == null)
                return;
            if (!(lbGuis.SelectedItem is CommandGuiProxy commandGuiProxy))
                return;
            // The collection holds the original objects, so the wrapped original is removed rather
            // than the proxy.
            this.RuleCommandInfo.CommandGUIs.Remove(commandGuiProxy.CommandGui);
            FillGuisList();
        }

        private void btnBrowseRuleFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "iLogic files|*.iLogicVb|All fles|*.*";
            ofd.FilterIndex = 0;
            var result = ofd.ShowDialog(this);
            if ( result == DialogResult.OK )
            {
                // Setting Text raises tbRuleName_TextChanged, which stores the full chosen path in
                // RuleName.
                this.tbRuleName.Text = ofd.FileName;
            }
        }

        private void btnBrowseRuleIcon_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Icon files|*.ico|All fles|*.*";
            ofd.FilterIndex = 0;
            var result = ofd.ShowDialog(this);
            if ( result == DialogResult.OK )
            {
                this.tbRuleIcon.Text = ofd.FileName;
            }
        }
    }

    /// <summary>
    /// A copy of a CommandGUI used as an editing buffer. Changes reach the wrapped original only
    /// through Save.
    /// </summary>
    internal class CommandGuiProxy : CommandGUI
    {
        public readonly CommandGUI CommandGui;

        public CommandGuiProxy(CommandGUI commandGui) 
            : base(
                 commandGui.RibbonName, commandGui.RibbonTabName, commandGui.RibbonPanelName,
                 commandGui.TargetControlDefinition, commandGui.InsertBefore,
                 commandGui.LargeIcon, commandGui.ShowText)
        {
            this.CommandGui = commandGui;
            var ribbonFullPath = this.RibbonName + "/" + this.RibbonTabName + "/" + this.RibbonPanelName;
            // AutoGUI is forced on when all three names are empty. For example, "", "" and "" give
            // "//", which trims to empty, so AutoGUI is true; "Tools", "" and "" give "Tools//",
            // which trims to "Tools", so it keeps the original's value.
            AutoGUI = commandGui.AutoGUI || string.IsNullOrEmpty(ribbonFullPath.Trim('/'));
        }

        public CommandGuiProxy()
        {

        }

        /// <summary>
        /// Copies every edited field back onto the wrapped original, which is the object stored in
        /// RuleCommandInfo.CommandGUIs.
        /// </summary>
        public void Save()
        {
            this.CommandGui.RibbonName = this.RibbonName;
            this.CommandGui.RibbonTabName = this.RibbonTabName;
            this.CommandGui.RibbonPanelName = this.RibbonPanelName;
            this.CommandGui.TargetControlDefinition = this.TargetControlDefinition;
            this.CommandGui.InsertBefore = this.InsertBefore;
            this.CommandGui.LargeIcon = this.LargeIcon;
            this.CommandGui.ShowText = this.ShowText;
            this.CommandGui.AutoGUI = this.AutoGUI;
        }

        /// <summary>
        /// This is the text shown in lbGuis: "Auto" for automatic or empty placement, otherwise a
        /// path such as "Part/Tools/Custom".
        /// </summary>
        public override string ToString()
        {
            var ribbonFullPath = this.RibbonName + "/" + this.RibbonTabName + "/" + this.RibbonPanelName;
            if (AutoGUI || string.IsNullOrEmpty(ribbonFullPath.Trim('/')))
                return "Auto";
            return ribbonFullPath;
        }
    }
}
