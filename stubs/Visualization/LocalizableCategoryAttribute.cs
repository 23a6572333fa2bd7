// Stand-in for the host's LocalizableCategory attribute: the category text is read by its key from the named
// resources of the named assembly.
namespace torneTec.Visualization
{
    using System.ComponentModel;
    using System.Reflection;
    using System.Resources;

    /// <summary>
    /// A category whose text is read from resources.
    /// </summary>
    public class LocalizableCategoryAttribute : CategoryAttribute
    {
        private string m_BaseName;
        private string m_Assembly;

        /// <summary>
        /// Creates the attribute.
        /// </summary>
        /// <param name="Key">The resource key of the text.</param>
        /// <param name="BaseName">The base name of the resources.</param>
        /// <param name="Assembly">The name of the assembly holding the resources.</param>
        /// <param name="SortOrder">The sort order of the category.</param>
        public LocalizableCategoryAttribute(string Key, string BaseName, string Assembly, int SortOrder)
            : base(Key)
        {
            this.m_BaseName = BaseName;
            this.m_Assembly = Assembly;
        }

        /// <summary>
        /// Reads the text of the key.
        /// </summary>
        protected override string GetLocalizedString(string value)
        {
            return new ResourceManager(this.m_BaseName, Assembly.Load(this.m_Assembly)).GetString(value);
        }
    }
}
