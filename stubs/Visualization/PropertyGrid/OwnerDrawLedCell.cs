// Stand-in for the host's OwnerDrawLedCell: a plain class for the OwnerDrawCell attribute to name.
namespace torneTec.Visualization.PropertyGrid
{
    /// <summary>
    /// The property grid cell that draws an <see cref="ILedDisplay"/>.
    /// </summary>
    public class OwnerDrawLedCell
    {
    }
}
