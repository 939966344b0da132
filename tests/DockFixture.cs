using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using gdGCS;
using gdGCS.Forms.CustomControls;
using gdGCS.GDMavlink;
using MavLinkNet;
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
        protected readonly MAVConnection Link = new MAVConnection();
        readonly Form window = new Form();
        readonly StringWriter output = new StringWriter();
        readonly TextWriter console = Console.Out;
        readonly TextWriter printer;

        protected DockFixture()
        {
            Console.SetOut(output);
            printer = Console.Out;
            Plugin.Run();
            Dock = (PhaseOneDock)Plugin.pluginUI;
            window.Controls.Add(Dock);
            window.Show();
        }

        // Console.Out is synchronized on itself, and the link prints from other threads. Lines end
        // in "\n" whatever the platform.
        protected string Printed
        {
            get { lock (printer) return output.ToString().Replace("\r", ""); }
        }

        protected void Receive(UasMessage message, byte componentId = 100) =>
            Link.ReceivePacket(new MavLinkPacketBase { ComponentId = componentId, Message = message });

        protected static UasDebugVect Vector(string name, float x, float y, float z) =>
            new UasDebugVect { Name = name, X = x, Y = y, Z = z };

        protected void Click(string buttonName) => ((Button)Dock.Controls.Find(buttonName, true)[0]).PerformClick();

        protected InteractiveTextBox FocusBox => (InteractiveTextBox)Dock.Controls.Find("ITB_SetFocus", true)[0];

        protected void ClickFocusButton(string text) => FocusBox.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();

        // Enter in the focus box's text box commits its value.
        protected void PressEnterInFocusBox() =>
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(FocusBox.Controls.OfType<TextBox>().Single(), new object[] { new KeyEventArgs(Keys.Enter) });

        protected string Row(int id) => Dock.Controls.Find("value" + id, true)[0].Text;

        // Pumps the UI until the condition holds; the timer and the buttons work on other threads.
        protected void WaitFor(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition() && clock.Elapsed < TimeSpan.FromSeconds(10))
                Application.DoEvents();
            Assert.True(condition(), "timed out; printed:\n" + Printed);
        }

        // Gives the 1 s timer time for a few ticks, for checks that nothing happens.
        protected void PumpTicks()
        {
            var clock = Stopwatch.StartNew();
            while (clock.Elapsed < TimeSpan.FromSeconds(2.5))
                Application.DoEvents();
        }

        public void Dispose()
        {
            if (MainView.GetInstance().IsConnected)
                MainView.Disconnect();
            // Closing the window also unhooks the dock from MainView's static events.
            window.Close();
            Console.SetOut(console);
        }
    }
}
