/*
 * Checks the dock on unusual input: packets from a component other than the default 100, a debug
 * vector sent twice and then a resize, a link that refuses or fails commands, focus text that does
 * not parse, and buttons used while disconnected. Each test connects a link through MainView,
 * feeds packets or clicks controls, then waits with WaitFor until the printed lines or the rows
 * settle.
 */
using System;
using gdGCS;
using gdGCS.GDMavlink;
using MavLinkNet;
using Xunit;

namespace PhaseOnePlugin.Tests
{
    public class EdgeCaseTests : DockFixture
    {
        // A vehicle that refuses every command, or whose link fails on a fast command.
        class RefusingLink : MAVConnection
        {
            /// <summary>
            /// Prints the command through the base link, so the test still sees it go out, then
            /// returns false as a refusal; the base's short overload calls this virtual one, so it
            /// refuses too.
            /// </summary>
            public override bool DoCommand(byte systemId, byte componentId, MavCmd command, float p1, float p2, float p3, float p4, float p5, float p6, float p7, int timeout)
            {
                base.DoCommand(systemId, componentId, command, p1, p2, p3, p4, p5, p6, p7, timeout);
                return false;
            }

            public override void DoCommandFast(MavCmd command, float p1, float p2, float p3, float p4, float p5, float p6, float p7) =>
                throw new TimeoutException();
        }

        [Fact]
        public void PacketsFromOtherComponentsChangeNothing()
        {
            MainView.Connect(Link);
            // Component 1 is not the default 100, so rows 0 and 7 (heartbeat), 2 and 11 (capture
            // status) and 12 (captured image) must stay at 0.
            Receive(new UasHeartbeat { Type = MavType.Camera, SystemStatus = MavState.Active }, 1);
            Receive(new UasCameraCaptureStatus { AvailableCapacity = 512, ImageCount = 42 }, 1);
            Receive(new UasCameraImageCaptured { CaptureResult = 0 }, 1);
            Receive(Vector("PH1_FOCUS", 5, 1, 100));

            // PH1_FOCUS is shown after the heartbeat rows in the same tick.
            WaitFor(() => Row(13) == "5");
            Assert.All(new[] { 0, 2, 7, 11, 12 }, id => Assert.Equal("0", Row(id)));
        }

        [Fact]
        public void DebugVectorIsShownOnceThenReplacedAndKeptOnResize()
        {
            MainView.Connect(Link);
            Receive(Vector("PH1_STORE", 10, 20, 30));
            // The second condition shows that the dock took the vector out of CurrentState once
            // shown, so the next one is seen as new.
            WaitFor(() => Row(12) == "30" && Link.CurrentState.getDebugPacket("PH1_STORE") == null);

            Receive(Vector("PH1_STORE", 11, 21, 31));
            WaitFor(() => Row(12) == "31");
            // Row finds labels by name each time, so after the resize it reads the rebuilt labels;
            // this reference lets the test check that the old label is gone.
            var oldLabel = Dock.Controls.Find("value10", true)[0];
            Dock.Width += 40;
            Assert.Equal(new[] { "11", "21", "31" }, new[] { Row(10), Row(11), Row(12) });
            Assert.True(oldLabel.IsDisposed);
        }

        [Fact]
        public void RefusedCommandsReportTheirOwnFailures()
        {
            MainView.Connect(new RefusingLink());
            Click("BTN_FormatSdCard");
            WaitFor(() => Printed.Contains("GCS: StorageFormat command failed."));
            // The first step's failure message comes before the STORAGE_FORMAT line, so a refused
            // first step does not stop the second.
            Assert.Contains("GCS: Card format command failed.\nCOMMAND STORAGE_FORMAT", Printed);

            Click("BTN_TriggerCamera");
            WaitFor(() => Printed.Contains("GCS: Camera trigger command failed"));
            ClickFocusButton("+");
            WaitFor(() => Printed.Contains("GCS: Set camera focus command failed"));
            Assert.DoesNotContain("succeed", Printed);
        }

        [Fact]
        public void FocusTextThatDoesNotParseSendsNothing()
        {
            MainView.Connect(Link);
            FocusBox.Value = "far";
            PressEnterInFocusBox();
            FocusBox.Value = "2";
            PressEnterInFocusBox();

            // The trailing space keeps a value such as 20 from matching; the single COMMAND line
            // shows that "far" sent nothing.
            WaitFor(() => Printed.Contains("SET_CAMERA_FOCUS 3 2 "));
            Assert.Single(Printed.Split('\n'), line => line.StartsWith("COMMAND"));
        }

        [Fact]
        public void WithoutConnectionButtonsSendNothing()
        {
            MainView.Connect(Link);
            // MainView still holds the link after the disconnect, marked not connected, so the
            // clicks below could reach it; the single COMMAND line at the end shows none did.
            MainView.Disconnect();
            foreach (var button in new[] { "BTN_TriggerCamera", "BTN_FormatSdCard", "BTN_TurnPayloadOn", "BTN_TurnPayloadOff" })
                Click(button);
            PressEnterInFocusBox();

            MainView.Connect(Link);
            Click("BTN_TriggerCamera");
            WaitFor(() => Printed.Contains("DO_DIGICAM_CONTROL"));
            Assert.Single(Printed.Split('\n'), line => line.StartsWith("COMMAND"));
        }
    }
}
