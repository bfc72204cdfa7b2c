namespace Zuby.ADGV
{
    /// <summary>
    /// The kind of filter a ContextFilterMenu applies to its column
    /// </summary>
    public enum FilterContextMenuFilterType
    {
        /// <summary>No filter: every value is shown</summary>
        None,
        /// <summary>Only the values checked in the menu's list are shown</summary>
        CheckList
    }
}
