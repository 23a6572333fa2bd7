// Stand-in for the host's DependencyInvokeBinding attribute: it holds its value.
namespace torneTec.Visualization.PropertyGrid
{
    using System;

    /// <summary>
    /// Binds the editing of a property to the value of another property.
    /// </summary>
    public class DependencyInvokeBindingAttribute : Attribute
    {
        /// <summary>
        /// Creates the attribute.
        /// </summary>
        /// <param name="PropertyName">The name of the property bound to.</param>
        /// <param name="Value">The value that property must have.</param>
        public DependencyInvokeBindingAttribute(string PropertyName, object Value)
        {
            this.PropertyName = PropertyName;
            this.Value = Value;
        }

        /// <summary>
        /// Gets the name of the property bound to.
        /// </summary>
        public string PropertyName { get; private set; }

        /// <summary>
        /// Gets the value that property must have.
        /// </summary>
        public object Value { get; private set; }
    }
}
