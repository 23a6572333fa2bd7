// Stand-in for the host's property grid LED display interface.
namespace torneTec.Visualization.PropertyGrid
{
    using System.Drawing;

    /// <summary>
    /// An LED display in a property grid cell.
    /// </summary>
    public interface ILedDisplay
    {
        /// <summary>
        /// Gets the element count.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets the cell alignment.
        /// </summary>
        CellAlignment CellAlignment { get; }

        /// <summary>
        /// Gets how image and text are shown.
        /// </summary>
        ImageTextRelation ImageTextRelation { get; }

        /// <summary>
        /// Returns the LED color of the given element.
        /// </summary>
        Color GetColor(int index);

        /// <summary>
        /// Gets the string of the given element.
        /// </summary>
        string GetString(int index);
    }
}
