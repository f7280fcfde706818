/*
 * Mirrors an IDrawingPropertiesConfig object in WinForms controls, in both directions. Setting
 * Config pushes its values into the text boxes and check boxes, and reading Config copies the
 * controls back into that same object before returning it. The Load handler localizes the captions
 * and then pushes the values again. Check-box events enable or disable the dependent inputs. Text
 * and check-box events rebuild a sample string that shows how the other view scales will be
 * formatted.
 */
using Valrizo.T4I.AutoProperties.Tools;
using System;
using System.Windows.Forms;

namespace Valrizo.T4I.AutoProperties.Configuration
{
    public partial class DrawingPropertiesConfigCtrl : UserControl
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// The single config instance that both directions work on. The getter writes into this
        /// object, so a caller that keeps the object it assigned sees the edits too. It stays null
        /// until Config is assigned.
        /// </summary>
        private IDrawingPropertiesConfig c;

        public DrawingPropertiesConfigCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The getter copies the controls into the config first, so it returns the current screen
        /// state and not the values as they were when assigned. If no config was ever assigned, it
        /// logs a warning and returns null.
        /// </summary>
        public IDrawingPropertiesConfig Config
        {
            get
            {
                ControlsToConfig();
                return c;
            }
            set
            {
                c = value;
                ConfigToControls();
            }
        }

        /// <summary>
        /// Writes every text box's Text and every check box's Checked into the matching config
        /// member, with no validation or trimming, so empty text is stored as an empty string.
        /// </summary>
        private void ControlsToConfig()
        {
            Logger.Info("Start");

            // With no config there is nothing to write into. It logs and returns, and the controls
            // keep their values.
            if (c == null)
            {
                Logger.Warn("Config is null");
                return;
            }

            c.FormatTextboxPrompt = tbFormatTextboxPrompt.Text;
            c.FormatPropName = tbFormatPropertyName.Text;
            c.UseFormatOnSheet = cbUseFormatOnSheet.Checked;
            c.UseFormatInProp = cbUseFormatInProp.Checked;

            c.ScaleSepparator = tbFirstViewScaleSepparator.Text;
            c.FirstViewScaleTextboxPrompt = tbFirstViewScaleTextboxPrompt.Text;
            c.FirstViewScalePropName = tbFirstViewScalePropName.Text;
            c.UseFirstViewScaleOnSheet = cbUseFirstViewScaleOnSheet.Checked;
            c.UseFirstViewScaleInProp = cbUseFirstViewScaleInProp.Checked;

            c.OtherViewScalesTextboxPrompt = tbOtherScalesTextboxPrompt.Text;
            c.OtherViewScalesPropName = tbOtherScalesPropName.Text;
            c.UseOtherViewScalesOnSheet = cbUseOtherScalesOnSheet.Checked;
            c.UseOtherViewScalesInProp = cbUseOtherScalesInProp.Checked;
            c.OtherScalesPrefix = tbOtherScalesPrefix.Text;
            c.OtherScalesSepparator = tbOtherScalesSeparator.Text;
            c.OtherScalesSuffix = tbOtherScalesSuffix.Text;
            c.IncludeFirstViewScale = cbIncludeFirstViewScale.Checked;

            Logger.Info("Successful");
        }



        /// <summary>
        /// Loads the config into the controls. The enable-state methods are then called directly,
        /// because assigning Checked a value it already has raises no CheckedChanged event, and the
        /// enabled state would otherwise stay stale.
        /// </summary>
        private void ConfigToControls()
        {
            Logger.Info("Start");

            if (c == null)
            {
                Logger.Warn("Config is null");
                return;
            }

            tbFormatTextboxPrompt.Text = c.FormatTextboxPrompt;
            tbFormatPropertyName.Text = c.FormatPropName;
            cbUseFormatOnSheet.Checked = c.UseFormatOnSheet;
            cbUseFormatInProp.Checked = c.UseFormatInProp;

            tbFirstViewScaleSepparator.Text = c.ScaleSepparator;
            tbFirstViewScaleTextboxPrompt.Text = c.FirstViewScaleTextboxPrompt;
            tbFirstViewScalePropName.Text = c.FirstViewScalePropName;
            cbUseFirstViewScaleOnSheet.Checked = c.UseFirstViewScaleOnSheet;
            cbUseFirstViewScaleInProp.Checked = c.UseFirstViewScaleInProp;

            tbOtherScalesTextboxPrompt.Text = c.OtherViewScalesTextboxPrompt;
            tbOtherScalesPropName.Text = c.OtherViewScalesPropName;
            cbUseOtherScalesOnSheet.Checked = c.UseOtherViewScalesOnSheet;
            cbUseOtherScalesInProp.Checked = c.UseOtherViewScalesInProp;
            tbOtherScalesPrefix.Text = c.OtherScalesPrefix;
            tbOtherScalesSeparator.Text = c.OtherScalesSepparator;
            tbOtherScalesSuffix.Text = c.OtherScalesSuffix;
            cbIncludeFirstViewScale.Checked = c.IncludeFirstViewScale;

            // These run after every Checked value is set, so each one reads the final combination
            // of its two check boxes.
            FormatEnabled();
            FirstViewScaleEnabled();
            OtherScalesEnabled();

            Logger.Info("Successful");
        }

        /// <summary>
        /// Runs the transfer again after localizing, so a config assigned before the control was
        /// loaded is shown on screen. If none was assigned, the designer defaults remain.
        /// </summary>
        private void DrawingPropertiesConfigCtrl_Load(object sender, EventArgs e)
        {
            Logger.Info("Start");
            LocalizeControl();

            ConfigToControls();
            Logger.Info("Successful");
        }

