/*
 * Drives the Drugs window as a user would, then checks three things: the rows shown, the filter
 * and sort strings the grid hands to the window's binding source, and where the search bar moves
 * the current cell. xUnit builds a new DrugsTests for each test, so each test gets a freshly shown
 * window, and Dispose closes it afterwards. The static helpers find a column's header button among
 * the grid's child controls, open that button's menu to reach its check list, and click strip
 * items by their text.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using drugs;
using Xunit;
using Zuby.ADGV;

// The WinForms tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace drugs.Tests
{
    /// <summary>
    /// What a user does in the Drugs window, through its own grid and search bar
    /// </summary>
    public class DrugsTests : IDisposable
    {
        private readonly Drugs drugs = new Drugs();

        public DrugsTests()
        {
            this.drugs.Show();
        }

        public void Dispose()
        {
            this.drugs.Dispose();
        }

        private AdvancedDataGridView Grid => this.drugs.AdvancedDataGridView_Main;

        /// <summary>
        /// Reads the underlying cell values in row order, not their formatted text; an empty cell
        /// gives an empty string.
        /// </summary>
        private string[] Shown(string column) =>
            this.Grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();

        /// <summary>
        /// Single fails the test when the column has no header button or has more than one.
        /// </summary>
        internal static ContextFilterButton FilterButton(DataGridView grid, string column) =>
            grid.Controls.OfType<ContextFilterButton>().Single(b => b.FilterColumn.Name == column);

        /// <summary>
        /// Clicks the first item whose text matches exactly; First throws when none does, so a
        /// renamed item fails the test here.
        /// </summary>
        internal static void Click(ToolStrip strip, string text) =>
            strip.Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();

        /// <summary>
        /// Opens the column's menu as a click on its button does, and returns its check list
        /// </summary>
        internal static CheckedListBox OpenMenu(ContextFilterButton button)
        {
            // The button takes no focus, so PerformClick does nothing: raise its Click as a mouse click does
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
            // The check list is the only hosted control in the menu, and opening the menu filled
            // it with '(Select all)' at index 0.
            return (CheckedListBox)button.FilterMenu.Items.OfType<ToolStripControlHost>().Single().Control;
        }

        [Fact]
        public void StartShowsFiveRowsSortedByDrugDescending()
        {
            Assert.Equal(new[] { "Indocin", "Hydralazine", "Enebrel", "Dilantin", "Combivent" }, this.Shown("Drug"));
            Assert.Equal(new[] { "Drug", "Patient", "Date" }, this.Grid.Controls.OfType<ContextFilterButton>().Select(b => b.FilterColumn.Name));
            Assert.Equal(FilterContextMenuSortType.DESC, FilterButton(this.Grid, "Drug").FilterMenu.ActiveSortType);
            // Items[0] is 'Sort ascending', so this checks that sorting is turned off for the
            // Patient column.
            Assert.False(FilterButton(this.Grid, "Patient").FilterMenu.Items[0].Enabled);
        }

        [Fact]
        public void FilterFromTheHeaderMenusHoldsTogetherAndClears()
        {
            CheckedListBox drugList = OpenMenu(FilterButton(this.Grid, "Drug"));
            Assert.Equal(new[] { "(Select all)", "Indocin", "Hydralazine", "Enebrel", "Dilantin", "Combivent" }, drugList.Items.Cast<string>());
            // Index 1 is Indocin and index 4 is Dilantin; OK hides the values whose entries are
            // left unchecked.
            drugList.SetItemChecked(1, false);
            drugList.SetItemChecked(4, false);
            Click(FilterButton(this.Grid, "Drug").FilterMenu, "OK");
            Assert.Equal(new[] { "Hydralazine", "Enebrel", "Combivent" }, this.Shown("Drug"));

            CheckedListBox patientList = OpenMenu(FilterButton(this.Grid, "Patient"));
            // Unchecking '(Select all)' unchecks every value, so only index 2, Sam, ends up
            // checked.
            patientList.SetItemChecked(0, false);
            patientList.SetItemChecked(2, true);
            Click(FilterButton(this.Grid, "Patient").FilterMenu, "OK");
            Assert.Equal(new[] { "Sam" }, this.Shown("Patient"));
            Assert.Equal("([Drug] IN ('Hydralazine', 'Enebrel', 'Combivent')) AND ([Patient] IN ('Sam'))", this.drugs.BindingSource_Main.Filter);

            // The values hidden by the menu's own filter are listed again, unchecked
            drugList = OpenMenu(FilterButton(this.Grid, "Drug"));
            // Under Sam's filter only Enebrel is still shown; Indocin and Dilantin follow as the
            // values this menu hides, while Hydralazine and Combivent no longer appear.
            Assert.Equal(new[] { "Enebrel", "Indocin", "Dilantin" }, drugList.Items.Cast<string>().Skip(1));
            Assert.Equal(new[] { "Enebrel" }, drugList.CheckedItems.Cast<string>());
            Click(FilterButton(this.Grid, "Drug").FilterMenu, "Clear filter");
            Click(FilterButton(this.Grid, "Patient").FilterMenu, "Clear filter");
            Assert.Equal(5, this.Grid.RowCount);
            // A null filter counts as no filter, the same as an empty one.
            Assert.Equal("", this.drugs.BindingSource_Main.Filter ?? "");
        }

        [Fact]
        public void SortFromTheHeaderMenuClearsTheOtherSort()
        {
            Click(FilterButton(this.Grid, "Date").FilterMenu, "Sort ascending");
            // The sort string names the column without brackets.
            Assert.Equal("Date ASC", this.drugs.BindingSource_Main.Sort);
            Assert.Equal(new[] { "Indocin", "Hydralazine" }, this.Shown("Drug").Take(2));
            // Sorting Date cleared the descending sort that Drug had at start, since one column
            // sorts at a time.
            Assert.Equal(FilterContextMenuSortType.None, FilterButton(this.Grid, "Drug").FilterMenu.ActiveSortType);
            Click(FilterButton(this.Grid, "Date").FilterMenu, "Clear sort");
            Assert.Equal("", this.drugs.BindingSource_Main.Sort ?? "");
        }

        [Fact]
        public void SearchMovesToEachMatchInTurn()
        {
            AdvancedDataGridViewSearchToolBar bar = this.drugs.AdvancedDataGridViewSearchToolBar_Main;
            ToolStripTextBox value = bar.Items.OfType<ToolStripTextBox>().Single();
            Func<object> current = () => this.Grid.CurrentCell.Value;
            value.Text = "an";
            Click(bar, "Search from begin");
            // The first match expected from the top is Dilantin; 'Search' then moves on from it to
            // Melanie instead of finding it again.
            Assert.Equal("Dilantin", current());
            Click(bar, "Search");
            Assert.Equal("Melanie", current());

            bar.Items.OfType<ToolStripComboBox>().Single().SelectedItem = "Patient";
            value.Text = "david";
            Click(bar, "Search from begin");
            Assert.Equal("David", current());
            // Case sensitive checks itself on click; with it on, 'DAVID' and then an empty value
            // both leave the current cell on David, the empty one because the bar raises no
            // search.
            Click(bar, "Case sensitive");
            value.Text = "DAVID";
            Click(bar, "Search from begin");
            value.Text = "";
            Click(bar, "Search from begin");
            Assert.Equal("David", current());
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            this.drugs.btnExit.PerformClick();
            // The Exit button is expected to close and dispose the window.
            Assert.True(this.drugs.IsDisposed);
        }
    }
}
