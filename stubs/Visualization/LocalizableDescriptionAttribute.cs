// Stand-in for the host's LocalizableDescription attribute: the description is read by its key from the named
// resources of the named assembly.
namespace torneTec.Visualization
{
    using System.ComponentModel;
    using System.Reflection;
    using System.Resources;

    /// <summary>
    /// A description that is read from resources.
    /// </summary>
    public class LocalizableDescriptionAttribute : DescriptionAttribute
    {
        private string m_BaseName;
        private string m_Assembly;

        /// <summary>
        /// Creates the attribute.
        /// </summary>
        /// <param name="Key">The resource key of the text.</param>
        /// <param name="BaseName">The base name of the resources.</param>
        /// <param name="Assembly">The name of the assembly holding the resources.</param>
        public LocalizableDescriptionAttribute(string Key, string BaseName, string Assembly)
            : base(Key)
        {
            this.m_BaseName = BaseName;
            this.m_Assembly = Assembly;
        }

        /// <summary>
        /// Gets the text of the key.
        /// </summary>
        public override string Description
        {
            get { return new ResourceManager(this.m_BaseName, Assembly.Load(this.m_Assembly)).GetString(this.DescriptionValue); }
        }
    }
}
