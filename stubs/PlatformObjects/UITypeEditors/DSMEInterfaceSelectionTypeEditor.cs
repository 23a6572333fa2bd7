// Stand-in for the platform framework's DSMEInterfaceSelectionTypeEditor: a plain editor for the Editor attribute to name.
namespace torneTec.PlatformObjects.UITypeEditors
{
    using System.Drawing.Design;

    /// <summary>
    /// Property grid editor of the ME interface selection.
    /// </summary>
    public class DSMEInterfaceSelectionTypeEditor : UITypeEditor
    {
    }
}
