// Stand-in for the host's property grid enums: the members the GME platform names.
namespace torneTec.Visualization.PropertyGrid
{
    /// <summary>
    /// How an LED cell shows its image and text.
    /// </summary>
    public enum ImageTextRelation
    {
        LedImageOnly
    }
}
