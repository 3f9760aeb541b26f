/*
 * Exercises the SysConfig settings page against the config file it persists to, which all tests
 * share, so each test first deletes or rewrites it. A page is opened the way the host does it,
 * constructor then OnSelect. Controls are located by name and their state asserted, and saving is
 * checked by calling OnOk and reading a fresh page.
 */
using System.IO;
using System.Windows.Forms;
using Monitor;
using Xunit;

namespace CTIMonitor.Tests
{
    // The page as the host uses it: created, OnSelect() when shown, OnOk() when OK is pressed.
    // Its settings live in CTIMonitor.dll.config beside CTIMonitor.dll, which each test starts from.
    public class SysConfigTests
    {
        /// <summary>
        /// Appends .config to the path of the assembly holding SysConfig, so CTIMonitor.dll gives
        /// CTIMonitor.dll.config beside it.
        /// </summary>
        private static readonly string ConfigFile = typeof(SysConfig).Assembly.Location + ".config";

        private static T Find<T>(Form page, string name) where T : Control
        {
            // Searches nested containers too; [0] throws when no control has that name, and the
            // cast throws when it has another type.
            return (T)page.Controls.Find(name, true)[0];
        }

        private static SysConfig Open()
        {
            SysConfig page = new SysConfig();
            page.OnSelect();
            return page;
        }

        [Fact]
        public void FirstStartWithNothingStoredShowsAnEmptyPage()
        {
            // File.Delete does not throw when the file is already gone, so this simply leaves
            // nothing stored.
            File.Delete(ConfigFile);

            SysConfig page = Open();

            Assert.Equal("", Find<TextBox>(page, "tbxUseIP").Text);
            Assert.False(Find<CheckBox>(page, "chkRefreshInterval").Checked);
            Assert.False(Find<ComboBox>(page, "cbxRefreshInterval").Enabled);
        }

        [Fact]
        public void OpenShowsTheStoredSettings()
        {
            // The refresh flag is stored here in upper case, while the save test below expects
            // lower-case true and false to be written.
            File.WriteAllText(ConfigFile, "<configuration><appSettings>"
                + "<add key=\"CTIServerIP\" value=\"127.0.0.1\" />"
                + "<add key=\"ServiceInfoRefresh\" value=\"TRUE\" />"
                + "<add key=\"DeviceInterval\" value=\"2000\" />"
                + "</appSettings></configuration>");

            SysConfig page = Open();

            Assert.Equal("127.0.0.1", Find<TextBox>(page, "tbxUseIP").Text);
            Assert.True(Find<CheckBox>(page, "chkRefreshInterval").Checked);
            Assert.Equal("2000", Find<ComboBox>(page, "cbxRefreshInterval").Text);
            Assert.True(Find<ComboBox>(page, "cbxRefreshInterval").Enabled);
        }

        [Fact]
        public void OkSavesTheSettingsForTheNextOpen()
        {
            File.Delete(ConfigFile);
            SysConfig page = Open();
            Find<TextBox>(page, "tbxUseIP").Text = "localhost";
            Find<CheckBox>(page, "chkRefreshInterval").Checked = true;
            Find<ComboBox>(page, "cbxRefreshInterval").Text = "500";
            page.OnOk();

            SysConfig next = Open();

            Assert.Equal("localhost", Find<TextBox>(next, "tbxUseIP").Text);
            Assert.True(Find<CheckBox>(next, "chkRefreshInterval").Checked);
            Assert.Equal("500", Find<ComboBox>(next, "cbxRefreshInterval").Text);
            // These keys are read straight from the saved file through the page's indexer rather
            // than from a control.
            Assert.Equal("true", next["TrunkInfoRefresh"]);
            Assert.Equal("500", next["AgentInterval"]);
            Assert.Equal("false", next["UseVoiceBoard"]);

            Find<CheckBox>(next, "chkRefreshInterval").Checked = false;
            next.OnOk();

            Assert.Equal("false", Open()["ServiceInfoRefresh"]);
        }

        [Fact]
        public void TickingRefreshIntervalEnablesTheIntervalList()
        {
            File.Delete(ConfigFile);
            SysConfig page = Open();
            CheckBox box = Find<CheckBox>(page, "chkRefreshInterval");
            ComboBox list = Find<ComboBox>(page, "cbxRefreshInterval");

            // Setting Checked raises CheckedChanged at once, so Enabled can be asserted without
            // showing the form.
            box.Checked = true;
            Assert.True(list.Enabled);

            box.Checked = false;
            Assert.False(list.Enabled);
        }
    }
}
