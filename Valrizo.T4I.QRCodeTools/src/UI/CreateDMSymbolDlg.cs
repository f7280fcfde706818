/*
 * A modal form that asks for a DataMatrix symbol's content and encoding scheme. A caller can
 * preset DmtxScheme before showing it and, after OK, read ContentText and DmtxScheme back; the
 * result is set by the two buttons.
 */
namespace Valrizo.T4I.QRCodeTools.UI
{
    using System;
    using System.Windows.Forms;
    using DataMatrix.net;
    using Valrizo.T4I.QRCodeTools.Configuration;
    using Valrizo.T4I.QRCodeTools.Properties;

    /// <summary>
    /// Asks for the content and the encoding scheme of a DataMatrix symbol, as CreateQRSymbolDlg
    /// does for a QR code.
    /// </summary>
    public class CreateDMSymbolDlg : Form
    {
        public CreateDMSymbolDlg()
        {
            InitializeComponent();
            // Only the fixed schemes are offered; an automatic one set below selects nothing, and
            // the combo then reads as its first scheme.
            cmbScheme.RemoveUnsupportedSchemes();
        }

        /// <summary>
        /// Reads and writes the combo's selection directly, so a preset value shows when the dialog
        /// opens.
        /// </summary>
        public DmtxScheme DmtxScheme
        {
            get { return cmbScheme.SelectedEnumValue; }
            set { cmbScheme.SelectedEnumValue = value; }
        }

        public string ContentText
        {
            // The raw multiline text, untrimmed.
            get { return tbContent.Text; }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Resource texts are applied on load, as in CreateQRSymbolDlg.
        /// </summary>
        private void CreateDMSymbolDlg_Load(object sender, EventArgs e)
        {
            Icon = Resources.DataMatrix_light;
            Text = Resources.CreateDMSymbolDlg_Text;
            lblScheme.Text = Resources.QRCodeToolsConfigCtrl_lblDataMatrixScheme_Text;
            btnOK.Text = Resources.OK;
            btnCancel.Text = Resources.Cancel;
        }

        /// <summary>
        /// The layout has three rows: the content box spanning both columns, the scheme label, then
        /// the combo beside the buttons. Buttons flow right to left, so Cancel sits at the right
        /// edge with OK to its left.
        /// </summary>
        private void InitializeComponent()
        {
            tbContent = new TextBox { Name = "tbContent", Multiline = true, Dock = DockStyle.Fill, TabIndex = 0 };
            lblScheme = new Label { Name = "lblScheme", AutoSize = true, Margin = new Padding(3), Text = "Scheme:" };
            cmbScheme = new DataMatrixSchemeEnumComboBox { Name = "cmbScheme", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, TabIndex = 1 };
            btnOK = new Button { Name = "btnOK", Text = "OK", Size = new System.Drawing.Size(69, 23), TabIndex = 2, UseVisualStyleBackColor = true };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Size = new System.Drawing.Size(69, 23), TabIndex = 3, UseVisualStyleBackColor = true };
            btnOK.Click += btnOK_Click;
            btnCancel.Click += btnCancel_Click;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, Margin = new Padding(0) };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            table.Controls.Add(tbContent, 0, 0);
            table.SetColumnSpan(tbContent, 2);
            table.Controls.Add(lblScheme, 0, 1);
            table.Controls.Add(cmbScheme, 0, 2);
            table.Controls.Add(buttons, 1, 2);

            ClientSize = new System.Drawing.Size(300, 185);
            Controls.Add(table);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "CreateDMSymbolDlg";
            Load += CreateDMSymbolDlg_Load;
        }

        private TextBox tbContent;
        private Label lblScheme;
        private DataMatrixSchemeEnumComboBox cmbScheme;
        private Button btnOK;
        private Button btnCancel;
    }
}
