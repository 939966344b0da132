using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using gdGCS;
using PhaseOnePlugin;
using Xunit;

// MainView is static and shared by every dock, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhaseOnePlugin.Tests
{
    /// <summary>
    /// Does the host's part for one test: runs the plug-in, shows its dock in a window and
    /// captures what the link and the message log print.
    /// </summary>
    public abstract class DockFixture : IDisposable
    {
        protected readonly PhaseOne Plugin = new PhaseOne();
        protected readonly PhaseOneDock Dock;
        readonly Form window = new Form();
        readonly StringWriter output = new StringWriter();
        readonly TextWriter console = Console.Out;

        protected DockFixture()
        {
            Console.SetOut(output);
            Plugin.Run();
            Dock = (PhaseOneDock)Plugin.pluginUI;
            window.Controls.Add(Dock);
            window.Show();
        }

        protected string Printed => output.ToString();

        protected string Row(int id) => Dock.Controls.Find("value" + id, true)[0].Text;

        // Pumps the UI until the condition holds; the timer and the buttons work on other threads.
        protected void WaitFor(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition() && clock.Elapsed < TimeSpan.FromSeconds(10))
                Application.DoEvents();
            Assert.True(condition(), "timed out; printed:\n" + Printed);
        }

        public void Dispose()
        {
            if (MainView.GetInstance().IsConnected)
                MainView.Disconnect();
            window.Close();
            // Docks of earlier tests must not answer the next test's Connected event.
            foreach (var name in new[] { "Connected", "Disconnected" })
                typeof(MainView).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Console.SetOut(console);
        }
    }
}
