/*
 * Plugin entry for the host ground station, exposing a fixed name, menu path and widget flag, with
 * Run building the dockable window.
 */
using DarkUI.Docking;
using GDPlugin;
using System.Windows.Forms;

namespace PhaseOnePlugin
{
    public class PhaseOne : IPlugin
    {
        public DarkToolWindow pluginUI { get; set; }
        public string Name => "PhaseOne Reporter";

        public string InsertAfter => "";

        public string MenuPath => "View/PhaseOne";

        public string gcsVersion => "1.5.0.x";

        public bool isWidget => true;

        public bool isLicenseValidated { get; set; }

        public void Run()
        {
            // Each call to Run replaces pluginUI with a fresh PhaseOneDock.
            pluginUI = new PhaseOneDock();
            this.pluginUI.SerializationKey = "PhaseOnePlugin";
        }

        public void RunOnClose()
        {
        }

        public void RunOnStart()
        {
        }

    }
}
