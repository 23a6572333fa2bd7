// Stand-in for the platform framework's MemorySegmentsControl: a plain control listing the memory segments it
// was given.
namespace torneTec.PlatformObjects.Controls
{
    using System.Windows.Forms;
    using torneTec.PlatformObjects.Common;

    /// <summary>
    /// Control showing memory segments.
    /// </summary>
    public class MemorySegmentsControl : UserControl
    {
        private ListBox m_List = new ListBox();

        /// <summary>
        /// Creates the control.
        /// </summary>
        public MemorySegmentsControl()
        {
            this.m_List.Dock = DockStyle.Fill;
            this.Controls.Add(this.m_List);
        }

        /// <summary>
        /// Shows the memory segments.
        /// </summary>
        /// <param name="MemorySegments">The memory segments to show.</param>
        public void InitData(PmMemorySegments MemorySegments)
        {
            this.m_List.Items.Clear();
            this.m_List.Items.AddRange(MemorySegments.Names);
        }
    }
}
