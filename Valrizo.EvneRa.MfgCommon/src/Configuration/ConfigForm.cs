/*
 * Shows one or more configurations as tabs in a dialog, and either keeps or rolls back the edits
 * of all of them together. Every constructor first builds the designer controls and then adds the
 * tabs. The control of each added tab is recorded in configsOnForm. OK calls Save on every
 * recorded control before closing. Any other way of closing (Cancel, Escape or the close box)
 * calls Restore on each of them from FormClosing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Valrizo.EvneRa.MfgCommon.Configuration;

public class ConfigForm : Form
{
    private TabControl ConfigTabs;
    /// <summary>
    /// Holds the control of every tab that was added, including disabled read-only tabs, so SaveAll
    /// and RestoreAll reach those controls too.
    /// </summary>
    private List<IConfigControl> configsOnForm = new();

    private Button btnCancel;
    private Button btnOK;
    private IContainer components = null;

    public ConfigForm()
    {
        InitializeComponent();
    }

    public ConfigForm(IConfiguration config)
    {
        InitializeComponent();
        AddTab(config);
    }

    /// <summary>
    /// Tabs appear in array order, and AddTab skips null entries.
    /// </summary>
    public ConfigForm(IConfiguration[] configs)
    {
        InitializeComponent();
        FillTabCtrl(configs);
    }

    public ConfigForm(IConfigControl configCtrl)
    {
        InitializeComponent();
        AddTab(configCtrl);
    }

    public ConfigForm(IConfigControl[] configCtrls)
    {
        InitializeComponent();
        FillTabCtrl(configCtrls);
    }

    /// <summary>
    /// Lets callers replace the designer's default caption "Storno".
    /// </summary>
    public string CancelButtonText
    {
        get { return btnCancel.Text; }
        set { btnCancel.Text = value; }
    }

    public string OkButtonText
    {
        get { return btnOK.Text; }
        set { btnOK.Text = value; }
    }

    /// <summary>
    /// A null configuration adds nothing. A read-only configuration still gets a tab, but that tab
    /// is disabled, so its values are visible but can't be edited.
    /// </summary>
    private void AddTab(IConfiguration config)
    {
        if (config == null) return;
        var tab = new ConfigTab(config, config.DisplayName);
        if (config.IsReadOnly()) tab.Enabled = false;
        ConfigTabs.TabPages.Add(tab);
        configsOnForm.Add(tab.configControl);
    }

    /// <summary>
    /// Works like the IConfiguration overload, but takes a ready-made control. The display name and
    /// the read-only state come from the control's Configuration.
    /// </summary>
    private void AddTab(IConfigControl configCtrl)
    {
        if (configCtrl != null)
        {
            var tab = new ConfigTab(configCtrl, configCtrl.Configuration.DisplayName);
            if (configCtrl.Configuration.IsReadOnly()) tab.Enabled = false;
            ConfigTabs.TabPages.Add(tab);
            configsOnForm.Add(tab.configControl);
        }
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        // The Escape key also lands here through CancelButton. The restore runs in FormClosing, so
        // closing with the window's close box restores as well.
        DialogResult = DialogResult.Cancel;
        Close();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        // Saving before DialogResult is set to OK matters. FormClosing restores whenever the
        // result is not OK, so this order decides whether the edits are kept.
        SaveAll();
        DialogResult = DialogResult.OK;
        Close();
    }

    private void ConfigForm_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Restoring here, not in the Cancel handler, covers every close path that doesn't go through
    /// btnOK_Click.
    /// </summary>
    private void ConfigForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (DialogResult != DialogResult.OK) RestoreAll();
    }

    private void FillTabCtrl(IConfigControl[] configCtrls)
    {
        foreach (IConfigControl item in configCtrls) AddTab(item);
    }

    private void FillTabCtrl(IConfiguration[] configs)
    {
        foreach (IConfiguration item in configs) AddTab(item);
    }
    private void RestoreAll()
    {
        foreach (IConfigControl item in configsOnForm) item.Restore();
    }

    private void SaveAll()
    {
        foreach (IConfigControl item in configsOnForm) item.Save();
    }

    #region Component Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        ConfigTabs = new TabControl();
        btnCancel = new Button();
        btnOK = new Button();
        SuspendLayout();
        // 
        // ConfigTabs
        // 
        ConfigTabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        ConfigTabs.Location = new System.Drawing.Point(0, 0);
        ConfigTabs.Name = "ConfigTabs";
        ConfigTabs.SelectedIndex = 0;
        ConfigTabs.Size = new System.Drawing.Size(292, 233);
        ConfigTabs.TabIndex = 0;
        // 
        // btnCancel
        // 
        btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.Location = new System.Drawing.Point(205, 239);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(75, 23);
        btnCancel.TabIndex = 3;
        btnCancel.Text = "Storno";
        btnCancel.UseVisualStyleBackColor = true;
        btnCancel.Click += btnClose_Click;
        // 
        // btnOK
        // 
        btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnOK.Location = new System.Drawing.Point(124, 239);
        btnOK.Name = "btnOK";
        btnOK.Size = new System.Drawing.Size(75, 23);
        btnOK.TabIndex = 4;
        btnOK.Text = "OK";
        btnOK.UseVisualStyleBackColor = true;
        btnOK.Click += btnOK_Click;
        // 
        // ConfigForm
        // 
        AcceptButton = btnOK;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = btnCancel;
        ClientSize = new System.Drawing.Size(292, 274);
        Controls.Add(btnOK);
        Controls.Add(btnCancel);
        Controls.Add(ConfigTabs);
        Name = "ConfigForm";
        Text = "ConfigForm";
        Load += ConfigForm_Load;
        FormClosing += ConfigForm_FormClosing;
        ResumeLayout(false);
    }

    #endregion
}
