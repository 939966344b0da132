// Stand-in for the ground control station that loads the plug-in (the host program is not
// rebuilt): its plug-in interface, translations, message log, main view with its MAVLink link,
// and the text box control that the dock uses. The link writes each outgoing message or command
// as one line to standard output, and the vehicle it stands for accepts every command.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using DarkUI.Docking;
using gdGCS.GDMavlink;
using MavLinkNet;

namespace GDPlugin
{
    public interface IPlugin
    {
        DarkToolWindow pluginUI { get; set; }
        string Name { get; }
        string InsertAfter { get; }
        string MenuPath { get; }
        string gcsVersion { get; }
        bool isWidget { get; }
        bool isLicenseValidated { get; set; }
        void Run();
        void RunOnClose();
        void RunOnStart();
    }
}

namespace Localization
{
    // No translations ship, so every text is shown as given.
    public class LanguageProvider
    {
        public LanguageProvider(Type owner) { }

        public string GetResourceValue(string text) => text;
    }
}

namespace gdGCS
{
    public static class MessageColorManager
    {
        public static void AddMessage(string text, string source) => Console.WriteLine("{0}: {1}", source, text);
    }

    public class MainView
    {
        static readonly MainView instance = new MainView();

        public static MAVConnection MavConnection { get; private set; }

        public static event EventHandler Connected;
        public static event EventHandler Disconnected;

        public bool IsConnected { get; private set; }

        public static MainView GetInstance() => instance;

        public static void Connect(MAVConnection connection)
        {
            MavConnection = connection;
            instance.IsConnected = true;
            Connected?.Invoke(instance, EventArgs.Empty);
        }

        // The link object stays in MavConnection after a disconnect, only closed.
        public static void Disconnect()
        {
            instance.IsConnected = false;
            Disconnected?.Invoke(instance, EventArgs.Empty);
        }
    }
}

namespace gdGCS.GDMavlink
{
    public class MAVState
    {
        readonly ConcurrentDictionary<string, UasDebugVect> debugPackets = new ConcurrentDictionary<string, UasDebugVect>();

        public UasDebugVect getDebugPacket(string name) => debugPackets.TryGetValue(name, out var packet) ? packet : null;

        public void clearDebugPacket(string name) => debugPackets.TryRemove(name, out _);

        internal void SetDebugPacket(UasDebugVect packet) => debugPackets[packet.Name] = packet;
    }

    public class MAVConnection
    {
        public byte SystemId { get; set; } = 1;
        public byte ComponentId { get; set; } = 1;
        public MAVState CurrentState { get; } = new MAVState();

        public event EventHandler<MavLinkPacketBase> OnPacketReceived;

        public virtual void SendMessage(UasMessage message)
        {
            var fields = message.GetType().GetProperties().Where(p => p.Name != nameof(UasMessage.MessageId));
            Console.WriteLine("MESSAGE {0} {1}", (MavMessage)message.MessageId, string.Join(" ", fields.Select(p => p.Name + "=" + p.GetValue(message))));
        }

        public virtual void DoCommandFast(MavCmd command, float p1, float p2, float p3, float p4, float p5, float p6, float p7)
        {
            WriteCommand(SystemId, ComponentId, command, p1, p2, p3, p4, p5, p6, p7);
        }

        public virtual bool DoCommand(MavCmd command, float p1, float p2, float p3, float p4, float p5, float p6, float p7, int timeout)
        {
            return DoCommand(SystemId, ComponentId, command, p1, p2, p3, p4, p5, p6, p7, timeout);
        }

        public virtual bool DoCommand(byte systemId, byte componentId, MavCmd command, float p1, float p2, float p3, float p4, float p5, float p6, float p7, int timeout)
        {
            WriteCommand(systemId, componentId, command, p1, p2, p3, p4, p5, p6, p7);
            return true;
        }

        // Plays the link's part for a packet that arrives from the vehicle.
        public void ReceivePacket(MavLinkPacketBase packet)
        {
            if (packet.Message is UasDebugVect debugVector)
                CurrentState.SetDebugPacket(debugVector);
            OnPacketReceived?.Invoke(this, packet);
        }

        static void WriteCommand(byte systemId, byte componentId, MavCmd command, params float[] parameters)
        {
            Console.WriteLine("COMMAND {0} {1} to {2}/{3}", command, string.Join(" ", parameters), systemId, componentId);
        }
    }
}

namespace gdGCS.Forms.CustomControls
{
    // A main button, a text box committed with Enter, and -/+ buttons that step the value.
    public class InteractiveTextBox : UserControl
    {
        readonly Button mainButton = new Button { Dock = DockStyle.Left, Width = 40 };
        readonly TextBox valueBox = new TextBox { Dock = DockStyle.Fill };
        readonly Button decreaseButton = new Button { Dock = DockStyle.Right, Width = 20, Text = "-" };
        readonly Button increaseButton = new Button { Dock = DockStyle.Right, Width = 20, Text = "+" };

        public event EventHandler OnMainButtonClicked;
        public event EventHandler OnValueChanged;
        public event EventHandler OnIncreaseClicked;
        public event EventHandler OnDecreaseClicked;

        public InteractiveTextBox()
        {
            Controls.Add(valueBox);
            Controls.Add(decreaseButton);
            Controls.Add(increaseButton);
            Controls.Add(mainButton);
            mainButton.Click += (s, e) => OnMainButtonClicked?.Invoke(this, e);
            valueBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) OnValueChanged?.Invoke(this, e); };
            increaseButton.Click += (s, e) => Step(Increment, OnIncreaseClicked);
            decreaseButton.Click += (s, e) => Step(-Increment, OnDecreaseClicked);
        }

        public string ActionText { get => mainButton.Text; set => mainButton.Text = value; }
        public string Value { get => valueBox.Text; set => valueBox.Text = value; }
        public float Increment { get; set; }

        void Step(float by, EventHandler stepped)
        {
            if (float.TryParse(Value, out float value))
                Value = (value + by).ToString();
            stepped?.Invoke(this, EventArgs.Empty);
        }
    }
}
