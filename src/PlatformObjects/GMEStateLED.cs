namespace torneTec.PlatformObjects.ME
{
    using System;
    using System.Drawing;
    using torneTec.PlatformManagement.Automation;
    using torneTec.Visualization.PropertyGrid;

    /// <summary>
    /// Defines the LED display to show GME states.
    /// </summary>
    public class GMEStateLED : ILedDisplay
    {
        #region Field

        /// <summary>
        /// Only this value drives both colour and text; it is set once in the constructor, so this
        /// LED shows the state as it was when the display was built.
        /// </summary>
        GMEState m_ECUState;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="ECUState">The state to be displayed.</param>
        public GMEStateLED(GMEState ECUState)
        {
            this.m_ECUState = ECUState;
        }

        #endregion

        #region ILedDisplay

        /// <summary>
        /// Gets the element count.
        /// </summary>
        public int Count
        {
            // One element, so the index passed to GetColor and GetString is never used to pick
            // anything.
            get { return 1; }
        }

        /// <summary>
        /// Gets the cell alignment.
        /// </summary>
        public CellAlignment CellAlignment
        {
            get { return CellAlignment.Middle; }
        }

        /// <summary>
        /// Gets the <see cref="ImageTextRelation"/>.
        /// </summary>
        public ImageTextRelation ImageTextRelation
        {
            get { return ImageTextRelation.LedImageOnly; }
        }

        /// <summary>
        /// Returns the LED color of the given element.
        /// </summary>
        /// <param name="index">The LED element answering the given call.</param>
        /// <returns>Color to be displayed.</returns>
        public Color GetColor(int index)
        {
            switch (this.m_ECUState)
            {
                case GMEState.Paused: return System.Drawing.Color.Gray;
                case GMEState.Operational: return System.Drawing.Color.Green;
                // Any state other than Paused and Operational, including values outside the enum,
                // shows red.
                default: return System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Gets the string to be used by the element.
        /// </summary>
        /// <param name="index">The LED element answering the given call.</param>
        /// <returns>Name of the state.</returns>
        public string GetString(int index)
        {
            // Enum.GetName returns null for a value with no named member, so the text may be null.
            return Enum.GetName(m_ECUState.GetType(), this.m_ECUState);
        }

        #endregion
    }
}
