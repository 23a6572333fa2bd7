// Stand-in for the platform framework's enums: the members the GME platform names.
namespace torneTec.PlatformObjects
{
    /// <summary>
    /// Sort orders of the property grid categories.
    /// </summary>
    public enum CAT_SortOrders
    {
        Common = 1,
        GeneralSettings = 2,
        GMEInterface = 3
    }
}
