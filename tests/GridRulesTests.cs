/*
 * Tests, on a filter-and-sort grid over a three-row table, that menu filters quote text and treat
 * dates by day or by time, and that FindCell search respects column, case, whole word and start
 * row. The constructor binds the table through a BindingSource and copies each new grid filter
 * string into it, so each test asserts on both the source's filter and the grid's row count.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zuby.ADGV;

namespace drugs.Tests
{
    /// <summary>
    /// The rules that filtering and searching rest on, on a grid bound as Drugs binds its own
    /// </summary>
    public class GridRulesTests : IDisposable
    {
        private readonly Form form = new Form();
        /// <summary>
        /// Without the new-row placeholder, RowCount equals the number of rows the filter keeps.
        /// </summary>
        private readonly AdvancedDataGridView grid = new AdvancedDataGridView { FilterAndSortEnabled = true, AllowUserToAddRows = false };
        private readonly BindingSource source = new BindingSource();

        public GridRulesTests()
        {
            DataTable table = new DataTable("Reference");
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("When", typeof(DateTime));
            // The 500 milliseconds give this row a fraction of a second, which the time filter
            // must still match.
            table.Rows.Add("O'Brien Jr", new DateTime(2026, 1, 1, 10, 0, 0, 500));
            table.Rows.Add("Brien", new DateTime(2026, 1, 1, 12, 0, 0));
            table.Rows.Add("obrien", new DateTime(2026, 1, 2, 9, 0, 0));
            this.source.DataSource = table;
            this.grid.DataSource = this.source;
            // The source gets a filter only through this handler, so the assertions on Filter and
            // RowCount depend on it.
            this.grid.FilterStringChanged += (s, e) => this.source.Filter = this.grid.FilterString;
            this.form.Controls.Add(this.grid);
            this.form.Show();
        }

        public void Dispose()
        {
            this.form.Dispose();
        }

        /// <summary>
        /// Opens the column's menu, checks only the listed entries at the given indexes and clicks OK
        /// </summary>
        private CheckedListBox FilterOn(string column, params int[] checkedIndexes)
        {
            ContextFilterButton button = DrugsTests.FilterButton(this.grid, column);
            CheckedListBox list = DrugsTests.OpenMenu(button);
            // Index 0 is left alone and counted out elsewhere, so entry indexes start at 1.
            for (int index = 1; index < list.Items.Count; index++)
                list.SetItemChecked(index, checkedIndexes.Contains(index));
            DrugsTests.Click(button.FilterMenu, "OK");
            return list;
        }

        [Fact]
        public void TextWithAnApostropheIsQuoted()
        {
            this.FilterOn("Name", 1);
            // The apostrophe is doubled, as the filter expression syntax requires inside a quoted
            // literal.
            Assert.Equal("([Name] IN ('O''Brien Jr'))", this.source.Filter);
            Assert.Equal(1, this.grid.RowCount);
        }

        [Fact]
        public void DatesFilterByDayOrWithTheirTime()
        {
            // The first two rows share a day, so the three dates give two entries and one day
            // keeps two rows.
            Assert.Equal(2, this.FilterOn("When", 1).Items.Count - 1);
            Assert.Equal(2, this.grid.RowCount);

            this.grid.SetFilterDateAndTimeEnabled(this.grid.Columns["When"], true);
            // The value with a fraction of a second is kept by a range of its second
            Assert.Equal(3, this.FilterOn("When", 1).Items.Count - 1);
            Assert.Equal("O'Brien Jr", this.grid.Rows[0].Cells["Name"].Value);
            Assert.Equal(1, this.grid.RowCount);
        }

        [Fact]
        public void FindCellKeepsToColumnCaseWholeWordAndStart()
        {
            Func<DataGridViewCell, int> row = cell => cell == null ? -1 : cell.RowIndex;
            Assert.Equal(0, row(this.grid.FindCell("brien", null, 0, 0, false, false)));
            Assert.Equal(1, row(this.grid.FindCell("brien", null, 0, 1, false, false)));
            // Matching case, only "obrien" contains lowercase "brien".
            Assert.Equal(2, row(this.grid.FindCell("brien", null, 0, 0, false, true)));
            Assert.Equal(-1, row(this.grid.FindCell("brien", null, 0, 0, true, true)));
            // "Brien" is a whole word in "O'Brien Jr", and row 0 is found first.
            Assert.Equal(0, row(this.grid.FindCell("Brien", null, 0, 0, true, true)));
            // Kept to the When column, no date contains the text.
            Assert.Equal(-1, row(this.grid.FindCell("brien", "When", 0, 0, false, false)));
        }
    }
}
