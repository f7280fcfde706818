/*
 * Extends the WinForms grid with per-column filters opened by right-clicking a header, plus
 * helpers to load rows and read them back. A right-click picks a filter dialog by the column's
 * value type. On OK the chosen value is stored three ways: as text in the column's Tag, as an
 * entry in the DataFilter, and in the header as "Name [filter]". ApplyFilter then either sets the
 * RowFilter of the bound DataTable's DefaultView or, in adapter mode, replaces DataSource with a
 * table returned by OnPleaseNewDataTable. Assigning DataFilter replays its stored entries onto the
 * matching columns in the same way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace Valrizo.EvneRa.MfgCommon.Forms.ExtendedDataGridView
{
    public class ExtendedDataGridView : DataGridView
    {
        public ExtendedDataGridView()
        {
            // Read-only, whole-row browsing defaults; the header click handler is what opens the
            // filter dialogs.
            RowHeadersVisible = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(ExtendedDataGridView_ColumnHeaderMouseClick);
        }

        #region public properties
        /// <summary>
        /// Sentinels meaning "no bound": a date range equal to both is stored as an empty filter,
        /// and either end equal to its sentinel is written as a single space in the Tag.
        /// </summary>
        public static readonly DateTime MaxDate = new DateTime(2099, 12, 31);
        public static readonly DateTime MinDate = new DateTime(1900, 1, 1);
        private bool _useOnlyDataAdapter = false;
        /// <summary>
        /// A handler returns the table that becomes the new DataSource when adapter mode re-queries
        /// instead of filtering in memory.
        /// </summary>
        public delegate DataTable PleaseNewDataTable();

        public DataFilter DataFilter
        {
            get { return _dataFilter; }
            // Entries are copied onto the columns first so that the Tags and headers match before
            // the filter is applied.
            set
            {
                _dataFilter = value;
                AddFiltersToColumns();
                ApplyFilter();
            }
        }
        public Dictionary<string, string> DisplayNames
        {
            get { return displayNames; }
            set
            {
                displayNames = value;
                SetHeaderText();
            }
        }
        public event PleaseNewDataTable OnPleaseNewDataTable;

        /// <summary> This selected when data update by using Data Adapter. Not using a RowFilter </summary>
        public bool UseOnlyDataAdapter
        {
            get { return _useOnlyDataAdapter; }
            set { _useOnlyDataAdapter = value; }
        }

        /// <summary> This is used as a sql rowfilter </summary>
        public bool UseStringFilterAsLike
        {
            get
            {
                return DataFilter.UseStringFilterAsLike;
            }

            set
            {
                DataFilter.UseStringFilterAsLike = value;
            }
        }
        #endregion

        #region private methods
        private void AddFiltersToColumns()
        {
            // The string indexer on Columns returns null for an unknown name, so entries for
            // absent columns are skipped. Number and Date entries are expected to hold two-element
            // arrays ordered min, max.
            foreach (var data in DataFilter.filterData)
            {
                var col = Columns[data.ColumnName];
                if (col != null)
                    switch (data.FilterType)
                    {
                        case DataFilter.FilterData.FilterTypeEnum.String:
                            SetTextFilter(col, data.Data.ToString());
                            break;
                        case DataFilter.FilterData.FilterTypeEnum.Boolean:
                            SetBoolFilter(col, (bool)data.Data);
                            break;
                        case DataFilter.FilterData.FilterTypeEnum.Number:
                            double[] nd = (double[])data.Data;
                            SetNumericFilter(col, nd[0], nd[1]);
                            break;
                        case DataFilter.FilterData.FilterTypeEnum.Date:
                            DateTime[] d = (DateTime[])data.Data;
                            SetDateFilter(col, d[0], d[1], " ");
                            break;
                    }
            }
        }

        private void ApplyFilter()
        {
            // Adapter mode with no subscriber leaves the grid unchanged.
            if (UseOnlyDataAdapter)
            {
                if (OnPleaseNewDataTable != null)
                    DataSource = OnPleaseNewDataTable();
            }
            else
            {
                // Only a bound DataTable is filtered, through its DefaultView, which is the view
                // the grid shows; any other source is left as is.
                var dt = DataSource as DataTable;
                if (dt == null)
                    return;
                string filter = DataFilter.FilterString;
                dt.DefaultView.RowFilter = filter;
            }
        }

        private void ExtendedDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a right-click opens a filter, so a left-click still reaches the normal sort
            // handling.
            if (!(e.Button == System.Windows.Forms.MouseButtons.Right)) return;
            var col = Columns[e.ColumnIndex];
            var xy = e.Location;
            Type datatype = col.ValueType;
            if (datatype == typeof(string))
            {
                SetTextFilter(col, xy);
            }
            else if (datatype == typeof(int))
            {
                SetNumericFilter(col, xy);
            }
            else if (datatype == typeof(double))
            {
                SetNumericFilter(col, xy);
            }
            else if (datatype == typeof(decimal))
            {
                SetNumericFilter(col, xy);
            }
            else if (datatype == typeof(bool))
            {
                SetBoolFilter(col, xy);
            }
            else if (datatype == typeof(DateTime))
            {
                SetDateFilter(col, xy);
            }
            else
            {
                MessageBox.Show($"Filtering is not supported for {datatype.ToString()}");
            }
        }

        private Point GetFilterboxLocation(DataGridViewColumn column, Point location)
        {
            // Cursor.Position is in screen coordinates and e.Location is relative to the clicked
            // header cell, so their difference is the cell's top-left on screen. For example, a
            // cursor at (500,300), a click at (20,10) and a header height of 25 give (480,315),
            // just below the header.
            var current = Cursor.Position;
            return new Point(current.X - location.X, current.Y - location.Y + column.HeaderCell.Size.Height);
        }

        private static string GetFilterText(DataGridViewColumn column)
        {
            // A null Tag reads as an empty string, which every caller treats as "no filter".
            return (column.Tag == null) ? "" : column.Tag.ToString();
        }

        private void SetBoolFilter(DataGridViewColumn column, Point location)
        {
            var currentFilter = GetFilterText(column);
            // The Tag holds "" when there is no filter, otherwise the CheckState number. "1" maps
            // back to Checked, and any other non-empty text maps to Unchecked.
            CheckState currentStatus = ((string.IsNullOrEmpty(currentFilter)) ? CheckState.Indeterminate : ((currentFilter == "1") ? CheckState.Checked : CheckState.Unchecked));
            var dlg = new BoolFilterBox { FilterValue = currentStatus };
            var newLocation = GetFilterboxLocation(column, location);
            dlg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            dlg.Location = newLocation;
            dlg.Width = column.Width;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                currentStatus = dlg.FilterValue;
                // Unchecked and Checked are 0 and 1 in CheckState, so the Tag becomes "0" or "1",
                // while Indeterminate clears it.
                column.Tag = (currentStatus == CheckState.Indeterminate) ? "" : (((int)currentStatus).ToString());
                DataFilter.Add(column.Name, currentStatus);
                SetHeaderText(column);
                ApplyFilter();
            }
        }

        /// <summary>
        /// Used when DataFilter is assigned. Unlike the other overloads it does not call
        /// ApplyFilter, because the DataFilter setter applies once after all columns are set.
        /// </summary>
        private void SetBoolFilter(DataGridViewColumn column, bool value)
        {
            string txt = "";

            if (value) txt = "1";
            else txt = "0";

            column.Tag = txt;
            DataFilter.Add(column.Name, value);
            SetHeaderText(column);
        }


        private void SetDateFilter(DataGridViewColumn column, Point location)
        {
            var currentFilter = GetFilterText(column);
            DateTime minDate = MinDate;
            DateTime maxDate = MaxDate;
            string dbNull = " ";
            if (!string.IsNullOrEmpty(currentFilter))
            {
                // The Tag format is "min;max", with a single space for an open end. Such ends, and
                // unparsable parts, keep the sentinel defaults.
                string[] sa = currentFilter.Split(";"[0]);
                if (sa.Length == 2)
                {
                    if (sa[0] != dbNull) DateTime.TryParse(sa[0], out minDate);
                    if (sa[1] != dbNull) DateTime.TryParse(sa[1], out maxDate);
                }
            }
            var dlg = new DateFilterBox() { Min = minDate, Max = maxDate };
            var newLocation = GetFilterboxLocation(column, location);
            dlg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            dlg.Location = newLocation;
            dlg.Width = column.Width;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                minDate = dlg.Min;
                maxDate = dlg.Max;
                SetDateFilter(column, minDate, maxDate, dbNull);
            }
        }

        private void SetDateFilter(DataGridViewColumn column, DateTime min, DateTime max, string NotDateString)
        {
            // When both ends are sentinels the Tag is cleared, yet the range is still passed to
            // DataFilter.Add.
            if (min == MinDate && max == MaxDate)
                column.Tag = string.Empty;
            else
                column.Tag = $"{(min == ExtendedDataGridView.MinDate ? NotDateString : min.ToString())};{(max == ExtendedDataGridView.MaxDate ? NotDateString : max.ToString())}";
            DataFilter.Add(column.Name, min, max);
            SetHeaderText(column);
            ApplyFilter();
        }

        private void SetHeaderText()
        {
            foreach (DataGridViewColumn col in Columns)
            {
                SetHeaderText(col);
            }
        }

        private void SetHeaderText(DataGridViewColumn column)
        {
            string displayName;
            // The column name is used when no display name is registered.
            if (!DisplayNames.TryGetValue(column.Name, out displayName))
                displayName = column.Name;
            var filter = GetFilterText(column);
            // For example, a column "Qty" with the Tag "5; " is shown as "Qty [5; ]".
            column.HeaderText = string.IsNullOrEmpty(filter) ? displayName : $"{displayName} [{filter}]";
        }

        private void SetNumericFilter(DataGridViewColumn column, Point location)
        {
            var dbNull = " ";
            var filterText = GetFilterText(column);
            // NaN marks an open end. An empty Tag splits into one part, so both ends stay NaN.
            double min = double.NaN, max = double.NaN;
            string[] sa = filterText.Split(";"[0]);
            if (sa.Length == 2)
            {
                if (sa[0] != dbNull) double.TryParse(sa[0], out min);
                if (sa[1] != dbNull) double.TryParse(sa[1], out max);
            }

            var dlg = new NumericFilterBox() { Min = min, Max = max };
            var newLocation = GetFilterboxLocation(column, location);
            dlg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            dlg.Location = newLocation;
            dlg.Width = column.Width;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                min = dlg.Min;
                max = dlg.Max;
                SetNumericFilter(column, min, max);
            }
        }

        private void SetNumericFilter(DataGridViewColumn column, double min, double max)
        {
            string dbNull = " ";
            // If both ends are NaN the Tag is empty. Otherwise, for example, a min of 5 and a NaN
            // max give "5; ", which the dialog overload parses back to 5 and NaN.
            column.Tag = (!double.IsNaN(min) || !double.IsNaN(max)) ? $"{(double.IsNaN(min) ? dbNull : min.ToString())};{(double.IsNaN(max) ? dbNull : max.ToString())}" : "";
            DataFilter.Add(column.Name, min, max);
            SetHeaderText(column);
            ApplyFilter();
        }

        private void SetTextFilter(DataGridViewColumn column, Point location)
        {
            string currentFilter = GetFilterText(column);
            var dlg = new TextFilterBox() { FilterText = currentFilter };
            var newLocation = GetFilterboxLocation(column, location);
            dlg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            dlg.Location = newLocation;
            dlg.Width = column.Width;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                currentFilter = dlg.FilterText;
                SetTextFilter(column, currentFilter);
            }
        }

        private void SetTextFilter(DataGridViewColumn column, string currentFilter)
        {
            // The raw text is both the Tag and the header suffix.
            column.Tag = currentFilter;
            DataFilter.Add(column.Name, currentFilter);
            SetHeaderText(column);
            ApplyFilter();
        }

        private Dictionary<string, string> displayNames = new Dictionary<string, string>();
        private DataFilter _dataFilter = new DataFilter();
        #endregion

        #region public methods
        public void AddDataTable(DataTable dt)
        {
            // The headers are set after binding, because the columns only exist once DataSource is
            // set.
            DataSource = dt;
            SetHeaderText();
        }

        public void AddList<T>(IList<T> data)
        {
            DataTable dt = ConvertToDataTable(data);
            AddDataTable(dt);
        }

        public void ClearFilters()
        {
            // The Tags are cleared before the headers are rebuilt, so the bracketed suffixes
            // disappear.
            foreach (DataGridViewColumn col in Columns)
            {
                col.Tag = null;
            }
            DataFilter.Clear();
            ApplyFilter();
            SetHeaderText();
        }

        ///<summary>Enter the corresponds the datatable column name and property name. class type must have to exists column names</summary> 
        public void ConvertSelectedRowTo<T>(ref T result)
        {
            // Only the first selected row is read; with none selected, result becomes the default
            // value.
            if (SelectedRows.Count == 0)
            {
                result = default(T);
            }
            else
            {
                var properties = TypeDescriptor.GetProperties(typeof(T));
                var idr = SelectedRows[0].DataBoundItem as DataRowView;
                // Boxing lets SetValue change a struct T. For a value type, the edits land on the
                // boxed copy, which is unboxed back into result; a reference type is changed in
                // place.
                object boxed = result;
                foreach (PropertyDescriptor property in properties)
                {
                    // Each value goes through its string form and is then converted by the
                    // property's TypeConverter. A DBNull cell gives an empty string.
                    var obj = property.Converter.ConvertFrom(idr[property.Name].ToString());
                    property.SetValue(boxed, obj);
                }
                result = (T)boxed;
            }
        }

        public static DataTable ConvertToDataTable<T>(IList<T> data)
        {
            var properties = TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            foreach (PropertyDescriptor prop in properties)
            {
                // A Nullable<X> property becomes an X column, with nulls stored as DBNull, because
                // DataTable columns cannot be nullable types.
                var dc = table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
                dc.Caption = prop.DisplayName;
                // ReadOnly only blocks changes after a row joins the table, so the NewRow
                // assignments below still work.
                dc.ReadOnly = true;
            }
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in properties)
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;

                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary> Get the format of the key of the dictionary keys are column name and value are the filed value </summary>
        public Dictionary<string, object> GetSelectedRow()
        {
            // Returns null when no row is selected. The dictionary covers every column of the
            // underlying table, including those the grid does not show.
            if (SelectedRows.Count == 0) return null;
            var drv = SelectedRows[0].DataBoundItem as DataRowView;
            Dictionary<string, object> lst = new Dictionary<string, object>();
            DataTable dt = drv.DataView.Table;
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                string col = dt.Columns[i].ColumnName;
                lst.Add(col, drv[col]);
            }
            return lst;
        }

        public override void Sort(DataGridViewColumn dataGridViewColumn, ListSortDirection direction)
        {
            // The horizontal offset is saved before sorting and restored afterwards, so the
            // visible columns stay put once the rows are reordered.
            int curScrollPos = base.HorizontalScrollingOffset;
            base.Sort(dataGridViewColumn, direction);
            base.HorizontalScrollingOffset = curScrollPos;
        }

        public override void Sort(System.Collections.IComparer comparer)
        {
            // Same scroll preservation for sorting with a custom comparer.
            int curScrollPos = base.HorizontalScrollingOffset;
            base.Sort(comparer);
            base.HorizontalScrollingOffset = curScrollPos;
        }
        #endregion



    }

}
