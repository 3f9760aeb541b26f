// Stand-in for Core.Service.Plugin.Configuration, the base class of a settings page in the
// host program's plug-in framework; the host is not part of this project. It holds only what
// SysConfig uses: the plug-in's settings, kept in the appSettings of the plug-in assembly's
// own config file (CTIMonitor.dll.config beside CTIMonitor.dll).
using System.Configuration;
using System.Windows.Forms;

namespace Core.Service.Plugin
{
    public class Configuration : Form
    {
        private System.Configuration.Configuration settings = ConfigurationManager.OpenExeConfiguration(typeof(Configuration).Assembly.Location);

        public string this[string key]
        {
            get
            {
                KeyValueConfigurationElement element = this.settings.AppSettings.Settings[key];
                return element == null ? "" : element.Value;
            }
            set
            {
                this.settings.AppSettings.Settings.Remove(key);
                this.settings.AppSettings.Settings.Add(key, value);
            }
        }

        public virtual void OnSelect()
        {
        }

        public virtual void OnOk()
        {
            this.settings.Save();
        }
    }
}
