// Stand-in for the host's OwnerDrawCell attribute: it holds its value.
namespace torneTec.Visualization.PropertyGrid
{
    using System;

    /// <summary>
    /// Names the cell that draws a property in the property grid.
    /// </summary>
    public class OwnerDrawCellAttribute : Attribute
    {
        /// <summary>
        /// Creates the attribute.
        /// </summary>
        /// <param name="CellType">The type of the cell.</param>
        public OwnerDrawCellAttribute(Type CellType)
        {
            this.CellType = CellType;
        }

        /// <summary>
        /// Gets the type of the cell.
        /// </summary>
        public Type CellType { get; private set; }
    }
}
