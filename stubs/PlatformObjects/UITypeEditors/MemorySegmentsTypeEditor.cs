// Stand-in for the platform framework's MemorySegmentsTypeEditor: a plain editor for the Editor attribute to name.
namespace torneTec.PlatformObjects.UITypeEditors
{
    using System.Drawing.Design;

    /// <summary>
    /// Property grid editor of the memory segments.
    /// </summary>
    public class MemorySegmentsTypeEditor : UITypeEditor
    {
    }
}
