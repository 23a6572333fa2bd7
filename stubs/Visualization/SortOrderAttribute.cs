// Stand-in for the host's SortOrder attribute: it holds its value.
namespace torneTec.Visualization
{
    using System;

    /// <summary>
    /// The sort order of a property in the property grid.
    /// </summary>
    public class SortOrderAttribute : Attribute
    {
        /// <summary>
        /// Creates the attribute.
        /// </summary>
        /// <param name="SortOrder">The sort order.</param>
        public SortOrderAttribute(int SortOrder)
        {
            this.SortOrder = SortOrder;
        }

        /// <summary>
        /// Gets the sort order.
        /// </summary>
        public int SortOrder { get; private set; }
    }
}
