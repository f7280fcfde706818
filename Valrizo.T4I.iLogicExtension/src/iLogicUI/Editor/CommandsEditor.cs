/*
 * Lets the user keep the list of rule buttons stored in one commands file. On the form's Load
 * event, CommandsLoader reads the file named by ConfigFileName, and each entry goes into
 * ruleCommandInfos and, as the same object, into the list box lbRules. The add and remove buttons
 * change the list and the box together, so the two stay in step. Save passes the whole list to
 * CommandsWritter for that same file. The file is written only there, so leaving the dialog any
 * other way writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Valrizo.T4I.iLogicExtension.Properties;

namespace Valrizo.T4I.iLogicExtension.iLogicUI.Editor
{
    /// <summary>
    /// Edits the rule buttons of one commands file: the rule list on the left, the selected rule's
    /// button settings on the right; Save writes the file, Cancel leaves it as it was.
    /// </summary>
    internal partial class CommandsEditor : Form
    {
        /// <summary>
        /// Holds the same entries, in the same order, as lbRules.Items, and is the list that Save
        /// writes; Load replaces it with the loader's own list.
        /// </summary>
        List<RuleCommandInfo> ruleCommandInfos = new List<RuleCommandInfo>();

        public CommandsEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The commands file that is loaded when the dialog opens and written by Save.
        /// </summary>
        public string ConfigFileName { get; set; }

        /// <summary>
        /// Must be set before the dialog opens, so the placement editor can list the ribbons.
        /// </summary>
        public Inventor.Application Inventor
        {
            // Passed straight through to the settings control, which keeps it; this form holds no
            // copy of its own.
            get => ruleCommandInfoCtrl1.Inventor;
            set => ruleCommandInfoCtrl1.Inventor = value;
        }

        private void CommandsEditor_Load(object sender, EventArgs e)
        {
            LocalizeControls();
            CommandsLoader commandsLoader = new CommandsLoader();
            // The file is read when the form loads, not when ConfigFileName is set, so the name
            // must be in place before the dialog is shown.
            commandsLoader.Load(ConfigFileName);
            // The loader's list is taken over by reference, not copied, and becomes the list that
            // add, remove and save work on.
            ruleCommandInfos = commandsLoader.CommandInfos;
            foreach (RuleCommandInfo ruleCommandInfo in ruleCommandInfos)
                lbRules.Items.Add(ruleCommandInfo);
        }

        /// <summary>
        /// Sets the title, icon and captions from resources; the labels of the nested controls are
        /// reached through their public fields.
        /// </summary>
        private void LocalizeControls()
        {
            Text = Resources.EditDlg_Text;
            Icon = Resources.iLogic;
            gbRules.Text = Resources.EditDlg_gbRules_Text;
            btnAddRule.Text = Resources.EditDlg_btnAddRule_Text;
            btnRemoveRule.Text = Resources.EditDlg_btnRemoveRule_Text;
            btnSave.Text = Resources.EditDlg_btnSave_Text;
            btnClose.Text = Resources.EditDlg_btnClose_Text;

            var ruleCtrl = ruleCommandInfoCtrl1;
            ruleCtrl.btnAddNewGui.Text = Resources.EditDlg_ruleCommandInfoCtrl1_btnAddNewGui_Text;
            ruleCtrl.btnRemoveSelectedGui.Text = Resources.EditDlg_ruleCommandInfoCtrl1_btnRemoveSelectedGui_Text;
            ruleCtrl.gbButtonLocation.Text = Resources.EditDlg_ruleCommandInfoCtrl1_gbButtonLocation_Text;
            ruleCtrl.gbButtonProperties.Text = Resources.EditDlg_ruleCommandInfoCtrl1_gbButtonProperties_Text;
            ruleCtrl.lblRuleDescription.Text = Resources.EditDlg_ruleCommandInfoCtrl1_lblRuleDescription_Text;
            ruleCtrl.lblRuleDisplayName.Text = Resources.EditDlg_ruleCommandInfoCtrl1_lblRuleDisplayName_Text;
            ruleCtrl.lblRuleIcon.Text = Resources.EditDlg_ruleCommandInfoCtrl1_lblRuleIcon_Text;
            ruleCtrl.lblRuleName.Text = Resources.EditDlg_ruleCommandInfoCtrl1_lblRuleName_Text;
            ruleCtrl.lblToolTip.Text = Resources.EditDlg_ruleCommandInfoCtrl1_lblToolTip_Text;

            var guiCtrl = ruleCommandInfoCtrl1.commandGuiCtrl1;
            guiCtrl.lblAutoGui.Text = Resources.EditDlg_ruleCommandInfoCtrl1_commandGuiCtrl1_lblAutoGui_Text;
            guiCtrl.lblCommand.Text = Resources.EditDlg_ruleCommandInfoCtrl1_commandGuiCtrl1_lblCommand_Text;
            guiCtrl.lblInsertBefore.Text = Resources.EditDlg_ruleCommandInfoCtrl1_commandGuiCtrl1_lblInsertBefore_Text;
            guiCtrl.lblLargeIcon.Text = Resources.EditDlg_ruleCommandInfoCtrl1_commandGuiCtrl1_lblLargeIcon_Text;
            guiCtrl.lblPanel.Text = Resources.EditDlg_ruleCommandInfoCtrl1_commandGuiCtrl1_lblPanel_Text;
            guiCtrl.lblRibbon.Text = Resources.EditDlg_ruleCommandInfoCtrl1_commandGuiCtrl1_lblRibbon_Text;
            guiCtrl.lblShowText.Text = Resources.EditDlg_ruleCommandInfoCtrl1_commandGuiCtrl1_lblShowText_Text;
            guiCtrl.lblTab.Text = Resources.EditDlg_ruleCommandInfoCtrl1_commandGuiCtrl1_lblTab_Text;
        }

        private void lbRules_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no rule selected the settings panel keeps its last content, so it is disabled.
            ruleCommandInfoCtrl1.RuleCommandInfo = lbRules.SelectedItem as RuleCommandInfo;
            ruleCommandInfoCtrl1.Enabled = lbRules.SelectedItem != null;
        }

        /// <summary>
        /// Each chosen file becomes a rule with default texts; the last one added is selected.
        /// </summary>
        private void btnAddRule_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The first filter entry shows only .iLogicVb files, and the second lets any file
            // through.
            ofd.Filter = "iLogic files|*.iLogicVb|All files|*.*";
            ofd.Multiselect = true;
            if (ofd.ShowDialog(this) != DialogResult.OK)
                return;
            // Duplicates are not checked: choosing a file that is already listed adds a second,
            // separate entry.
            foreach (string fileName in ofd.FileNames)
            {
                RuleCommandInfo ruleCommandInfo = new RuleCommandInfo(fileName);
                ruleCommandInfos.Add(ruleCommandInfo);
                lbRules.Items.Add(ruleCommandInfo);
            }
            // Setting the index raises SelectedIndexChanged, which passes that rule to the
            // settings panel and enables the panel.
            lbRules.SelectedIndex = lbRules.Items.Count - 1;
        }

        private void btnRemoveRule_Click(object sender, EventArgs e)
        {
            // With nothing selected, SelectedItem is null, the pattern fails and the click does
            // nothing.
            if (!(lbRules.SelectedItem is RuleCommandInfo ruleCommandInfo))
                return;
            // The entry is removed by reference from both the list and the box, so the two stay in
            // step.
            ruleCommandInfos.Remove(ruleCommandInfo);
            lbRules.Items.Remove(ruleCommandInfo);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            CommandsWritter commandsWritter = new CommandsWritter();
            commandsWritter.Save(ConfigFileName, ruleCommandInfos);
            // Setting DialogResult on a modal form closes it with OK; if Save throws, this line is
            // not reached and DialogResult is not set.
            DialogResult = DialogResult.OK;
        }
    }
}
