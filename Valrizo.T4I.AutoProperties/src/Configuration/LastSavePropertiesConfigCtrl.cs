/*
 * A user control that edits an ILastSavePropertiesConfig object in place. Setting Config stores
 * the object and copies its values into the checkboxes and text boxes. Reading Config copies the
 * controls back into that same object before returning it. At Load, texts are localized from
 * resources and the controls are refilled from the stored config. Each of the three groups enables
 * its detail inputs only while its checkboxes allow it, recomputed on every CheckedChanged, and
 * typing a date format refreshes a preview built from the current time.
 */
namespace Valrizo.T4I.AutoProperties.Configuration
{
    using System;
    using System.Windows.Forms;
    using log4net;
    using System.Reflection;
    using Properties;

    /// <summary>
    /// Konfigurační formulář.
    /// </summary>
    public partial class LastSavePropertiesConfigCtrl : UserControl
    {
        /// <summary>
        /// Loger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);
        /// <summary>
        /// The edited config. It stays null until the Config setter runs; while it is null, both
        /// sync methods only log a warning and leave controls and config untouched.
        /// </summary>
        private Tools.ILastSavePropertiesConfig c;

        /// <inheritdoc />
        public LastSavePropertiesConfigCtrl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Konfigurace
        /// </summary>
        public Tools.ILastSavePropertiesConfig Config
        {
            // Every read overwrites the config's fields with the current control values and hands
            // back the same reference, so any holder of that object sees the edits too.
            get
            {
                this.ControlsToConfig();
                return this.c;
            }

            // Setting before Load fills the controls now, and Load fills them again after
            // localization. Setting after Load refreshes the visible controls at once.
            set
            {
                this.c = value;
                this.ConfigToControls();
            }
        }

        /// <summary>
        /// Konfigurace -> Controlly
        /// </summary>
        private void ConfigToControls()
        {
            Logger.Info("Start");

            if (this.c == null)
            {
                Logger.Warn("Config is null");
                return;
            }

            // Changing Checked raises CheckedChanged, which already recomputes enabling. The
            // explicit calls at the end still matter, because no event fires when a value is
            // unchanged, for example a false flag on an unchecked box.
            this.cbFileNameAssembly.Checked = this.c.UseFileNameAssembly;
            this.cbFileNamePart.Checked = this.c.UseFileNamePart;
            this.cbFileNameDrawing.Checked = this.c.UseFileNameDrawing;
            this.cbFileNamePresentation.Checked = this.c.UseFileNamePresentation;
            this.tbFileNamePropName.Text = this.c.FileNamePropName;
            this.cbFileNameIncludeExtension.Checked = this.c.FileNameIncludeExtension;

            this.cbLastSaveDateAssembly.Checked = this.c.UseLastSaveDateAssembly;
            this.cbLastSaveDatePart.Checked = this.c.UseLastSaveDatePart;
            this.cbLastSaveDateDrawing.Checked = this.c.UseLastSaveDateDrawing;
            this.cbLastSaveDatePresentation.Checked = this.c.UseLastSaveDatePresentation;
            // A changed Text raises TextChanged, which refreshes the preview; an unchanged text
            // does not, which is why the preview is updated explicitly below.
            this.tbLastSaveDateFormat.Text = this.c.LastSaveDatePropFormat;
            this.tbLastSaveDatePropertyName.Text = this.c.LastSaveDatePropName;
            this.cbLastSaveDateAsDateTime.Checked = this.c.LastSaveDateAsDateTime;

            this.cbUpdateLastSavedBy.Checked = this.c.UpdateLastSavedBy;
            this.tbLastSavedByPropName.Text = this.c.LastSavedByPropName;

            // The enable checks read the Checked states assigned above, so they must run after
            // those assignments.
            this.UpdateLastSaveDatePreview();
            this.LastSaveDateEnabled();
            this.FileNameEnabled();
            this.LastSaveByEnabled();
            Logger.Info("Successful");
        }

        /// <summary>
        /// Controlly -> Konfigurace
        /// </summary>
        private void ControlsToConfig()
        {
            Logger.Info("Start");

            if (this.c == null)
            {
                Logger.Warn("Config is null");
                return;
            }

            // All fields are copied, including those whose inputs are disabled, so a disabled
            // property name keeps its value in the config.
            this.c.UseFileNameAssembly = this.cbFileNameAssembly.Checked;
            this.c.UseFileNamePart = this.cbFileNamePart.Checked;
            this.c.UseFileNameDrawing = this.cbFileNameDrawing.Checked;
            this.c.UseFileNamePresentation = this.cbFileNamePresentation.Checked;
            this.c.FileNamePropName = this.tbFileNamePropName.Text;
            this.c.FileNameIncludeExtension = this.cbFileNameIncludeExtension.Checked;

            this.c.UseLastSaveDateAssembly = this.cbLastSaveDateAssembly.Checked;
            this.c.UseLastSaveDatePart = this.cbLastSaveDatePart.Checked;
            this.c.UseLastSaveDateDrawing = this.cbLastSaveDateDrawing.Checked;
            this.c.UseLastSaveDatePresentation = this.cbLastSaveDatePresentation.Checked;
            this.c.LastSaveDatePropFormat = this.tbLastSaveDateFormat.Text;
            this.c.LastSaveDatePropName = this.tbLastSaveDatePropertyName.Text;
            this.c.LastSaveDateAsDateTime = this.cbLastSaveDateAsDateTime.Checked;

            this.c.UpdateLastSavedBy = this.cbUpdateLastSavedBy.Checked;
            this.c.LastSavedByPropName = this.tbLastSavedByPropName.Text;
            Logger.Info("Successful");
        }

