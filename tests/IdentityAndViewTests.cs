/*
 * Checks the GME platform's identity values, the wizard pages it provides for each purpose, and
 * how the component model and a WinForms PropertyGrid present its properties. The platform comes
 * from PlatformThread.NewPlatform, and every step that creates controls runs inside
 * PlatformThread.Run, on the thread that owns them.
 */
namespace torneTec.PlatformObjects.Tests
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using torneTec.InterfaceDefinitions.PlatformManagement;
    using torneTec.PlatformManagement.Automation;
    using torneTec.PlatformObjects.Common.Resources;
    using torneTec.PlatformObjects.Controls;
    using torneTec.PlatformObjects.ME;
    using torneTec.PlatformObjects.ME.Resources;
    using Xunit;

    /// <summary>
    /// Identity, wizard pages and the property view.
    /// </summary>
    public class IdentityAndViewTests
    {
        private GMEPlatform m_Platform = PlatformThread.NewPlatform();

        [Fact]
        public void Identity_IsGME()
        {
            // The WizardPagesAttribute on the class names the pages that the platform supports.
            WizardPagesAttribute pages = (WizardPagesAttribute)Attribute.GetCustomAttribute(typeof(GMEPlatform), typeof(WizardPagesAttribute));

            Assert.Equal(PlatformType.GME, ((IPmGMEPlatform)this.m_Platform).Type);
            Assert.Equal(new Guid("F3D1308F-A325-4AB0-9ED4-9B8337B20D0F"), this.m_Platform.DeviceGuid);
            Assert.Equal((int)SubModuleDevices.GME, this.m_Platform.SubModuleNumber);
            // Exactly these two flags, combined.
            Assert.Equal(SupportedPages.Connection | SupportedPages.General, pages.Pages);
        }

        /// <summary>
        /// Assumes the page's first child control is a ListBox of strings; any other control makes
        /// the cast throw.
        /// </summary>
        private static string[] Listed(Control Page)
        {
            return ((ListBox)Page.Controls[0]).Items.Cast<string>().ToArray();
        }

        [Fact]
        public void WizardPages_DependOnThePurpose()
        {
            PlatformThread.Run(() =>
            {
                this.m_Platform.ReportDeviceProperties(new Dictionary<string, object> { { "MEInterfaces", new[] { "GME-1" } }, { "MemorySegments", new[] { "CAL", "DATA" } } });
                this.m_Platform.InterfaceSelection.SelectedInterface = "GME-1";
                // The interface list is reported again after the selection, and the selection page
                // must list the new set.
                this.m_Platform.ReportDeviceProperties(new Dictionary<string, object> { { "MEInterfaces", new[] { "GME-1", "GME-2" } } });

                // For XGridConfiguration the interface selection page comes first, followed by the
                // Connection and General pages, matched by control name.
                object[] grid = this.m_Platform.ProvideWizardPages(WizardPurpose.XGridConfiguration, 0);
                Assert.Equal(new[] { "GME-1", "GME-2" }, Listed(Assert.IsType<DSMEInterfaceSelectionWizardPage>(grid[0])));
                Assert.Equal(new[] { "Connection", "General" }, grid.Skip(1).Select(page => ((Control)page).Name));

                // With the MemorySegments page number, only the segments control is returned, and
                // it lists the reported segments.
                object[] segments = this.m_Platform.ProvideWizardPages(WizardPurpose.CalibrationDataAccess2, (int)WizardPages.MemorySegments);
                Assert.Equal(new[] { "CAL", "DATA" }, Listed(Assert.IsType<MemorySegmentsControl>(Assert.Single(segments))));

                // Any other page number gives the two common pages without the segments control.
                object[] other = this.m_Platform.ProvideWizardPages(WizardPurpose.CalibrationDataAccess2, (int)WizardPages.MemorySegments + 1);
                Assert.Equal(new[] { "Connection", "General" }, other.Select(page => ((Control)page).Name));
                return 0;
            });
        }

        [Fact]
        public void PropertyView_ShowsTheResourceTexts()
        {
            // Only browsable properties count; ECUState itself is hidden and is shown through
            // ECUStateForPropertyGrid.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this.m_Platform, new Attribute[] { BrowsableAttribute.Yes });
            PropertyDescriptor ecuState = properties["ECUStateForPropertyGrid"];
            PropertyDescriptor selection = properties["InterfaceSelectionForPropertyGrid"];
            PropertyDescriptor settings = properties["GeneralSettings"];

            Assert.Equal(MeResources.IDS_DISPLAY_NAME_Property_ECUState, ecuState.DisplayName);
            Assert.Equal(MeResources.IDS_DESCRIPTION_Property_ECUState, ecuState.Description);
            Assert.Equal(CommonResources.IDS_CATEGORY_COMMON, ecuState.Category);
            Assert.Equal(MeResources.IDS_CATEGORY_GMEInterfaceSelection, selection.Category);
            Assert.Equal(CommonResources.IDS_CATEGORY_GENERAL_SETTINGS, settings.Category);
            Assert.Null(properties["ECUState"]);
            // The GeneralSettings converter expands into eight child properties in the grid.
            Assert.Equal(8, settings.Converter.GetProperties(this.m_Platform.GeneralSettings).Count);
        }

        [Fact]
        public void PropertyGrid_ShowsThePlatform()
        {
            PlatformThread.Run(() =>
            {
                this.m_Platform.ReportDeviceProperties(new Dictionary<string, object> { { "ECUState", GMEState.Operational } });
                using (Form form = new Form())
                {
                    // The grid sits in a form that is shown, and DoEvents pumps its messages so
                    // the grid items exist before the selected item is read.
                    PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = this.m_Platform };
                    form.Controls.Add(grid);
                    form.Show();
                    grid.ExpandAllGridItems();
                    Application.DoEvents();
                    // The item selected by default sits in the Common category.
                    Assert.Equal(CommonResources.IDS_CATEGORY_COMMON, grid.SelectedGridItem.Parent.Label);
                }
                return 0;
            });
        }
    }
}
