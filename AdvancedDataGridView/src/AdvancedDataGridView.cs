using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Zuby.ADGV
{
    /// <summary>
    /// A DataGridView whose column headers hold a ContextFilterButton to sort and filter the column.
    /// The grid only produces the filter and sort strings; its owner applies them to the data
    /// </summary>
    public class AdvancedDataGridView : DataGridView
    {
        private readonly Dictionary<DataGridViewColumn, ContextFilterButton> filterButtons = new Dictionary<DataGridViewColumn, ContextFilterButton>();
        private bool filterAndSortEnabled;

        /// <summary>
        /// Raised when a column's filter changes
        /// </summary>
        public event EventHandler FilterStringChanged;

        /// <summary>
        /// Raised when a column's sort changes
        /// </summary>
        public event EventHandler SortStringChanged;

        /// <summary>
        /// The active column filters joined with AND, empty when there is none
        /// </summary>
        public string FilterString { get; private set; } = "";

        /// <summary>
        /// The sort of the one sorted column, empty when there is none
        /// </summary>
        public string SortString { get; private set; } = "";

        /// <summary>
        /// Gives every column, also those added later, a header button when true; none when false
        /// </summary>
        public bool FilterAndSortEnabled
        {
            get { return this.filterAndSortEnabled; }
            set
            {
                this.filterAndSortEnabled = value;
                foreach (DataGridViewColumn column in this.Columns)
                {
                    if (!value)
                        this.DisableFilterAndSort(column);
                    else if (!this.filterButtons.ContainsKey(column))
                        this.AddFilterButton(column);
                }
            }
        }

        /// <summary>
        /// Removes the column's header button, and with it any filter and sort of the column
        /// </summary>
        public void DisableFilterAndSort(DataGridViewColumn column)
        {
            if (column == null || !this.filterButtons.TryGetValue(column, out ContextFilterButton button))
                return;
            ContextFilterMenu menu = button.FilterMenu;
            bool filtered = menu.ActiveFilterType != FilterContextMenuFilterType.None;
            bool sorted = menu.ActiveSortType != FilterContextMenuSortType.None;
            this.filterButtons.Remove(column);
            this.Controls.Remove(button);
            button.Dispose();
            if (filtered)
                this.FilterMenu_FilterChanged(null, EventArgs.Empty);
            if (sorted)
            {
                this.SortString = "";
                this.SortStringChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Enables or disables the sort items of the column's menu
        /// </summary>
        public void SetSortEnabled(DataGridViewColumn column, bool enabled)
        {
            this.WithMenu(column, menu => menu.SetSortEnabled(enabled));
        }

        /// <summary>
        /// Makes the column's menu list and match dates with their time, or by day
        /// </summary>
        public void SetFilterDateAndTimeEnabled(DataGridViewColumn column, bool enabled)
        {
            this.WithMenu(column, menu => menu.SetFilterDateAndTimeEnabled(enabled));
        }

        /// <summary>
        /// Sorts the column descending, as its menu's 'Sort descending' item does
        /// </summary>
        public void SortDESC(DataGridViewColumn column)
        {
            this.WithMenu(column, menu => menu.SortDESC());
        }

        /// <summary>
        /// Returns the first cell from (rowIndex, columnIndex) on, along the row and then row by
        /// row, in the column named columnName (any column when null) whose shown text contains
        /// the value; null when there is none
        /// </summary>
        public DataGridViewCell FindCell(string valueToFind, string columnName, int rowIndex, int columnIndex, bool isWholeWordSearch, bool isCaseSensitive)
        {
            string pattern = Regex.Escape(valueToFind);
            // A whole word has no letter, digit or underscore right before or after it
            if (isWholeWordSearch)
                pattern = @"(?<!\w)" + pattern + @"(?!\w)";
            Regex regex = new Regex(pattern, isCaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
            for (int row = rowIndex; row < this.RowCount; row++)
            {
                for (int col = row == rowIndex ? columnIndex : 0; col < this.ColumnCount; col++)
                {
                    DataGridViewCell cell = this.Rows[row].Cells[col];
                    if ((columnName == null || this.Columns[col].Name == columnName) && regex.IsMatch(Convert.ToString(cell.FormattedValue)))
                        return cell;
                }
            }
            return null;
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            if (this.filterAndSortEnabled)
                this.AddFilterButton(e.Column);
        }

        protected override void OnColumnRemoved(DataGridViewColumnEventArgs e)
        {
            this.DisableFilterAndSort(e.Column);
            base.OnColumnRemoved(e);
        }

        // The buttons follow their header cells when the grid lays out, scrolls or a column is resized
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            this.PlaceFilterButtons();
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            this.PlaceFilterButtons();
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            this.PlaceFilterButtons();
        }

        private void AddFilterButton(DataGridViewColumn column)
        {
            ContextFilterButton button = new ContextFilterButton(column);
            button.FilterMenu.FilterChanged += this.FilterMenu_FilterChanged;
            button.FilterMenu.SortChanged += this.FilterMenu_SortChanged;
            this.filterButtons.Add(column, button);
            // Adding the button lays the grid out, which places it
            this.Controls.Add(button);
        }

        /// <summary>
        /// Puts each button at the right end of its header cell, hidden while the column is out of view
        /// </summary>
        private void PlaceFilterButtons()
        {
            foreach (ContextFilterButton button in this.filterButtons.Values)
            {
                System.Drawing.Rectangle header = this.GetColumnDisplayRectangle(button.FilterColumn.Index, true);
                button.Visible = header.Width > button.Width;
                button.Location = new System.Drawing.Point(header.Right - button.Width - 2, (this.ColumnHeadersHeight - button.Height) / 2);
            }
        }

        private void WithMenu(DataGridViewColumn column, Action<ContextFilterMenu> action)
        {
            if (column != null && this.filterButtons.TryGetValue(column, out ContextFilterButton button))
                action(button.FilterMenu);
        }

        private void FilterMenu_FilterChanged(object sender, EventArgs e)
        {
            this.FilterString = string.Join(" AND ", this.filterButtons.Values
                .Where(b => b.FilterMenu.ActiveFilterType != FilterContextMenuFilterType.None)
                .Select(b => "(" + b.FilterMenu.FilterString + ")"));
            this.FilterStringChanged?.Invoke(this, EventArgs.Empty);
        }

        private void FilterMenu_SortChanged(object sender, EventArgs e)
        {
            ContextFilterMenu sortedMenu = (ContextFilterMenu)sender;
            // One column sorts at a time: the others lose their sort and its icon
            foreach (ContextFilterButton button in this.filterButtons.Values.Where(b => b.FilterMenu != sortedMenu && b.FilterMenu.ActiveSortType != FilterContextMenuSortType.None))
            {
                button.FilterMenu.ClearSort();
                button.RefreshImage();
            }
            this.SortString = sortedMenu.SortString;
            this.SortStringChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
