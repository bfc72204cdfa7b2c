using System.Collections.Generic;
using System.Windows.Forms;

namespace Zuby.ADGV
{
    /// <summary>
    /// A search bar for a grid: a value, the column to search in, case-sensitive and whole word
    /// options, and buttons to search from the beginning or on from the current cell
    /// </summary>
    public class AdvancedDataGridViewSearchToolBar : ToolStrip
    {
        private readonly ToolStripComboBox comboBoxColumns = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ToolStripTextBox textBoxSearch = new ToolStripTextBox();
        private readonly ToolStripButton buttonCaseSensitive = new ToolStripButton("Case sensitive") { CheckOnClick = true };
        private readonly ToolStripButton buttonWholeWord = new ToolStripButton("Whole word") { CheckOnClick = true };
        // The columns listed after the all-columns entry
        private readonly List<DataGridViewColumn> columns = new List<DataGridViewColumn>();

        /// <summary>
        /// Raised by each search, with the bar's current state
        /// </summary>
        public event AdvancedDataGridViewSearchToolBarSearchEventHandler Search;

        /// <summary>
        /// Creates the bar with its items; SetColumns lists the grid's columns
        /// </summary>
        public AdvancedDataGridViewSearchToolBar()
        {
            // Mono lays out a ToolStripTextBox with no width unless its text box has a minimum one
            this.textBoxSearch.TextBox.MinimumSize = new System.Drawing.Size(150, 0);
            this.Items.AddRange(new ToolStripItem[] { this.comboBoxColumns, this.textBoxSearch, this.buttonCaseSensitive, this.buttonWholeWord });
            this.Items.Add("Search from begin", null, (s, e) => this.OnSearch(true));
            this.Items.Add("Search", null, (s, e) => this.OnSearch(false));
            // Enter in the text box searches on from the current cell
            this.textBoxSearch.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    this.OnSearch(false);
            };
        }

        /// <summary>
        /// Lists the grid's visible columns, by header text, after the all-columns entry
        /// </summary>
        public void SetColumns(DataGridViewColumnCollection columns)
        {
            this.columns.Clear();
            this.comboBoxColumns.Items.Clear();
            this.comboBoxColumns.Items.Add("(All columns)");
            foreach (DataGridViewColumn column in columns)
            {
                if (column.Visible)
                {
                    this.columns.Add(column);
                    this.comboBoxColumns.Items.Add(column.HeaderText);
                }
            }
            this.comboBoxColumns.SelectedIndex = 0;
        }

        private void OnSearch(bool fromBegin)
        {
            // An empty value searches nothing
            if (this.textBoxSearch.Text.Length == 0)
                return;
            int index = this.comboBoxColumns.SelectedIndex;
            this.Search?.Invoke(this, new AdvancedDataGridViewSearchToolBarSearchEventArgs(
                this.textBoxSearch.Text, index > 0 ? this.columns[index - 1] : null, this.buttonCaseSensitive.Checked, this.buttonWholeWord.Checked, fromBegin));
        }
    }
}
