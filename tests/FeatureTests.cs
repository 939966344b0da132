/*
 * Checks each feature of the dock through DockFixture: telemetry vectors, heartbeats and capture
 * reports fill numbered rows; the buttons and the focus box send commands whose printed lines are
 * matched exactly; and disconnecting or closing the window stops the polling. Capture reports are
 * asserted straight after Receive, while rows fed by debug vectors are checked with WaitFor.
 */
using System.Linq;
using gdGCS;
using MavLinkNet;
using Xunit;

namespace PhaseOnePlugin.Tests
{
    public class FeatureTests : DockFixture
    {
        [Fact]
        public void TelemetryVectorsFillTheirRowsCutToInt()
        {
            MainView.Connect(Link);
            var names = new[] { "PH1_CAP", "PH1_ASI", "PH1_CL_ID", "PH1_STORE", "PH1_FOCUS" };
            // Name i fills rows 3i+1 to 3i+3: PH1_CAP gives 1.9, 2 and 3 in rows 1 to 3, and
            // PH1_FOCUS fills rows 13 to 15. Because 1.9 must show as 1, values are cut, not
            // rounded.
            for (int i = 0; i < names.Length; i++)
                Receive(Vector(names[i], 3 * i + 1.9f, 3 * i + 2, 3 * i + 3));

            WaitFor(() => Enumerable.Range(1, 15).All(id => Row(id) == id.ToString()));
            Assert.All(names, name => Assert.Null(Link.CurrentState.getDebugPacket(name)));
        }

        [Fact]
        public void CameraHeartbeatShowsStatusAndModel()
        {
            MainView.Connect(Link);
            Receive(new UasHeartbeat { Type = MavType.Camera, SystemStatus = MavState.Active });

            WaitFor(() => Row(0) == "Active" && Row(7) == "PhaseOne");
        }

        [Fact]
        public void CaptureReportsFillStorageAndCaptureRows()
        {
            MainView.Connect(Link);
            Receive(new UasCameraCaptureStatus { AvailableCapacity = 512.8f, ImageCount = 42 });
            // No WaitFor: the capture reports must reach their rows during Receive itself, and
            // 512.8 shows as 512.
            Assert.Equal("512", Row(11));
            Assert.Equal("42", Row(2));

            Receive(new UasCameraImageCaptured { CaptureResult = 1, FileUrl = "/card/IMG_0001.IIQ".ToCharArray() });
            Assert.Equal("/card/IMG_0001.IIQ", Row(12));
            Receive(new UasCameraImageCaptured { CaptureResult = 0 });
            Assert.Equal("Capture failed: 0", Row(12));
        }

        [Fact]
        public void TriggerTestSendsDigicamControl()
        {
            MainView.Connect(Link);
            Click("BTN_TriggerCamera");

            WaitFor(() => Printed.Contains("COMMAND DO_DIGICAM_CONTROL 0 0 0 0 1 0 1 to 1/1"));
        }

        [Fact]
        public void FormatStorageSendsBothSteps()
        {
            MainView.Connect(Link);
            Click("BTN_FormatSdCard");

            // This step goes to 255/100 rather than the link's 1/1, with p4 to p7 left as NaN.
            WaitFor(() => Printed.Contains("COMMAND STORAGE_FORMAT 1 1 1 NaN NaN NaN NaN to 255/100"));
            // StartsWith shows that PREFLIGHT_STORAGE is the first line printed, ahead of
            // STORAGE_FORMAT.
            Assert.StartsWith("COMMAND PREFLIGHT_STORAGE NaN 87342 NaN NaN NaN NaN NaN to 1/1", Printed);
            Assert.DoesNotContain("failed", Printed);
        }

        [Fact]
        public void PowerButtonsSendThePayloadCommand()
        {
            MainView.Connect(Link);
            Click("BTN_TurnPayloadOn");
            WaitFor(() => Printed.Contains("COMMAND DO_TRIGGER_CONTROL 1 0 0 0 0 0 0 to 1/1"));
            Click("BTN_TurnPayloadOff");
            WaitFor(() => Printed.Contains("COMMAND DO_TRIGGER_CONTROL 0 0 0 0 0 0 0 to 1/1"));
        }

        [Fact]
        public void FocusBoxSendsDistanceAndCopiesTheReportedOne()
        {
            MainView.Connect(Link);
            FocusBox.Value = "4.5";
            PressEnterInFocusBox();
            WaitFor(() => Printed.Contains("COMMAND SET_CAMERA_FOCUS 3 4.5 0 0 0 0 0 to 1/1\nGCS: Set camera focus succeed."));
            ClickFocusButton("+");
            // 4.5 plus one step gives 5.5, so the increment is 1; the - click brings the value
            // back and sends 4.5 a second time.
            WaitFor(() => Printed.Contains("SET_CAMERA_FOCUS 3 5.5 "));
            ClickFocusButton("-");
            WaitFor(() => Printed.Split('\n').Count(line => line.StartsWith("COMMAND SET_CAMERA_FOCUS 3 4.5 ")) == 2);

            Receive(Vector("PH1_FOCUS", 7.5f, 1, 100));
            WaitFor(() => Row(13) == "7");
            // The main button copies the reported 7.5 into the box whole, although row 13 shows it
            // cut to 7.
            ClickFocusButton(FocusBox.ActionText);
            Assert.Equal("7.5", FocusBox.Value);
        }

        [Fact]
        public void DisconnectStopsPollingAndPacketsAndZeroesRows()
        {
            MainView.Connect(Link);
            var status = new UasCameraCaptureStatus { AvailableCapacity = 512, ImageCount = 42 };
            Receive(status);
            MainView.Disconnect();
            Assert.All(Enumerable.Range(0, 16), id => Assert.Equal("0", Row(id)));

            Receive(status);
            Receive(Vector("PH1_CAP", 1, 2, 3));
            PumpTicks();
            Assert.Equal("0", Row(11));
            Assert.NotNull(Link.CurrentState.getDebugPacket("PH1_CAP"));
        }

        [Fact]
        public void ClosingTheWindowStopsPolling()
        {
            MainView.Connect(Link);
            Dock.FindForm().Close();
            Receive(Vector("PH1_CAP", 1, 2, 3));
            PumpTicks();
            // A vector still unconsumed after a few ticks shows that closing the form stopped the
            // polling.
            Assert.NotNull(Link.CurrentState.getDebugPacket("PH1_CAP"));
        }

        [Fact]
        public void SendConfigureAimsAtTheHostConnection()
        {
            Link.SystemId = 7;
            Link.ComponentId = 100;
            MainView.Connect(Link);
            IX_Protocol.DoSendConfigure(Link, IX_Protocol.IX_EXPOSURE_MODE.AUTO_MODE, 1000, 28, 100, 1);
            IX_Protocol.DoSendConfigure(null, IX_Protocol.IX_EXPOSURE_MODE.MANUAL_MODE, 1, 1, 1, 1);

            // Exactly one line: the ids come from the link, AUTO_MODE prints as Mode=1, and the
            // call with a null connection prints nothing.
            Assert.Equal("MESSAGE DigicamConfigure TargetSystem=7 TargetComponent=100 Mode=1 ShutterSpeed=1000 Aperture=28 Iso=100 ExposureType=1\n", Printed);
        }
    }
}
