/*
 * Checks the version text built from the assembly version and that the examples start page opens.
 */
using Telerik.WebControls.RadInputUtils;
using Xunit;

namespace RadControls.Tests
{
    public class SiteTests
    {
        [Fact]
        public void VersionPlaceholdersFillFromTheAssemblyVersion()
        {
            Assert.Equal("2_1_5 2.1.5.0", RadControl.Version.ToString("$M_$n_$b ") + RadControl.Version);
        }

        [Fact]
        public void ExamplesStartPageOpens()
        {
            Browser browser = new Browser().Open("Default.aspx");
            Assert.Equal("RadCalendar examples", browser.Document.DocumentNode.SelectSingleNode("//form/h1").InnerText);
        }
    }
}
