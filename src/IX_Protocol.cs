/*
 * Sends camera control messages over a MAVLink connection: exposure configuration, a shutter
 * trigger, a focus setting and storage formatting. Each method returns without sending when the
 * connection is null. The trigger, focus and format methods catch any exception and post a message
 * under the "GCS" source instead of passing it on. The methods hold no state of their own and can
 * be called in any order.
 */
using GDPlugin;
using Localization;
using System;
using System.Windows.Forms;
using DarkUI.Controls;
using gdGCS;
using gdGCS.GDMavlink;
using MavLinkNet;

namespace PhaseOnePlugin
{
    public static  class IX_Protocol
    {
        /// <summary>
        /// AUTO_MODE takes the implicit value 1, and the member's byte value is cast straight into
        /// the Mode field, so reordering members changes what is sent.
        /// </summary>
        public enum IX_EXPOSURE_MODE : byte
        {
            MANUAL_MODE = 0,
            AUTO_MODE
        }

        public static void DoSendConfigure(MAVConnection mavInterface, IX_EXPOSURE_MODE mode, ushort shutter_speed, byte aperture, byte iso, byte exposure_type)
        {
            if (mavInterface == null)
                return;

            // Target system and component IDs are read from MainView.MavConnection rather than
            // from the mavInterface argument.
            var uasMessage = new UasDigicamConfigure
            {
                TargetSystem = MainView.MavConnection.SystemId,
                TargetComponent = MainView.MavConnection.ComponentId,
                Mode = (byte)mode, // 目标相机的模式 0 Manual, 1Auto
                ShutterSpeed = shutter_speed,
                Aperture = aperture,
                Iso = iso,
                ExposureType = exposure_type
            };
            // There is no try/catch here, so an exception from SendMessage reaches the caller.
            mavInterface.SendMessage(uasMessage);
         
        }

        public static void DoTriggerCamera(MAVConnection mavInterface)
        {
            if (mavInterface == null)
                return;

            try
            {
                mavInterface.DoCommandFast(MavCmd.DO_DIGICAM_CONTROL, 0, 0, 0, 0, 1, 0, 1);
            }
            catch
            {
                MessageColorManager.AddMessage("Camera trigger command failed", "GCS");
            }
        }

        public static void DoSetCameraFocus(MAVConnection mavInterface, float focusLength)
        {
            if (mavInterface == null)
                return;

            try
            {
                mavInterface.DoCommandFast(MavCmd.SET_CAMERA_FOCUS, 3, focusLength , 0, 0, 0, 0, 0);

                // Posted as soon as DoCommandFast returns without throwing.
                MessageColorManager.AddMessage("Set camera focus succeed.", "GCS");
            }
            catch
            {
                MessageColorManager.AddMessage("Set camera focus command failed", "GCS");
            }
        }

        public static void DoFormatSdCard(MAVConnection mavInterface)
        {
            if (mavInterface == null)
                return;
            try
            {
           // A false return is turned into an exception so that both failure paths end at the same
           // message in the catch.
           if( !mavInterface.DoCommand(MavCmd.PREFLIGHT_STORAGE, float.NaN, 87342, float.NaN, float.NaN, float.NaN, float.NaN, float.NaN, 10))
              throw new System.Exception();   
            }
            catch
            {
                MessageColorManager.AddMessage("Card format command failed.", "GCS");
            }
            // Runs whether or not the first command succeeded, because each command has its own
            // try/catch and reports only its own failure.
            try
            {
                if(!mavInterface.DoCommand(255, 100, MavCmd.STORAGE_FORMAT, 1, 1, 1, float.NaN, float.NaN,float.NaN,float.NaN,10))
                    throw new System.Exception();
            }
            catch
            {
                MessageColorManager.AddMessage("StorageFormat command failed.", "GCS");
            }
        }

    }
}
