// Stand-in for the platform framework's DSMEInterfaceSelectionWizardPage: a plain page listing the available
// ME interfaces of the selection it was given.
namespace torneTec.PlatformObjects.ME
{
    using System.Windows.Forms;

    /// <summary>
    /// Wizard page to select the ME interface.
    /// </summary>
    public class DSMEInterfaceSelectionWizardPage : UserControl
    {
        /// <summary>
        /// Creates the page for the selection.
        /// </summary>
        /// <param name="InterfaceSelection">The interface selection to show.</param>
        public DSMEInterfaceSelectionWizardPage(PmMeInterfaceSelection InterfaceSelection)
        {
            ListBox list = new ListBox();
            list.Dock = DockStyle.Fill;
            list.Items.AddRange(InterfaceSelection.AvailableInterfaces);
            this.Controls.Add(list);
        }
    }
}
