namespace Zuby.ADGV.Properties
{
    /// <summary>
    /// A strongly-typed resource class for the button images of the library.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal static class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new System.Resources.ResourceManager("Zuby.ADGV.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// A bitmap of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AddFilter
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AddFilter"); }
        }

        /// <summary>
        /// A bitmap of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ASC
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ASC"); }
        }

        /// <summary>
        /// A bitmap of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DESC
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DESC"); }
        }

        /// <summary>
        /// A bitmap of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Filter
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Filter"); }
        }

        /// <summary>
        /// A bitmap of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FilterASC
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FilterASC"); }
        }

        /// <summary>
        /// A bitmap of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FilterDESC
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FilterDESC"); }
        }
    }
}
