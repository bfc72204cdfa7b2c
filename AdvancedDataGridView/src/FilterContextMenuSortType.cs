namespace Zuby.ADGV
{
    /// <summary>
    /// The sort a ContextFilterMenu applies to its column
    /// </summary>
    public enum FilterContextMenuSortType
    {
        /// <summary>Not sorted</summary>
        None,
        /// <summary>Sorted ascending</summary>
        ASC,
        /// <summary>Sorted descending</summary>
        DESC
    }
}
