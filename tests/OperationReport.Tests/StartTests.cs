using System.IO;
using System.Windows.Forms;
using Milavel.General.ComFramework.Configurations;
using Milavel.Solution.Common.Framework.Definitions;
using Milavel.Solution.Project.OperationReport.Main.UIs.Mains;
using Xunit;

namespace OperationReport.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            TestSupport.Init();
        }

        [Fact]
        public void MainShowsTheMainFormAndItsEndWritesTheConfigurations()
        {
            // The files are removed so that finding them afterwards shows the program's end wrote
            // them.
            File.Delete(CcConstUtil.COMMON_CONFIGURATION_PATH);
            File.Delete(CcConstUtil.OPERATION_CONFIGURATION_PATH);
            bool shown = false;
            bool registered = false;

            TestSupport.Start(form =>
            {
                shown = true;
                // This is checked while the form is open, so the configuration is registered
                // before the form is shown.
                registered = CgConfigurationManager.Global["OPERATION_CONFIGURATION_KEY"] != null;
                form.Close();
            });

            Assert.True(shown);
            Assert.True(registered);
            Assert.True(File.Exists(CcConstUtil.COMMON_CONFIGURATION_PATH));
            Assert.Contains("<Directory>", File.ReadAllText(CcConstUtil.OPERATION_CONFIGURATION_PATH));
        }
    }
}
