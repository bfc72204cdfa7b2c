using System;
using System.Windows.Forms;

namespace Zuby.ADGV
{
    /// <summary>
    /// A representation of a column header button that together with its linked ContextFilterMenu allows
    /// to sort and filter the data contained in the underlying column
    /// </summary>
    public class ContextFilterButton : Button
    {
        /// <summary>
        /// The DataGridViewColumn that the ContextFilterButton is linked to
        /// </summary>
        public DataGridViewColumn FilterColumn { get; private set; }

        /// <summary>
        /// The linked ContextFilterMenu
        /// </summary>
        public ContextFilterMenu FilterMenu { get; private set; }

        /// <summary>
        /// Releases all resources used by the ContextFilterButton
        /// </summary>
        public new void Dispose()
        {
            // Unhooks both handlers before disposing the menu so the disposed menu keeps no
            // reference back to this button. Safe to call twice, since FilterMenu is set to null
            // after the first call.
            if (this.FilterMenu != null)
            {
                this.FilterMenu.FilterChanged -= this.FilterMenu_FilterChanged;
                this.FilterMenu.SortChanged -= this.FilterMenu_FilterChanged;
                this.FilterMenu.Dispose();
                this.FilterMenu = null;
            }

            // This method hides Control.Dispose rather than overriding it, so it only runs when
            // called through a ContextFilterButton reference.
            base.Dispose();
        }

        /// <summary>
        /// Creates a new ContextFilterButton object linked to the given column of a DataGridView
        /// </summary>
        public ContextFilterButton(DataGridViewColumn Column)
        {
            // Prevent the button from receiving focus
            this.SetStyle(ControlStyles.Selectable, false);

            // Set the initial layout of the button
            this.BackgroundImage = Properties.Resources.AddFilter;
            this.BackgroundImageLayout = ImageLayout.Zoom;
            this.FlatStyle = FlatStyle.Flat;
            this.Margin = new Padding(0);
            this.Padding = new Padding(0);
            this.Size = new System.Drawing.Size(16, 16);
            this.UseVisualStyleBackColor = true;
            this.Cursor = Cursors.Hand;
            this.TabStop = false;
            // Fixing both minimum and maximum to 16x16 stops layout from resizing the button.
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;
            this.BackColor = System.Drawing.Color.White;
            this.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            // Matching the hover color to the normal background means hovering gives no highlight,
            // and only a press changes the color.
            this.FlatAppearance.MouseOverBackColor = this.BackColor;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;

            this.FilterColumn = Column;
            // Programmatic mode stops the grid from sorting on a header click, so sorting only
            // happens through the menu.
            Column.SortMode = DataGridViewColumnSortMode.Programmatic;
            // Keeps the column at least 5 pixels wider than the 16 pixel button, giving a minimum
            // width of 21.
            Column.MinimumWidth = this.Size.Width + 5;

            // Create and register the ContextFilterMenu to react to any filter changes
            this.FilterMenu = new ContextFilterMenu(this);
            this.FilterMenu.FilterChanged += this.FilterMenu_FilterChanged;
            // SortChanged shares the FilterChanged handler because both only need the icon
            // refreshed.
            this.FilterMenu.SortChanged += this.FilterMenu_FilterChanged;
        }

        /// <summary>
        /// Updates the image displayed in the button depending on the filter and sort settings
        /// </summary>
        public void RefreshImage()
        {
            // Six icons, one per combination of filter state (none or active) and sort state
            // (none, ascending or descending).
            if (this.FilterMenu.ActiveFilterType == FilterContextMenuFilterType.None)
            {
                if (this.FilterMenu.ActiveSortType == FilterContextMenuSortType.None)
                    this.BackgroundImage = Properties.Resources.AddFilter;
                else if (this.FilterMenu.ActiveSortType == FilterContextMenuSortType.ASC)
                    this.BackgroundImage = Properties.Resources.ASC;
                else
                    this.BackgroundImage = Properties.Resources.DESC;
            }
            else
            {
                // Any sort type other than None and ASC is shown with the descending icon.
                if (this.FilterMenu.ActiveSortType == FilterContextMenuSortType.None)
                    this.BackgroundImage = Properties.Resources.Filter;
                else if (this.FilterMenu.ActiveSortType == FilterContextMenuSortType.ASC)
                    this.BackgroundImage = Properties.Resources.FilterASC;
                else
                    this.BackgroundImage = Properties.Resources.FilterDESC;
            }
        }

        private void FilterMenu_FilterChanged(Object sender, EventArgs e)
        {
            this.RefreshImage();
        }
    }
}
