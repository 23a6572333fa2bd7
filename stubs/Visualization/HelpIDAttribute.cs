// Stand-in for the host's HelpID attribute: it holds its value.
namespace torneTec.Visualization
{
    using System;

    /// <summary>
    /// The help id of a property.
    /// </summary>
    public class HelpIDAttribute : Attribute
    {
        /// <summary>
        /// Creates the attribute.
        /// </summary>
        /// <param name="HelpID">The help id.</param>
        public HelpIDAttribute(uint HelpID)
        {
            this.HelpID = HelpID;
        }

        /// <summary>
        /// Gets the help id.
        /// </summary>
        public uint HelpID { get; private set; }
    }
}
