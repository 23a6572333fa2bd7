// Stand-in for the host's property grid enums: the members the GME platform names.
namespace torneTec.Visualization.PropertyGrid
{
    /// <summary>
    /// Alignments of an owner drawn cell.
    /// </summary>
    public enum CellAlignment
    {
        Middle
    }
}
