/*
 * Dialog that gathers a QR code's source text, a version from 1 to 10, an encode mode and an error
 * correction level, with OK or cancel setting DialogResult. The public properties read and write
 * the controls directly, so a caller sets them before showing the dialog and reads them after OK.
 * On load, the captions are replaced by resource strings.
 */
namespace Valrizo.T4I.QRCodeTools.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Valrizo.EvneRa.MfgCommon.Forms;
    using Valrizo.T4I.QRCodeTools.Properties;
    using ThoughtWorks.QRCode.Codec;

    public partial class CreateQRSymbolDlg : Form
    {
        public CreateQRSymbolDlg() : this(1, QRCodeEncoder.ENCODE_MODE.BYTE, QRCodeEncoder.ERROR_CORRECTION.L)
        {
            
        }

        public CreateQRSymbolDlg(int level, QRCodeEncoder.ENCODE_MODE encodeMode, QRCodeEncoder.ERROR_CORRECTION errorCorrection)
        {
            InitializeComponent();
            // FillCombos must run before CodeLevel is set, because the setter selects an item by
            // matching the boxed int against the items already in the list.
            FillCombos();
            CodeLevel = level;
            EncodeMode = encodeMode;
            ErrorCorrection = errorCorrection;
        }

        public int CodeLevel 
        {
            // Unboxes the selected item, so this throws when nothing is selected.
            get { return (int) cmbSize.SelectedItem; }
            set { cmbSize.SelectedItem = value; }
        }

        public QRCodeEncoder.ENCODE_MODE EncodeMode
        {
            get { return cmbEncoding.SelectedEnumValue; }
            set { cmbEncoding.SelectedEnumValue = value; }
        }

        public QRCodeEncoder.ERROR_CORRECTION ErrorCorrection
        {
            get { return cmbErrorCorrection.SelectedEnumValue; }
            set { cmbErrorCorrection.SelectedEnumValue = value; }
        }

        public string SourceText
        {
            get { return tbContent.Text; }
            set { tbContent.Text = value; }
        }

        private int QRCodeLevel { get; set; }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Closing with DialogResult OK tells the caller to read the properties, which reflect the
        /// current combo selections.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            EncodeMode = cmbEncoding.SelectedEnumValue;
            ErrorCorrection = cmbErrorCorrection.SelectedEnumValue;
            CodeLevel = (int) cmbSize.SelectedItem;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void FillCombos()
        {
            cmbSize.Items.Clear();
            cmbSize.Items.AddRange(new object[] { 1,2,3,4,5,6,7,8,9,10});
        }

        private void LocalizeControl()
        {
            Icon = Resources.QRCode;
            Text = Resources.CreateQRSymbolDlg_Text;
            lblSize.Text = Resources.CreateQRSymbolDlg_lblSize_Text;
            lblEncoding.Text = Resources.CreateQRSymbolDlg_lblEncoding_Text;
            lblErrCorrecion.Text = Resources.CreateQRSymbolDlg_lblErrCorrecion_Text;
            btnOK.Text = Resources.OK;
            btnCancel.Text = Resources.Cancel;
        }

        /// <summary>
        /// Marks the link as visited and opens the version page through the shell.
        /// </summary>
        private void lnkQRCodeCom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lnkQRCodeCom.LinkVisited = true;
            Valrizo.T4I.Types.Impl.ShellTools.ShellStart(new System.Diagnostics.ProcessStartInfo("http://www.qrcode.com/en/about/version.html"));
        }

        private void CreateQRSymbolDlg_Load(object sender, EventArgs e)
        {
            // Runs on Load, so the resource texts replace the captions set in InitializeComponent.
            LocalizeControl();
        }
    }

    /// <summary>
    /// Gives the generic EnumComboBox a non-generic type for each enum, which the designer file
    /// instantiates.
    /// </summary>
    class EncodeModeEnumComboBox : EnumComboBox<QRCodeEncoder.ENCODE_MODE>
    {
    }

    class ErrCorrectionComboBox : EnumComboBox<QRCodeEncoder.ERROR_CORRECTION>
    {
    }
}
