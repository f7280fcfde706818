/*
 * Edits an AutoPropertiesConfig through a tabbed WinForms control. The same config object is
 * handed to four per-area child controls, and the sync property lists and checkboxes are copied
 * between it and the controls in both directions. On Load the texts are localized and the
 * direction combo is refilled, then values are reloaded and the last direction is selected. The
 * SelectedIndexChanged handler then shows only the selector and checkbox for that direction. With
 * the parameterless constructor the config stays null, so loading values throws and saving them
 * returns after a warning.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.AutoProperties.Configuration;

using log4net;
using log4net.Config;

namespace Valrizo.T4I.AutoProperties;

public sealed partial class AutoPropertiesConfigCtrl : ConfigControl
{
    /// <summary>
    /// Set only by the config-taking constructor; null when the parameterless constructor is used.
    /// </summary>
    private readonly AutoPropertiesConfig? config;

    /// <summary>
    /// The logger is named after the declaring type, found by reflection.
    /// </summary>
    private static readonly ILog Logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod()?.DeclaringType);

    /// <summary>
    /// The setter only reassigns the field; the control already placed in gbPropertySelection stays
    /// there.
    /// </summary>
    public PropertiesSelector.LocalizedPropertyInfoSelectorCtrl PropertyInfoSelectorCtrlDrawingToModel
    {
        get => propertyInfoSelectorCtrlDrawingToModel;
        set => propertyInfoSelectorCtrlDrawingToModel = value;
    }

    public PropertiesSelector.LocalizedPropertyInfoSelectorCtrl PropertyInfoSelectorCtrlModelToDrawing
    {
        get => propertyInfoSelectorCtrlModelToDrawing;
        set => propertyInfoSelectorCtrlModelToDrawing = value;
    }

    public AutoPropertiesConfigCtrl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// InitializeComponent must run before values are pushed, because it creates the controls being
    /// filled.
    /// </summary>
    public AutoPropertiesConfigCtrl(AutoPropertiesConfig config) : base(config)
    {
        this.config = config;

        InitializeComponent();
        SetValuesFromConfigItemsToControls();
        SelectPropSyncDirection();
    }

    /// <summary>
    /// Load runs after construction; LocalizeControl clears and refills the combo, losing the
    /// earlier selection, so values and direction are set again afterwards.
    /// </summary>
    private void AutoPropertiesConfigCtrl_Load(object sender, EventArgs e)
    {
        Logger.Info("Start");
        LocalizeControl();
        SetValuesFromConfigItemsToControls();
        SelectPropSyncDirection();
        Logger.Info("Successful");
    }

    /// <summary>
    /// With the two combo items, LastOrDefault picks index 1, so the model-to-drawing selector and
    /// checkbox are shown and drawing-to-model is hidden. An empty list gives null, and any
    /// exception is swallowed.
    /// </summary>
    private void SelectPropSyncDirection()
    {
        try
        {
            cmbSyncDirection.SelectedItem = cmbSyncDirection.Items.OfType<object>().LastOrDefault();
        }
        catch
        {
        }
    }

    /// <summary>
    /// All four tab controls receive the very same config instance, not copies of it.
    /// </summary>
    public override void SetValuesFromConfigItemsToControls()
    {
        Logger.Info("Start");

        // A missing config throws here, unlike SetValuesFromControlsToConfigItems, which only logs
        // and returns.
        if (config == null)
        {
            throw new ArgumentNullException($"Missing configuration");
        }

        lastSavePropertiesConfigCtrl1.Config = config;
        physicalPropertiesConfigCtrl1.Config = config;
        drawingPropertiesConfigCtrl1.Config = config;
        sheetmetalPropertiesConfigCtrl1.Config = config;

        propertyInfoSelectorCtrlDrawingToModel.SetCheckedPropertyInfos(config.GetPropertySyncListDrawingToModel(true));
        cbSyncPropsDrawingToModel.Checked = config.SyncPropertiesDrawingToModel;

        propertyInfoSelectorCtrlModelToDrawing.SetCheckedPropertyInfos(config.GetPropertySyncListModelToDrawing(true));
        cbSyncPropsModelToDrawing.Checked = config.SyncPropertiesModelToDrawing;

        cbAlwaysCreateProperty.Checked = config.AlwaysCreateProperty;

        Logger.Info("Successful");
    }

    public override void SetValuesFromControlsToConfigItems()
    {
        Logger.Info("Start");

        if (config == null)
        {
            Logger.Warn("Config is null");
            return;
        }

        var lastSaveConfig = lastSavePropertiesConfigCtrl1.Config;
        var physicalConfig = physicalPropertiesConfigCtrl1.Config;
        var drawinConfig = drawingPropertiesConfigCtrl1.Config;
        var sheetmetalConfig = sheetmetalPropertiesConfigCtrl1.Config;

        // Both directions are written back, whichever one the combo currently shows.
        config.SetPropertySyncListDrawingToModel(propertyInfoSelectorCtrlDrawingToModel
            .GetCheckedPropertyInfos());
        config.SyncPropertiesDrawingToModel = cbSyncPropsDrawingToModel.Checked;

        config.SetPropertySyncListModelToDrawing(propertyInfoSelectorCtrlModelToDrawing.GetCheckedPropertyInfos());
        config.SyncPropertiesModelToDrawing = cbSyncPropsModelToDrawing.Checked;

        config.AlwaysCreateProperty = cbAlwaysCreateProperty.Checked;

        Logger.Info("Successful");
    }

    /// <summary>
    /// Designer texts are replaced with resource strings. Each sync checkbox reads as its direction
    /// label followed by its event name in parentheses.
    /// </summary>
    private void LocalizeControl()
    {
        tpLastSave.Text = Properties.Resources.ConfigCtrl_tpLastSave_Text;
        tpPhysical.Text = Properties.Resources.ConfigCtrl_tpPhysical_Text;
        tpDrawing.Text = Properties.Resources.ConfigCtrl_tpDrawing_Text;
        tpSheetmetal.Text = Properties.Resources.ConfigCtrl_tpSheetmetal_Text;
        tpPropertiesSync.Text = Properties.Resources.ConfigCtrl_tpSyncProps_Text;

        cbSyncPropsDrawingToModel.Text =
            $"{Properties.Resources.ConfigCtrl_cbSyncPropsDrawingToModel_Text} ({Properties.Resources.ConfigCtrl_cbSyncPropsDrawingToModel_EventName})";
        cbSyncPropsModelToDrawing.Text =
            $"{Properties.Resources.ConfigCtrl_cbSyncPropsModelToDrawing_Text} ({Properties.Resources.ConfigCtrl_cbSyncPropsModelToDrawing_EventName})";

        gbSyncProperties.Text = Properties.Resources.ConfigCtrl_gbSyncProperties_Text;

        gbSyncDirection.Text = Properties.Resources.ConfigCtrl_gbSyncDirection_Text;

        gbPropertySelection.Text = Properties.Resources.ConfigCtrl_gbPropertySelection_Text;

        propertyInfoSelectorCtrlDrawingToModel.SwitchFilterText =
            Properties.Resources.PropSyncCtrl_cbSwitchFilter_Text;
        propertyInfoSelectorCtrlDrawingToModel.NewUserPropertyText =
            Properties.Resources.PropSyncCtrl_lblNewUserProperty_Text;

        propertyInfoSelectorCtrlModelToDrawing.SwitchFilterText =
            Properties.Resources.PropSyncCtrl_cbSwitchFilter_Text;
        propertyInfoSelectorCtrlModelToDrawing.NewUserPropertyText =
            Properties.Resources.PropSyncCtrl_lblNewUserProperty_Text;

        // Clearing drops the current selection. The refill keeps drawing-to-model at index 0 and
        // model-to-drawing at index 1, the order the SelectedIndexChanged handler relies on.
        cmbSyncDirection.Items.Clear();
        cmbSyncDirection.Items.AddRange(new object[]
        {
            Properties.Resources.ConfigCtrl_cbSyncPropsDrawingToModel_Text,
            Properties.Resources.ConfigCtrl_cbSyncPropsModelToDrawing_Text
        });

        cbAlwaysCreateProperty.Text = Properties.Resources.ConfigCtrl_cbAlwaysCreateProperty;
    }

    /// <summary>
    /// Index 0 shows the drawing-to-model controls and index 1 the model-to-drawing ones; with no
    /// selection (-1) both pairs are hidden.
    /// </summary>
    private void cmbSyncDirection_SelectedIndexChanged(object sender, EventArgs e)
    {
        var showDrawing2Model = cmbSyncDirection.SelectedIndex == 0;
        propertyInfoSelectorCtrlDrawingToModel.Visible = showDrawing2Model;
        cbSyncPropsDrawingToModel.Visible = showDrawing2Model;

        var showModel2Drawing = cmbSyncDirection.SelectedIndex == 1;
        propertyInfoSelectorCtrlModelToDrawing.Visible = showModel2Drawing;
        cbSyncPropsModelToDrawing.Visible = showModel2Drawing;
    }
}