        private void tbLastSaveDateFormat_TextChanged(object sender, EventArgs e)
        {
            this.UpdateLastSaveDatePreview();
        }

        /// <summary>
        /// Aktualizace ukázky formátu datumu/času
        /// </summary>
        private void UpdateLastSaveDatePreview()
        {
            try
            {
                // The text box content is used as a DateTime format string: "yyyy-MM-dd" gives the
                // date alone, and an empty text falls back to the general "G" pattern of the
                // current culture. An invalid pattern throws a FormatException, which is swallowed
                // here, so the label keeps its last successful preview.
                this.lblLastSaveDateResult.Text = DateTime.Now.ToString(this.tbLastSaveDateFormat.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Povolení ovládacích prvků posledního uložení.
        /// </summary>
        private void LastSaveDateEnabled()
        {
            // If any one of the four document types is checked, for example Drawing alone, the
            // format, property name and date-type inputs are enabled. With all four unchecked,
            // those three inputs are disabled.
            bool enable =
                this.cbLastSaveDateAssembly.Checked ||
                this.cbLastSaveDatePart.Checked ||
                this.cbLastSaveDateDrawing.Checked ||
                this.cbLastSaveDatePresentation.Checked;
            this.tbLastSaveDateFormat.Enabled = enable;
            this.tbLastSaveDatePropertyName.Enabled = enable;
            this.cbLastSaveDateAsDateTime.Enabled = enable;
        }

        /// <summary>
        /// Povolení ovládacích prvků názvu souboru.
        /// </summary>
        private void FileNameEnabled()
        {
            // Same rule as the last save date group: the property name and extension option are
            // editable only while at least one document type is checked.
            bool enable =
                this.cbFileNameAssembly.Checked ||
                this.cbFileNamePart.Checked ||
                this.cbFileNameDrawing.Checked ||
                this.cbFileNamePresentation.Checked;

            this.tbFileNamePropName.Enabled = enable;
            this.cbFileNameIncludeExtension.Enabled = enable;
        }

        /// <summary>
        /// Localization runs first so that ConfigToControls works on the final texts. If no config
        /// has been set yet, the controls keep their designer defaults.
        /// </summary>
        private void LastSavePropertiesConfigCtrl_Load(object sender, EventArgs e)
        {
            Logger.Info("Start");
            this.LocalizeControl();
            this.ConfigToControls();
            Logger.Info("Successful");
        }

        /// <summary>
        /// Povolení ovládacích prvků pole Last Saved By
        /// </summary>
        private void LastSaveByEnabled()
        {
            // Here a single checkbox governs the group, unlike the four-way checks of the other
            // two groups.
            bool enable = this.cbUpdateLastSavedBy.Checked;
            this.tbLastSavedByPropName.Enabled = enable;
        }

        /// <summary>
        /// Lokalizace textů formuláře a jeho ovládacích prvků
        /// </summary>
        private void LocalizeControl()
        {
            this.gbFileName.Text = Resources.ConfigCtrl_tpFileName;
            this.lblFileNameUseFor.Text = Resources.UseFor;
            this.cbFileNameAssembly.Text = Resources.Assembly;
            this.cbFileNamePart.Text = Resources.Part;
            this.cbFileNameDrawing.Text = Resources.Drawing;
            this.cbFileNamePresentation.Text = Resources.Presentation;
            this.lblFileNamePropertyName.Text = Resources.Property;
            this.cbFileNameIncludeExtension.Text = Resources.ConfigCtrl_cbFileNameIncludeExtension;

            this.gbLastSaveDate.Text = Resources.ConfigCtrl_gbLastSaveDate;
            this.lblLastSaveDateUseFor.Text = Resources.UseFor;
            this.lblLastSaveDateFormat.Text = Resources.Format;
            this.lblLastSaveDatePreview.Text = Resources.Preview;
            this.cbLastSaveDateAssembly.Text = Resources.Assembly;
            this.cbLastSaveDatePart.Text = Resources.Part;
            this.cbLastSaveDateDrawing.Text = Resources.Drawing;
            this.cbLastSaveDatePresentation.Text = Resources.Presentation;
            // This assignment comes after the Format one above, so the format label shows this
            // resource text.
            this.lblLastSaveDateFormat.Text = Resources.ConfigCtrl_lblLastSaveDateFormat;
            this.lblLastSaveDateSample.Text = Resources.ConfigCtrl_lblLastSaveDateSample;
            this.lblLastSaveDatePropertyName.Text = Resources.Property;
            this.cbLastSaveDateAsDateTime.Text = Resources.ConfigCtrl_cbLastSaveDateAsDateTime;

            //LastSavedBy
            this.gbLastSavedBy.Text = Resources.ConfigCtrl_gbLastSavedBy_Text;
            this.cbUpdateLastSavedBy.Text = Resources.ConfigCtrl_cbUpdateLastSavedBy_Text;
            this.lblLastSavedByPropName.Text = Resources.Property;
        }

        /// <summary>
        /// Shared by all four last save date checkboxes, so toggling any of them re-evaluates the
        /// whole group.
        /// </summary>
        private void cbLastSaveDate_CheckedChanged(object sender, EventArgs e)
        {
            this.LastSaveDateEnabled();
        }

        /// <summary>
        /// Shared by all four file name checkboxes.
        /// </summary>
        private void cbFileName_CheckedChanged(object sender, EventArgs e)
        {
            this.FileNameEnabled();
        }

        /// <summary>
        /// Keeps the property name box editable only while updating is switched on.
        /// </summary>
        private void cbUpdateLastSavedBy_CheckedChanged(object sender, EventArgs e)
        {
            this.LastSaveByEnabled();
        }
    }
}
