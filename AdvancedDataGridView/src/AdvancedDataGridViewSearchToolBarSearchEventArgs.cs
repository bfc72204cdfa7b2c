using System;
using System.Windows.Forms;

namespace Zuby.ADGV
{
    /// <summary>
    /// Handles the Search event of an AdvancedDataGridViewSearchToolBar
    /// </summary>
    public delegate void AdvancedDataGridViewSearchToolBarSearchEventHandler(object sender, AdvancedDataGridViewSearchToolBarSearchEventArgs e);

    /// <summary>
    /// What to search for, as the search bar is set when the search starts
    /// </summary>
    public class AdvancedDataGridViewSearchToolBarSearchEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments of one search
        /// </summary>
        public AdvancedDataGridViewSearchToolBarSearchEventArgs(string valueToSearch, DataGridViewColumn columnToSearch, bool caseSensitive, bool wholeWord, bool fromBegin)
        {
            this.ValueToSearch = valueToSearch;
            this.ColumnToSearch = columnToSearch;
            this.CaseSensitive = caseSensitive;
            this.WholeWord = wholeWord;
            this.FromBegin = fromBegin;
        }

        /// <summary>
        /// The text to find
        /// </summary>
        public string ValueToSearch { get; private set; }

        /// <summary>
        /// The column to search, null for all columns
        /// </summary>
        public DataGridViewColumn ColumnToSearch { get; private set; }

        /// <summary>
        /// Whether the case must match
        /// </summary>
        public bool CaseSensitive { get; private set; }

        /// <summary>
        /// Whether the text must stand as a whole word
        /// </summary>
        public bool WholeWord { get; private set; }

        /// <summary>
        /// True to search from the first cell, false to search on from the current cell
        /// </summary>
        public bool FromBegin { get; private set; }
    }
}
