// Stand-in for the platform framework's WizardPages attribute: it holds its value.
namespace torneTec.PlatformObjects
{
    using System;

    /// <summary>
    /// The wizard pages that a platform supports.
    /// </summary>
    public class WizardPagesAttribute : Attribute
    {
        /// <summary>
        /// Creates the attribute.
        /// </summary>
        /// <param name="Pages">The supported pages.</param>
        public WizardPagesAttribute(SupportedPages Pages)
        {
            this.Pages = Pages;
        }

        /// <summary>
        /// Gets the supported pages.
        /// </summary>
        public SupportedPages Pages { get; private set; }
    }
}
