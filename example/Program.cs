// Does the host's part for the plug-in: runs it, shows its tool window, and connects the
// stand-in MAVLink link while the window is open.
using System;
using System.Windows.Forms;
using gdGCS;
using gdGCS.GDMavlink;
using PhaseOnePlugin;

static class Program
{
    [STAThread]
    static void Main()
    {
        var plugin = new PhaseOne();
        plugin.RunOnStart();
        plugin.Run();

        var window = new Form { Text = plugin.pluginUI.DockText, AutoSize = true };
        window.Controls.Add(plugin.pluginUI);
        // The dock exists now, so it hooks the link's packets when the link connects.
        MainView.Connect(new MAVConnection());
        window.FormClosing += (s, e) => MainView.Disconnect();

        Application.Run(window);
        plugin.RunOnClose();
    }
}
