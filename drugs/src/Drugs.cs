/*
 * Fills an in-memory table with five sample rows when the form loads and binds it through
 * BindingSource_Main to the filterable grid. The grid's filter and sort changes are copied onto
 * the BindingSource, which is what changes the rows shown. The search toolbar finds a matching
 * cell, starting just after the current cell, and moves the selection to it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zuby.ADGV;

namespace drugs
{
    public partial class Drugs : System.Windows.Forms.Form
    {
        public Drugs()
        {
            // Drugs_Load runs when the form is first shown, after InitializeComponent has created
            // the DataSet, binding source and grid that it fills.
            Load += new EventHandler(Drugs_Load);
            InitializeComponent();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Drugs_Load(object sender, EventArgs e)
        {
            DataTable table = DataSet_Main.Tables.Add("Reference");
            table.Columns.Add("Dosage", typeof(int));
            table.Columns.Add("Drug", typeof(string));
            table.Columns.Add("Patient", typeof(string));
            table.Columns.Add("Date", typeof(DateTime));

            table.Rows.Add(25, "Indocin", "David", DateTime.Today.AddDays(-40));
            table.Rows.Add(50, "Enebrel", "Sam", DateTime.Now);
            table.Rows.Add(10, "Hydralazine", "Christoff", DateTime.Today.AddDays(-20));
            table.Rows.Add(21, "Combivent", "Janet", DateTime.Now);
            table.Rows.Add(100, "Dilantin", "Melanie", DateTime.Now);

            // The table name selects this table out of DataSet_Main as the bound list.
            BindingSource_Main.DataMember = table.TableName;
            BindingSource_Main.DataSource = DataSet_Main;

            AdvancedDataGridView_Main.DataSource = BindingSource_Main;
            // Looking columns up by name only works because binding has already generated the
            // grid's columns from the table, so these calls must come after the DataSource
            // assignment.
            AdvancedDataGridView_Main.DisableFilterAndSort(AdvancedDataGridView_Main.Columns["Dosage"]);
            AdvancedDataGridView_Main.SetFilterDateAndTimeEnabled(AdvancedDataGridView_Main.Columns["Date"], true);
            AdvancedDataGridView_Main.SetSortEnabled(AdvancedDataGridView_Main.Columns["Patient"], false);
            AdvancedDataGridView_Main.SortDESC(AdvancedDataGridView_Main.Columns["Drug"]);

            AdvancedDataGridViewSearchToolBar_Main.SetColumns(AdvancedDataGridView_Main.Columns);
        }

        private void AdvancedDataGridView_Main_FilterStringChanged(object sender, EventArgs e)
        {
            // An empty filter string clears the filter and shows every row again.
            BindingSource_Main.Filter = AdvancedDataGridView_Main.FilterString;
        }

        private void AdvancedDataGridView_Main_SortStringChanged(object sender, EventArgs e)
        {
            BindingSource_Main.Sort = AdvancedDataGridView_Main.SortString;
        }

        private void AdvancedDataGridViewSearchToolBar_Main_Search(object sender, AdvancedDataGridViewSearchToolBarSearchEventArgs e)
        {
            int startColumn = 0;
            int startRow = 0;
            DataGridViewCell current = AdvancedDataGridView_Main.CurrentCell;
            // The search starts one cell past the current cell, reading across the row and then
            // down. With 4 columns and the current cell at column 1, row 2, it starts at column 2,
            // row 2. At column 3, row 2, it starts at column 0, row 3. At the grid's last cell it
            // restarts on that same cell.
            if (!e.FromBegin && current != null)
            {
                bool endColumn = current.ColumnIndex + 1 >= AdvancedDataGridView_Main.ColumnCount;
                bool endRow = current.RowIndex + 1 >= AdvancedDataGridView_Main.RowCount;
                if (endColumn && endRow)
                {
                    startColumn = current.ColumnIndex;
                    startRow = current.RowIndex;
                }
                else
                {
                    startColumn = endColumn ? 0 : current.ColumnIndex + 1;
                    startRow = current.RowIndex + (endColumn ? 1 : 0);
                }
            }

            DataGridViewCell cell = AdvancedDataGridView_Main.FindCell(
                e.ValueToSearch,
                e.ColumnToSearch != null ? e.ColumnToSearch.Name : null,
                startRow,
                startColumn,
                e.WholeWord,
                e.CaseSensitive);
            // When nothing matches, the selection is left where it was.
            if (cell != null)
                AdvancedDataGridView_Main.CurrentCell = cell;
        }
    }
}
