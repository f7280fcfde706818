/*
 * Shows the paper formats as an editable three-column grid (name, width, height) inside a
 * property-grid drop-down. The constructor turns the stored string into rows through
 * SheetSizeValueFormatter, and the user edits them. OK closes the drop-down through the editor
 * service, and the Value getter then reads the grid back into the same pipe- and
 * semicolon-separated string. On Load, resource texts replace the designer's column headers, and
 * deleting a row needs the user's confirmation.
 */
using Valrizo.T4I.AutoProperties.Properties;
using System;
using System.Windows.Forms;

namespace Valrizo.T4I.AutoProperties.PaperSize
{
    public partial class DrawingFormatsDlg : UserControl
    {
        #region Construction

        public DrawingFormatsDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each pipe-separated line becomes one row built from its first three semicolon-separated
        /// fields; any extra fields are ignored.
        /// </summary>
        public DrawingFormatsDlg(string value, System.Windows.Forms.Design.IWindowsFormsEditorService edSvc) : this()
        {
            this.edSvc = edSvc;
            var formatTable = value;
            var itemArray = this.sheetSizeValueFormatter.ToLines( formatTable);

            if (itemArray.Length >= 0)
            {
                try
                {
                    for (var i = 0; i <= itemArray.GetUpperBound(0); i++)
                    {
                        this.dataGridView1.Rows.Add(itemArray[i][0], itemArray[i][1], itemArray[i][2]);
                    }
                }
                catch
                {
                    // A line with fewer than three fields throws when indexed, so the rows added
                    // before it stay, one blank row is appended and later lines are dropped; for
                    // example "A4;210;297|A5" gives an A4 row followed by an empty row.
                    this.dataGridView1.Rows.Add("", "", "");
                }
            }
            else
            {
                this.dataGridView1.Rows.Add("", "", "");
            }
        }

        #endregion

        /// <summary>
        /// Rebuilt on every read, so it reflects the grid as it stands when the drop-down closes.
        /// </summary>
        public string Value
        {
            get
            {
                string formatArr = null;
                // Count minus one leaves out the trailing new-row placeholder that the grid shows
                // for adding rows.
                var rows = this.dataGridView1.Rows.Count - 1;
                var cols = this.dataGridView1.ColumnCount;
                var tableArray = new string[rows][];
                return TableValidate(ref formatArr, rows, tableArray);
            }
        }

        #region Event handling

        private void btnOK_Click(object sender, EventArgs e)
        {
            edSvc.CloseDropDown();
        }

        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // The deletion goes ahead only when the user answers Yes; any other answer cancels it.
            e.Cancel = !(MessageBox.Show(
                            Resources.DrawingFormatsDlg_dataGridView1_UserDeletingRow_Delete_row,
                            Resources.DrawingFormatsDlg_dataGridView1_UserDeletingRow_Delete,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
        }

        private void DrawingFormatsDlg_Load(object sender, EventArgs e)
        {
            LocalizeControl();
        }

        /// <summary>
        /// Runs on Load, after InitializeComponent, so these resource texts replace the designer's
        /// headers; columns are addressed by position 0 to 2, matching the order in which the
        /// designer adds them.
        /// </summary>
        private void LocalizeControl()
        {
            this.dataGridView1.Columns[0].HeaderText = Resources.DrawingFormatsDlg_LocalizeControl_Format;
            this.dataGridView1.Columns[0].ToolTipText = Resources.DrawingFormatsDlg_LocalizeControl_PaperSizeDisplayName;
            this.dataGridView1.Columns[1].HeaderText = Resources.DrawingFormatsDlg_LocalizeControl_Width;
            this.dataGridView1.Columns[1].ToolTipText = Resources.DrawingFormatsDlg_LocalizeControl_WidthToolTip;
            this.dataGridView1.Columns[2].HeaderText = Resources.DrawingFormatsDlg_LocalizeControl_Height;
            this.dataGridView1.Columns[2].ToolTipText = Resources.DrawingFormatsDlg_LocalizeControl_HeightToolTip;
        }
        #endregion

        #region Data manipulation
        /// <summary>
        /// Fills tableArray row by row and returns its serialized form, which is also stored in
        /// formatArr. A null name becomes "-". Widths and heights that are null (ToString throws
        /// and is caught) or that don't parse as a double also become "-". Example: a row Letter,
        /// 8.5, abc gives "Letter;8.5;-", and rows are joined with "|".
        /// </summary>
        private string TableValidate(ref string formatArr, int rows, string[][] tableArray)
        {
            for (var i = 0; i < rows; i++)
            {
                string sformat;
                string swidth;
                string sheight;
                sformat = this.dataGridView1.Rows[i].Cells[0].Value != null ? this.dataGridView1.Rows[i].Cells[0].Value.ToString() : "-";
                try
                {
                    swidth = this.dataGridView1.Rows[i].Cells[1].Value.ToString().IsNumeric() ? this.dataGridView1.Rows[i].Cells[1].Value.ToString() : "-";
                }
                catch
                {
                    swidth = "-";
                }
                try
                {
                    sheight = this.dataGridView1.Rows[i].Cells[2].Value.ToString().IsNumeric() ? this.dataGridView1.Rows[i].Cells[2].Value.ToString() : "-";
                }
                catch
                {
                    sheight = "-";
                }
                tableArray[i] = new[] { sformat, swidth, sheight };
            }
            if (tableArray.Length >= 0)
            {
                formatArr = this.sheetSizeValueFormatter.ToString(tableArray);
            }
            return formatArr;
        }
        #endregion
    }
}
