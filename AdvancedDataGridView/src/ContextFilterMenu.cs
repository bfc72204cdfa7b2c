using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Zuby.ADGV
{
    /// <summary>
    /// The menu of a ContextFilterButton: it sorts the underlying column and filters it through a
    /// check list of the column's values
    /// </summary>
    public class ContextFilterMenu : ContextMenuStrip
    {
        private readonly ContextFilterButton button;
        private readonly ToolStripMenuItem[] sortMenuItems;
        private readonly CheckedListBox checkList = new CheckedListBox { CheckOnClick = true, Size = new System.Drawing.Size(200, 120) };
        // The values listed in the check list, after its 'Select all' entry
        private readonly List<object> values = new List<object>();
        // The values that the active filter hides
        private List<object> hiddenValues = new List<object>();
        private bool dateAndTimeEnabled;

        /// <summary>
        /// Raised when the filter changes: after OK or 'Clear filter'
        /// </summary>
        public event EventHandler FilterChanged;

        /// <summary>
        /// Raised when a sort item is clicked
        /// </summary>
        public event EventHandler SortChanged;

        /// <summary>
        /// The kind of the active filter
        /// </summary>
        public FilterContextMenuFilterType ActiveFilterType { get; private set; }

        /// <summary>
        /// The active sort
        /// </summary>
        public FilterContextMenuSortType ActiveSortType { get; private set; }

        /// <summary>
        /// The active filter in DataView.RowFilter form, empty when there is none
        /// </summary>
        public string FilterString { get; private set; } = "";

        /// <summary>
        /// The active sort in DataView.Sort form, empty when there is none. The column name
        /// stands without brackets, since Mono's BindingSource.Sort takes none
        /// </summary>
        public string SortString { get; private set; } = "";

        /// <summary>
        /// Creates the menu of the given button; a click on the button shows it just under the button
        /// </summary>
        public ContextFilterMenu(ContextFilterButton button)
        {
            this.button = button;
            this.sortMenuItems = new[]
            {
                new ToolStripMenuItem("Sort ascending", null, (s, e) => this.SetSort(FilterContextMenuSortType.ASC)),
                new ToolStripMenuItem("Sort descending", null, (s, e) => this.SortDESC()),
                new ToolStripMenuItem("Clear sort", null, (s, e) => this.SetSort(FilterContextMenuSortType.None))
            };
            this.Items.AddRange(this.sortMenuItems);
            this.Items.Add(new ToolStripSeparator());
            this.Items.Add("Clear filter", null, (s, e) => this.SetFilter(new List<object>()));
            this.Items.Add(new ToolStripControlHost(this.checkList));
            // OK hides the values left unchecked; Cancel only closes the menu
            this.Items.Add("OK", null, (s, e) => this.SetFilter(this.values.Where((v, i) => !this.checkList.GetItemChecked(i + 1)).ToList()));
            this.Items.Add("Cancel");
            this.checkList.ItemCheck += this.CheckList_ItemCheck;
            button.Click += (s, e) => this.Show(button, 0, button.Height);
        }

        /// <summary>
        /// Sorts the column descending, as the 'Sort descending' item does
        /// </summary>
        public void SortDESC()
        {
            this.SetSort(FilterContextMenuSortType.DESC);
        }

        /// <summary>
        /// Clears the sort without raising SortChanged, for the grid when another column sorts
        /// </summary>
        public void ClearSort()
        {
            this.ActiveSortType = FilterContextMenuSortType.None;
            this.SortString = "";
        }

        /// <summary>
        /// Enables or disables the sort items
        /// </summary>
        public void SetSortEnabled(bool enabled)
        {
            foreach (ToolStripMenuItem item in this.sortMenuItems)
                item.Enabled = enabled;
        }

        /// <summary>
        /// Lists and matches dates with their time to the second when enabled, else by day
        /// </summary>
        public void SetFilterDateAndTimeEnabled(bool enabled)
        {
            this.dateAndTimeEnabled = enabled;
        }

        /// <summary>
        /// Fills the check list as the menu opens: the distinct values that the grid shows in the
        /// column, then those that this filter hides, so that they can be checked again
        /// </summary>
        protected override void OnOpening(CancelEventArgs e)
        {
            DataGridViewColumn column = this.button.FilterColumn;
            this.values.Clear();
            foreach (DataGridViewRow row in column.DataGridView.Rows)
            {
                object value = this.ListedValue(row.Cells[column.Index].Value);
                if (value != null && !this.values.Contains(value))
                    this.values.Add(value);
            }
            this.values.AddRange(this.hiddenValues.Except(this.values));
            this.checkList.Items.Clear();
            this.checkList.Items.Add("(Select all)", this.hiddenValues.Count == 0);
            foreach (object value in this.values)
                this.checkList.Items.Add(value is DateTime date ? date.ToString(this.dateAndTimeEnabled ? "G" : "d") : Convert.ToString(value), !this.hiddenValues.Contains(value));
            base.OnOpening(e);
        }

        /// <summary>
        /// The value as the list holds it: a date cut to its day, or to its second with date and
        /// time enabled; null for an empty cell
        /// </summary>
        private object ListedValue(object value)
        {
            if (value is DateTime date)
                return this.dateAndTimeEnabled ? new DateTime(date.Ticks - date.Ticks % TimeSpan.TicksPerSecond) : date.Date;
            return value is DBNull ? null : value;
        }

        private void CheckList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // 'Select all' checks or unchecks every value
            if (e.Index == 0)
                for (int i = 1; i < this.checkList.Items.Count; i++)
                    this.checkList.SetItemChecked(i, e.NewValue == CheckState.Checked);
        }

        private void SetSort(FilterContextMenuSortType sortType)
        {
            this.ActiveSortType = sortType;
            this.SortString = sortType == FilterContextMenuSortType.None ? "" : this.button.FilterColumn.DataPropertyName + " " + sortType;
            this.SortChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets the filter that hides the given values, none when the list is empty
        /// </summary>
        private void SetFilter(List<object> hidden)
        {
            this.hiddenValues = hidden;
            this.ActiveFilterType = hidden.Count == 0 ? FilterContextMenuFilterType.None : FilterContextMenuFilterType.CheckList;
            this.FilterString = hidden.Count == 0 ? "" : this.BuildFilterString(this.values.Except(hidden).ToList());
            this.FilterChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The filter that keeps the given values: dates as a range of a day or of a second each,
        /// as #MM/dd/yyyy# literals (with the time when enabled); text quoted; numbers in the invariant culture
        /// </summary>
        private string BuildFilterString(List<object> shown)
        {
            string column = "[" + this.button.FilterColumn.DataPropertyName + "]";
            // With nothing checked no row is kept
            if (shown.Count == 0)
                return "false";
            if (shown[0] is DateTime)
            {
                TimeSpan step = this.dateAndTimeEnabled ? TimeSpan.FromSeconds(1) : TimeSpan.FromDays(1);
                Func<DateTime, string> literal = d => "#" + d.ToString(this.dateAndTimeEnabled ? "MM/dd/yyyy HH:mm:ss" : "MM/dd/yyyy", CultureInfo.InvariantCulture) + "#";
                return string.Join(" OR ", shown.Cast<DateTime>().Select(d => "(" + column + " >= " + literal(d) + " AND " + column + " < " + literal(d + step) + ")"));
            }
            return column + " IN (" + string.Join(", ", shown.Select(v => v is string text ? "'" + text.Replace("'", "''") + "'" : Convert.ToString(v, CultureInfo.InvariantCulture))) + ")";
        }
    }
}
