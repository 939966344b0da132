// Stand-in for the MavLinkNet library (not served by the package registry): the packet, the
// messages and the enums that the plug-in uses, with MAVLink's own ids and values. Nothing here
// reads or writes the wire format; the host stand-in's link passes these objects as they are.

namespace MavLinkNet
{
    public enum MavMessage
    {
        Heartbeat = 0,
        DigicamConfigure = 154,
        DebugVect = 250,
        CameraCaptureStatus = 262,
        CameraImageCaptured = 263
    }

    public enum MavCmd
    {
        DO_DIGICAM_CONTROL = 203,
        PREFLIGHT_STORAGE = 245,
        STORAGE_FORMAT = 526,
        SET_CAMERA_FOCUS = 532,
        DO_TRIGGER_CONTROL = 2003
    }

    public enum MavType
    {
        Camera = 30
    }

    public enum MavState
    {
        Uninit,
        Boot,
        Calibrating,
        Standby,
        Active,
        Critical,
        Emergency,
        Poweroff,
        FlightTermination
    }

    public class MavLinkPacketBase
    {
        public byte ComponentId { get; set; }
        public UasMessage Message { get; set; }
    }

    public abstract class UasMessage
    {
        protected UasMessage(MavMessage id)
        {
            MessageId = (int)id;
        }

        public int MessageId { get; }
    }

    public class UasHeartbeat : UasMessage
    {
        public UasHeartbeat() : base(MavMessage.Heartbeat) { }
        public MavType Type { get; set; }
        public MavState SystemStatus { get; set; }
    }

    public class UasCameraCaptureStatus : UasMessage
    {
        public UasCameraCaptureStatus() : base(MavMessage.CameraCaptureStatus) { }
        public float AvailableCapacity { get; set; }
        public int ImageCount { get; set; }
    }

    public class UasCameraImageCaptured : UasMessage
    {
        public UasCameraImageCaptured() : base(MavMessage.CameraImageCaptured) { }
        public sbyte CaptureResult { get; set; }
        public char[] FileUrl { get; set; }
    }

    public class UasDebugVect : UasMessage
    {
        public UasDebugVect() : base(MavMessage.DebugVect) { }
        public string Name { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
    }

    public class UasDigicamConfigure : UasMessage
    {
        public UasDigicamConfigure() : base(MavMessage.DigicamConfigure) { }
        public byte TargetSystem { get; set; }
        public byte TargetComponent { get; set; }
        public byte Mode { get; set; }
        public ushort ShutterSpeed { get; set; }
        public byte Aperture { get; set; }
        public byte Iso { get; set; }
        public byte ExposureType { get; set; }
    }
}