        /// <summary>
        /// Replaces the designer captions with resource strings. The shared resources
        /// TextboxPrompt, Property and Use are reused across all three group boxes.
        /// </summary>
        private void LocalizeControl()
        {
            gbFormat.Text = Properties.Resources.ConfigCtrl_gbFormat;
            lblFormatTextboxPrompt.Text = Properties.Resources.TextboxPrompt;
            lblFormatPropertyName.Text = Properties.Resources.Property;
            cbUseFormatOnSheet.Text = Properties.Resources.Use;
            cbUseFormatInProp.Text = Properties.Resources.Use;

            gbFirstViewScale.Text = Properties.Resources.ConfigCtrl_gbFirstViewScale;
            lblFirstViewScaleSepparator.Text = Properties.Resources.ConfigCtrl_lblFirstViewScaleSepparator;
            lblFirstViewScaleTextboxPrompt.Text = Properties.Resources.TextboxPrompt;
            lblFirstViewScalePropName.Text = Properties.Resources.Property;
            cbUseFirstViewScaleOnSheet.Text = Properties.Resources.Use;
            cbUseFirstViewScaleInProp.Text = Properties.Resources.Use;

            gbOtherScales.Text = Properties.Resources.ConfigCtrl_gbOtherScales;
            lblOtherScalesTextboxPrompt.Text = Properties.Resources.TextboxPrompt;
            lblOtherScalesPropName.Text = Properties.Resources.Property;
            cbUseOtherScalesOnSheet.Text = Properties.Resources.Use;
            cbUseOtherScalesInProp.Text = Properties.Resources.Use;
            lblOtherViewScalesFormat.Text = Properties.Resources.Format;
            cbIncludeFirstViewScale.Text = Properties.Resources.ConfigCtrl_cbIncludeFirstViewScale;
            lblPreview.Text = Properties.Resources.Preview;
        }

        /// <summary>
        /// Each name or prompt box is tied to its own check box. The formatting inputs are shared
        /// by both uses, so they stay enabled while either check box is ticked.
        /// </summary>
        private void OtherScalesEnabled()
        {
            tbOtherScalesPropName.Enabled = cbUseOtherScalesInProp.Checked;
            tbOtherScalesTextboxPrompt.Enabled = cbUseOtherScalesOnSheet.Checked;
            var enabled = cbUseOtherScalesInProp.Checked || cbUseOtherScalesOnSheet.Checked;
            tbOtherScalesPrefix.Enabled = enabled;
            tbOtherScalesSeparator.Enabled = enabled;
            tbOtherScalesSuffix.Enabled = enabled;
            cbIncludeFirstViewScale.Enabled = enabled;
        }

        /// <summary>
        /// Same pattern as OtherScalesEnabled. The separator is needed by both uses, so it follows
        /// the OR of the two check boxes.
        /// </summary>
        private void FirstViewScaleEnabled()
        {
            tbFirstViewScalePropName.Enabled = cbUseFirstViewScaleInProp.Checked;
            tbFirstViewScaleTextboxPrompt.Enabled = cbUseFirstViewScaleOnSheet.Checked;
            var enabled = cbUseFirstViewScaleInProp.Checked || cbUseFirstViewScaleOnSheet.Checked;
            tbFirstViewScaleSepparator.Enabled = enabled;
        }

        /// <summary>
        /// Format has no shared inputs, so each text box simply follows its own check box.
        /// </summary>
        private void FormatEnabled()
        {
            tbFormatPropertyName.Enabled = cbUseFormatInProp.Checked;
            tbFormatTextboxPrompt.Enabled = cbUseFormatOnSheet.Checked;
        }

        /// <summary>
        /// The three CheckedChanged handlers only refresh enable states. They change no config
        /// values until Config is read.
        /// </summary>
        private void cbUseFormat_CheckedChanged(object sender, EventArgs e)
        {
            FormatEnabled();
        }

        private void cbUseFirstViewScale_CheckedChanged(object sender, EventArgs e)
        {
            FirstViewScaleEnabled();
        }

        private void cbUseOtherScales_CheckedChanged(object sender, EventArgs e)
        {
            OtherScalesEnabled();
        }

        /// <summary>
        /// Builds a preview from fixed sample scales 1?2 and 1?5, where ? is the first-view
        /// separator. For example, with separator ":", prefix "(", list separator ", ", suffix ")"
        /// and include checked, the result is "1:1(1:2, 1:5)". Unchecked, it is "(1:2, 1:5)".
        /// </summary>
        private void ScaleResultPreview()
        {
            // Slots are 0 first-view scale, 1 prefix, 2 scale separator (used twice), 3 list
            // separator and 4 suffix. The literal digits 1, 2, 1 and 5 are the sample scale
            // numbers.
            string effect = "{0}{1}1{2}2{3}1{2}5{4}";
            var firstViewScale = "";
            // The first-view part is a sample 1?1 placed before the prefix. It stays empty when
            // the box is unchecked.
            if (cbIncludeFirstViewScale.Checked)
            {
                firstViewScale = $"1{tbFirstViewScaleSepparator.Text}1";
            }

            lbScaleResult.Text = string.Format(effect, firstViewScale, tbOtherScalesPrefix.Text, tbFirstViewScaleSepparator.Text, tbOtherScalesSeparator.Text, tbOtherScalesSuffix.Text);
        }

        /// <summary>
        /// Any edit to a bound text box rebuilds the preview from the current control values.
        /// Nothing is written into the config here.
        /// </summary>
        private void tbOtherScales_TextChanged(object sender, EventArgs e)
        {
            ScaleResultPreview();
        }

        private void cbIncludeFirstViewScale_CheckedChanged(object sender, EventArgs e)
        {
            ScaleResultPreview();
        }
    }
}
