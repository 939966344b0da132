/*
 * A dockable panel that shows camera status reported over MAVLink and sends camera and payload
 * commands. On connect it subscribes to packet events and starts a one-second timer. Each tick
 * reads five named debug vectors from the connection state, copies their three components into
 * numbered report rows, then clears them. Heartbeat, capture-status and image-captured packets
 * from component 100 update rows as they arrive. Row values live in ReportFields and are mirrored
 * into "value{id}" labels, which CreateGrid rebuilds from that list. Buttons and the focus box
 * queue their commands on the thread pool instead of sending them on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DarkUI.Controls;
using DarkUI.Docking;
using gdGCS.Forms.CustomControls;
using Localization;
using Microsoft.Win32;
using MavLinkNet;
using System.IO;
using System.Timers;
using System.Threading;


namespace PhaseOnePlugin

{
    public class PhaseOneDock : DarkToolWindow
    {
        private PictureBox LogoPicture;
        private InteractiveTextBox setFocusControl;
        private TableLayoutPanel ReporterTable;
        /// <summary>
        /// Each entry is (row id, localized label, current value text); the id is also the suffix
        /// of the row's label names, and lookups go by id rather than list position.
        /// </summary>
        private List<Tuple<int, string, string>> ReportFields;
        private Panel MiddlePanelDivider;
        private Panel TopPanelDivider;
        private Panel MiddlePanelSpacer;
        private TableLayoutPanel ActionButtonsGrid;
        private DarkButton BTN_TriggerCamera;
        private DarkButton BTN_FormatSdCard;
        private System.Timers.Timer updateTimer;
        /// <summary>
        /// MinValue means no camera heartbeat has been seen yet, and OnReportRequest then leaves
        /// the status row alone.
        /// </summary>
        DateTime lastCameraHeartbeat = DateTime.MinValue;
        private DarkButton BTN_TurnPayloadOn;
        private DarkButton BTN_TurnPayloadOff;
        private UasCameraCaptureStatus _camCaptureStatus;
        private UasHeartbeat _cam_heart_beat;
        private UasDebugVect PH1_CAP;
        private UasDebugVect PH1_ASI;
        private UasDebugVect PH1_FOCUS;
        private UasDebugVect PH1_CL_ID;
        private UasDebugVect PH1_STORE;
        /// <summary>
        /// Localizes the row labels and button texts from resources keyed by the English strings.
        /// </summary>
        LanguageProvider L = new LanguageProvider(typeof(PhaseOneDock));
        public PhaseOneDock()
        {

            // Order matters: InitializeComponent creates the controls HookEvents subscribes to,
            // the timer must exist before HookEvents enables it, and InitFields must fill
            // ReportFields before CreateGrid builds rows from it.
            InitializeComponent();
            this.ReportFields = new List<Tuple<int, string, string>>();

            this.updateTimer = new System.Timers.Timer();
            // Interval is in milliseconds, so the debug packets are polled once a second.
            this.updateTimer.Interval = 1000;
            this.updateTimer.Enabled = false;

            // If a link is already up, HookEvents enables the timer straight away.
            this.HookEvents();
            this.InitFields();
            this.CreateGrid();
        }

        private void InitFields()
        {
            // Ids 0 to 15 are added in order, so each row's id equals its position in the grid.
            this.ReportFields.Add(Tuple.Create(0, L.GetResourceValue("System status:"), "0"));
            this.ReportFields.Add(Tuple.Create(1, L.GetResourceValue("Remaining captures:"), "0"));

            this.ReportFields.Add(Tuple.Create(2, L.GetResourceValue("Successful captures:"), "0"));
            this.ReportFields.Add(Tuple.Create(3, L.GetResourceValue("Missed captures:"), "0"));
            this.ReportFields.Add(Tuple.Create(4, L.GetResourceValue("Aperture:"), "0"));
            this.ReportFields.Add(Tuple.Create(5, L.GetResourceValue("Shutter speed:"), "0"));
            this.ReportFields.Add(Tuple.Create(6, L.GetResourceValue("ISO value:"), "0"));
            this.ReportFields.Add(Tuple.Create(7, L.GetResourceValue("Camera model ID:"), "0"));

            this.ReportFields.Add(Tuple.Create(8, L.GetResourceValue("Lens brand ID:"), "0"));
            this.ReportFields.Add(Tuple.Create(9, L.GetResourceValue("Lens focal length:"), "0"));
            this.ReportFields.Add(Tuple.Create(10, L.GetResourceValue("Images capacity:"), "0"));
            this.ReportFields.Add(Tuple.Create(11, L.GetResourceValue("Storage capacity(Mb):"), "0"));
            this.ReportFields.Add(Tuple.Create(12, L.GetResourceValue("Storage status:"), "0"));
            this.ReportFields.Add(Tuple.Create(13, L.GetResourceValue("Focus distance(m):"), "0"));
            this.ReportFields.Add(Tuple.Create(14, L.GetResourceValue("Focus distance min(m):"), "0"));
            this.ReportFields.Add(Tuple.Create(15, L.GetResourceValue("Focus distance max(m):"), "0"));
        }
        private void ResetFields()
        {
            // Every row is reset through the int overload, so text rows such as system status also
            // show "0" after a disconnect.
            for (int i = 0; i < ReportFields.Count; i++)
            {
                this.UpdateValue(ReportFields[i].Item1, 0);
            }

        }
        /// <summary>
        /// Runs on a thread-pool thread from the timer; label updates go through Invoke inside
        /// ChangeTableValueByID.
        /// </summary>
        private void OnReportRequest()
        {
            if (gdGCS.MainView.MavConnection == null) { return; }
            if (gdGCS.MainView.GetInstance().IsConnected == false) { return; }
            
            try
            {
                UasDebugVect debugVector = null;
                debugVector = gdGCS.MainView.MavConnection.CurrentState.getDebugPacket("PH1_CAP");
                
				
                if (debugVector != null)
                {
                    PH1_CAP = debugVector;
                    // The casts truncate toward zero, so an X of 2.8 shows as "2".
                    this.UpdateValue(1, (int)(PH1_CAP.X));
                    this.UpdateValue(2, (int)(PH1_CAP.Y));
                    this.UpdateValue(3, (int)(PH1_CAP.Z));
                    // Clearing after reading means each packet is shown once; if the vehicle stops
                    // sending it, the rows keep their last values.
                    gdGCS.MainView.MavConnection.CurrentState.clearDebugPacket("PH1_CAP");
                }
                debugVector = gdGCS.MainView.MavConnection.CurrentState.getDebugPacket("PH1_ASI");
                if (debugVector != null)
                {
                    PH1_ASI = debugVector;
                    this.UpdateValue(4, (int)(PH1_ASI.X));
                    this.UpdateValue(5, (int)(PH1_ASI.Y));
                    this.UpdateValue(6, (int)(PH1_ASI.Z));
                    gdGCS.MainView.MavConnection.CurrentState.clearDebugPacket("PH1_ASI");
                }
                debugVector = gdGCS.MainView.MavConnection.CurrentState.getDebugPacket("PH1_CL_ID");
                
                if (debugVector != null)
                {
                    PH1_CL_ID = debugVector;
                    this.UpdateValue(7, (int)(PH1_CL_ID.X));
                    this.UpdateValue(8, (int)(PH1_CL_ID.Y));
                    this.UpdateValue(9, (int)(PH1_CL_ID.Z));
                    gdGCS.MainView.MavConnection.CurrentState.clearDebugPacket("PH1_CL_ID");
                } else if (lastCameraHeartbeat != DateTime.MinValue)
                {
                    if ((DateTime.Now - lastCameraHeartbeat).TotalSeconds < 10)
                    {    
                        this.UpdateValue(7, "PhaseOne");
                        this.UpdateValue(0, _cam_heart_beat.SystemStatus.ToString());
                    }
                    else
                    {
                        this.UpdateValue(0, "Connection Lost");
                    }
                }
                debugVector = gdGCS.MainView.MavConnection.CurrentState.getDebugPacket("PH1_STORE");
                
                if (debugVector != null)
                {
                    PH1_STORE = debugVector;
                    this.UpdateValue(10, (int)(PH1_STORE.X));
                    this.UpdateValue(11, (int)(PH1_STORE.Y));
                    this.UpdateValue(12, (int)(PH1_STORE.Z));
                    gdGCS.MainView.MavConnection.CurrentState.clearDebugPacket("PH1_STORE");
                }
             
                debugVector = gdGCS.MainView.MavConnection.CurrentState.getDebugPacket("PH1_FOCUS");
                
                if (debugVector != null)
                {
                    PH1_FOCUS = debugVector;
                    this.UpdateValue(13, (int)(PH1_FOCUS.X));
                    this.UpdateValue(14, (int)(PH1_FOCUS.Y));
                    this.UpdateValue(15, (int)(PH1_FOCUS.Z));
                    gdGCS.MainView.MavConnection.CurrentState.clearDebugPacket("PH1_FOCUS");
                }
            }
            catch
            {

            }
        }
        private void BTN_TriggerCamera_Click(object sender, EventArgs e)
        {
            if (gdGCS.MainView.MavConnection == null) { return; }

            if (gdGCS.MainView.GetInstance().IsConnected == false) { return; }

            // The command is sent off the UI thread; the connection is re-read when the work item
            // runs.
            ThreadPool.QueueUserWorkItem(new WaitCallback(delegate (object state)
            {
                IX_Protocol.DoTriggerCamera(gdGCS.MainView.MavConnection);
            }));
        }
        private void BTN_FormatSdCard_Click(object sender, EventArgs e)
        {
            if (gdGCS.MainView.MavConnection == null) { return; }

            if (gdGCS.MainView.GetInstance().IsConnected == false) { return; }

            ThreadPool.QueueUserWorkItem(new WaitCallback(delegate (object state)
            {
                IX_Protocol.DoFormatSdCard(gdGCS.MainView.MavConnection);
            }));
        }


        private bool UpdateValue(int id, float value)
        {
            // "{0:F}" formats with two decimals in the current culture, and the replace forces a
            // dot, so 3.5 gives "3,50" in a comma culture and then "3.50".
            string valueStr = String.Format("{0:F}", value).Replace(',', '.');
            return this.UpdateValue(id, valueStr);
        }
        private bool UpdateValue(int id, int value)
        {
            return this.UpdateValue(id, value.ToString());
        }

        private bool UpdateValue(int id, string value)
        {
            // The && short-circuits: an unknown id touches neither store. If the handle is not
            // created yet, the list still gets the value and the label shows it when CreateGrid
            // next runs.
            return this.ChangeValueByID(id, value) && this.ChangeTableValueByID(id, value);
        }
        private bool ChangeTableValueByID(int id, string value)
        {
            // Invoke needs a window handle, so label updates before the handle exists are skipped
            // and reported as false.
            if (this.IsHandleCreated == false) { return false; }

            // Searches only the table's direct children by name; exactly one match is required.
            Control[] valueControl = this.ReporterTable.Controls.Find(String.Format("value{0}", id), false);


            if (valueControl.Length == 1)
            {
                // Invoke blocks the calling thread until the UI thread has set the text.
                this.Invoke(new MethodInvoker(() =>
                {
                    (valueControl[0] as Label).Text = value;
                }));
            }
            else
            {
                return false;
            }
            return true;
        }

        private bool ChangeValueByID(int id, string value)
        {
            int index = this.ReportFields.FindIndex(s => s.Item1 == id);


            if (index >= 0)
            {
                // Tuples are immutable, so the entry is replaced with the same id and label and
                // the new value.
                this.ReportFields[index] = Tuple.Create(id, this.ReportFields[index].Item2, value);
            }
            else
            {
                return false;
            }
            return true;
        }
    
        /// <summary>
        /// Called on every resize. The new labels take their text from ReportFields, so the rebuilt
        /// grid shows the latest values.
        /// </summary>
        private void CreateGrid()
        {
            // The existing labels are disposed and cleared first, so repeated resizes do not stack
            // duplicate rows or keep the old labels' window handles.
            for (int i = this.ReporterTable.Controls.Count - 1; i >= 0; i--)
            {
                this.ReporterTable.Controls[i].Dispose();
            }
            this.ReporterTable.Controls.Clear();
            // RowCount restarts at 0 and grows once per field, so each label pair lands in row
            // RowCount - 1.
            this.ReporterTable.RowCount = 0;
            this.ReporterTable.ColumnCount = 2;
            this.ReporterTable.ColumnStyles.Clear();
            this.ReporterTable.RowStyles.Clear();
            // The designer's 50/50 columns are replaced with a 70/30 split between label and
            // value.
            this.ReporterTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.ReporterTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            for (int i = 0; i < this.ReportFields.Count; i++)
            {
                Tuple<int, string, string> field = this.ReportFields[i];
                ReporterTable.RowCount++;
                ReporterTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
                this.ReporterTable.Controls.Add(
                    new Label()
                    {
                        Text = field.Item2,
                        Name = String.Format("name{0}", field.Item1),
                        Dock = DockStyle.Fill,
                        TextAlign = System.Drawing.ContentAlignment.MiddleRight
                    },
                    0, this.ReporterTable.RowCount - 1);


                this.ReporterTable.Controls.Add(
                    new Label()
                    {
                        Text = field.Item3,
                        Name = String.Format("value{0}", field.Item1),
                        Dock = DockStyle.Fill,
                        TextAlign = System.Drawing.ContentAlignment.MiddleCenter
                    },
                    1, this.ReporterTable.RowCount - 1);
            }
            // Rows are a fixed 20 px, so 16 fields give a 320 px table.
            this.ReporterTable.Height = this.ReporterTable.RowCount * 20;
        }
        private void HookEvents()
        {
            // Handlers are kept in locals so the exact same delegate instances can be removed when
            // the window closes.
            EventHandler onConnected = (sender, e) => { this.OnConnectEventHandle(); };
            EventHandler onDisconnected = (sender, e) => { this.OnDisconnectEventHandle(); };
            gdGCS.MainView.Connected += onConnected;
            gdGCS.MainView.Disconnected += onDisconnected;

            if (gdGCS.MainView.GetInstance().IsConnected)
            {
                this.updateTimer.Enabled = true;

            }
            else
            {
                this.updateTimer.Enabled = false;
            }
            // Elapsed fires on a thread-pool thread, not the UI thread.
            updateTimer.Elapsed += (sender, e) => { this.OnReportRequest(); };

            this.Resize += (sender, e) => { this.CreateGrid(); };
            // A closed panel lets go of the host's static events and of the current link, so it
            // does not come back to life on a later connect.
            this.WindowClosed += (sender, e) =>
            {
                this.updateTimer.Enabled = false;
                gdGCS.MainView.Connected -= onConnected;
                gdGCS.MainView.Disconnected -= onDisconnected;
                this.DisconnectFromMavlink();
            };

            this.BTN_TurnPayloadOn.Click += this.TurnPayload_On;
            this.BTN_TurnPayloadOff.Click += this.TurnPayload_Off;

            // Typing and both step buttons all go through SetFocusEvent, which reads the box's
            // current text.
            this.setFocusControl.OnValueChanged += this.SetFocusEvent;

            this.setFocusControl.OnIncreaseClicked += this.SetFocusEvent;
            this.setFocusControl.OnDecreaseClicked += this.SetFocusEvent;
            // Copies the last PH1_FOCUS X into the box without sending anything; before any focus
            // packet arrives it does nothing.
            this.setFocusControl.OnMainButtonClicked += (s, e) =>
            {
                if (PH1_FOCUS == null) { return; }
                (s as InteractiveTextBox).Value = PH1_FOCUS.X.ToString();
            };
        }

        private void SetFocusEvent(object sender, EventArgs e)
        {
            float newDistance;
            // Text that does not parse as a float in the current culture is ignored and no command
            // is sent.
            if (!float.TryParse((sender as InteractiveTextBox).Value, out newDistance)) { return; }

            if (gdGCS.MainView.MavConnection == null) { return; }

            if (gdGCS.MainView.GetInstance().IsConnected == false) { return; }
            try
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(delegate (object state)
                {
                    // newDistance is captured by the delegate, so the value parsed on the UI
                    // thread is the one sent.
                    IX_Protocol.DoSetCameraFocus(gdGCS.MainView.MavConnection, newDistance);
                }));
            }
            catch 
            { 
            
            }
        }



        /// <summary>
        /// Subscribes to packets, then starts polling.
        /// </summary>
        void OnConnectEventHandle()
        {
            this.ConnectToMavlink();
            this.updateTimer.Enabled = true;
        }

        void OnDisconnectEventHandle()
        {
            // Unsubscribes before resetting so no packet handler is subscribed while the rows are
            // zeroed.
            this.DisconnectFromMavlink();
            this.updateTimer.Enabled = false;
            this.ResetFields();
        }

        /// <summary>
        /// Binds to whichever connection object exists now; if it is null, nothing is subscribed
        /// and only the timer updates rows.
        /// </summary>
        void ConnectToMavlink()
        {
            if (gdGCS.MainView.MavConnection != null)
            {
                gdGCS.MainView.MavConnection.OnPacketReceived += MavConnection_OnPacketReceived;

            }
        }

        void DisconnectFromMavlink()
        {
            if (gdGCS.MainView.MavConnection != null)
            {
                gdGCS.MainView.MavConnection.OnPacketReceived -= MavConnection_OnPacketReceived;
            }
        }

        /// <summary>
        /// Runs on the thread that raises OnPacketReceived; label changes are marshalled through
        /// Invoke in ChangeTableValueByID.
        /// </summary>
        private void MavConnection_OnPacketReceived(object sender, MavLinkNet.MavLinkPacketBase e)
        {
            MavLinkNet.UasMessage message = e.Message;
            switch (message.MessageId)
            {
                case ((int)MavLinkNet.MavMessage.Heartbeat):
                    // Only packets from component id 100 are used; others are ignored.
                    if (e.ComponentId != 100) break;

                    // The heartbeat is stored whatever its type, but only a camera-type heartbeat
                    // refreshes the timestamp that OnReportRequest ages.
                    _cam_heart_beat = message as UasHeartbeat;
                    if (_cam_heart_beat.Type == MavType.Camera)
                    {
                        lastCameraHeartbeat = DateTime.Now;
                    }
                    break;

                case ((int)MavLinkNet.MavMessage.CameraCaptureStatus):
                    if (e.ComponentId != 100) break;
                    _camCaptureStatus = (UasCameraCaptureStatus)message;
                    // Rows 11 and 2 are also written by the PH1_STORE and PH1_CAP debug packets,
                    // so whichever arrives last is shown.
                    this.UpdateValue(11, (int)_camCaptureStatus.AvailableCapacity);
                    this.UpdateValue(2, _camCaptureStatus.ImageCount);
                    break;

                case ((int)MavLinkNet.MavMessage.CameraImageCaptured):
                    if (e.ComponentId != 100) break;
                    UasCameraImageCaptured camImageCaptured = (UasCameraImageCaptured)message;
                    // In MAVLink, CAMERA_IMAGE_CAPTURED uses capture_result 1 for success; any
                    // other value is shown as a failure code.
                    if (camImageCaptured.CaptureResult == 1)
                    {
                        // Joins the elements of FileUrl with no separator into one string for the
                        // storage status row.
                        this.UpdateValue(12, String.Join("", camImageCaptured.FileUrl));
                    }
                    else
                    {
                        this.UpdateValue(12, "Capture failed: " + camImageCaptured.CaptureResult.ToString());
                    }
                    break;

            }
        }

        private void TurnPayload_On(object sender, EventArgs e)
        {
            if (gdGCS.MainView.MavConnection == null) { return; }

            if (gdGCS.MainView.GetInstance().IsConnected == false) { return; }
            try
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(delegate (object state)
                {
                    // Sends DO_TRIGGER_CONTROL with 1 as its first parameter; TurnPayload_Off
                    // sends the same command with 0 there.
                    gdGCS.MainView.MavConnection.DoCommand(MavLinkNet.MavCmd.DO_TRIGGER_CONTROL, 1f, 0, 0, 0, 0, 0, 0, 10);
                }));
            }
            catch 
            { 
            }

        }
        private void TurnPayload_Off(object sender, EventArgs e)
        {
            if (gdGCS.MainView.MavConnection == null) { return; }

            if (gdGCS.MainView.GetInstance().IsConnected == false) { return; }
            try
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(delegate (object state)
                {
                    gdGCS.MainView.MavConnection.DoCommand(MavLinkNet.MavCmd.DO_TRIGGER_CONTROL, 0f, 0, 0, 0, 0, 0, 0, 10);
                }));
            }
            catch
            { 
            
            }

        }

        /// <summary>
        /// The two-row, 50/50 ReporterTable set here is replaced by CreateGrid. Controls docked Top
        /// are added bottom to top: the last one added docks first, so TopPanelDivider sits highest
        /// and ActionButtonsGrid lowest, matching the Location values.
        /// </summary>
        private void InitializeComponent()
        {
            this.LogoPicture = new System.Windows.Forms.PictureBox();
            this.setFocusControl = new gdGCS.Forms.CustomControls.InteractiveTextBox();
            this.ReporterTable = new System.Windows.Forms.TableLayoutPanel();
            this.MiddlePanelDivider = new System.Windows.Forms.Panel();
            this.TopPanelDivider = new System.Windows.Forms.Panel();
            this.MiddlePanelSpacer = new System.Windows.Forms.Panel();
            this.ActionButtonsGrid = new System.Windows.Forms.TableLayoutPanel();
            this.BTN_TriggerCamera = new DarkUI.Controls.DarkButton();
            this.BTN_FormatSdCard = new DarkUI.Controls.DarkButton();
            this.BTN_TurnPayloadOn = new DarkUI.Controls.DarkButton();
            this.BTN_TurnPayloadOff = new DarkUI.Controls.DarkButton();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPicture)).BeginInit();
            this.ActionButtonsGrid.SuspendLayout();
            this.SuspendLayout();

            this.LogoPicture.BackgroundImage = global::PhaseOnePlugin.Properties.Resources.Phase_one_logo;
            this.LogoPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.LogoPicture.Dock = System.Windows.Forms.DockStyle.Top;
            this.LogoPicture.Location = new System.Drawing.Point(0, 35);
            this.LogoPicture.Name = "LogoPicture";
            this.LogoPicture.Size = new System.Drawing.Size(233, 22);
            this.LogoPicture.TabIndex = 0;
            this.LogoPicture.TabStop = false;

            this.setFocusControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setFocusControl.ActionText = L.GetResourceValue("Set focus distance(m)");
            this.setFocusControl.Name = "ITB_SetFocus";
            this.setFocusControl.Value = "0";
            this.setFocusControl.Increment = 1F;

            this.ReporterTable.ColumnCount = 2;
            this.ReporterTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ReporterTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ReporterTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.ReporterTable.Location = new System.Drawing.Point(0, 72);
            this.ReporterTable.Name = "ReporterTable";
            this.ReporterTable.RowCount = 2;
            this.ReporterTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.ReporterTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.ReporterTable.Size = new System.Drawing.Size(233, 189);
            this.ReporterTable.TabIndex = 1;

            this.MiddlePanelDivider.Dock = System.Windows.Forms.DockStyle.Top;
            this.MiddlePanelDivider.Location = new System.Drawing.Point(0, 57);
            this.MiddlePanelDivider.Name = "MiddlePanelDivider";
            this.MiddlePanelDivider.Size = new System.Drawing.Size(233, 15);
            this.MiddlePanelDivider.TabIndex = 2;

            this.TopPanelDivider.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanelDivider.Location = new System.Drawing.Point(0, 25);
            this.TopPanelDivider.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.TopPanelDivider.Name = "TopPanelDivider";
            this.TopPanelDivider.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.TopPanelDivider.Size = new System.Drawing.Size(233, 10);
            this.TopPanelDivider.TabIndex = 3;

            this.MiddlePanelSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.MiddlePanelSpacer.Location = new System.Drawing.Point(0, 261);
            this.MiddlePanelSpacer.Name = "MiddlePanelSpacer";
            this.MiddlePanelSpacer.Size = new System.Drawing.Size(233, 15);
            this.MiddlePanelSpacer.TabIndex = 4;

            this.ActionButtonsGrid.ColumnCount = 2;
            this.ActionButtonsGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ActionButtonsGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ActionButtonsGrid.Controls.Add(this.BTN_TriggerCamera, 0, 0);
            this.ActionButtonsGrid.Controls.Add(this.BTN_FormatSdCard, 1, 0);
            this.ActionButtonsGrid.Controls.Add(this.BTN_TurnPayloadOn, 0, 1);
            this.ActionButtonsGrid.Controls.Add(this.BTN_TurnPayloadOff, 1, 1);
            this.ActionButtonsGrid.Controls.Add(this.setFocusControl, 0, 2);
            this.ActionButtonsGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.ActionButtonsGrid.Location = new System.Drawing.Point(0, 276);
            this.ActionButtonsGrid.Margin = new System.Windows.Forms.Padding(2);
            this.ActionButtonsGrid.Name = "ActionButtonsGrid";
            this.ActionButtonsGrid.RowCount = 3;
            this.ActionButtonsGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.ActionButtonsGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.ActionButtonsGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.ActionButtonsGrid.Size = new System.Drawing.Size(233, 81);
            this.ActionButtonsGrid.TabIndex = 5;

            this.BTN_TriggerCamera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTN_TriggerCamera.Location = new System.Drawing.Point(2, 2);
            this.BTN_TriggerCamera.Margin = new System.Windows.Forms.Padding(2);
            this.BTN_TriggerCamera.Name = "BTN_TriggerCamera";
            this.BTN_TriggerCamera.Padding = new System.Windows.Forms.Padding(4);
            this.BTN_TriggerCamera.Size = new System.Drawing.Size(112, 23);
            this.BTN_TriggerCamera.TabIndex = 0;
            this.BTN_TriggerCamera.Text = L.GetResourceValue("Trigger Test");
            this.BTN_TriggerCamera.Click += new System.EventHandler(this.BTN_TriggerCamera_Click);

            this.BTN_FormatSdCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTN_FormatSdCard.Location = new System.Drawing.Point(118, 2);
            this.BTN_FormatSdCard.Margin = new System.Windows.Forms.Padding(2);
            this.BTN_FormatSdCard.Name = "BTN_FormatSdCard";
            this.BTN_FormatSdCard.Padding = new System.Windows.Forms.Padding(4);
            this.BTN_FormatSdCard.Size = new System.Drawing.Size(113, 23);
            this.BTN_FormatSdCard.TabIndex = 1;
            this.BTN_FormatSdCard.Text = L.GetResourceValue("Format Storage");
            this.BTN_FormatSdCard.Click += new System.EventHandler(this.BTN_FormatSdCard_Click);

            this.BTN_TurnPayloadOn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTN_TurnPayloadOn.Location = new System.Drawing.Point(3, 30);
            this.BTN_TurnPayloadOn.Name = "BTN_TurnPayloadOn";
            this.BTN_TurnPayloadOn.Padding = new System.Windows.Forms.Padding(5);
            this.BTN_TurnPayloadOn.Size = new System.Drawing.Size(110, 21);
            this.BTN_TurnPayloadOn.TabIndex = 2;
            this.BTN_TurnPayloadOn.Text = L.GetResourceValue("Turn power on");

            this.BTN_TurnPayloadOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTN_TurnPayloadOff.Location = new System.Drawing.Point(119, 30);
            this.BTN_TurnPayloadOff.Name = "BTN_TurnPayloadOff";
            this.BTN_TurnPayloadOff.Padding = new System.Windows.Forms.Padding(5);
            this.BTN_TurnPayloadOff.Size = new System.Drawing.Size(111, 21);
            this.BTN_TurnPayloadOff.TabIndex = 3;
            this.BTN_TurnPayloadOff.Text = L.GetResourceValue("Turn power off");

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.ActionButtonsGrid);
            this.Controls.Add(this.MiddlePanelSpacer);
            this.Controls.Add(this.ReporterTable);
            this.Controls.Add(this.MiddlePanelDivider);
            this.Controls.Add(this.LogoPicture);
            this.Controls.Add(this.TopPanelDivider);
            this.DefaultDockArea = DarkUI.Docking.DarkDockArea.Right;
            this.DockText = "PhaseOne Reporter";
            this.Name = "PhaseOneDock";
            this.SerializationKey = "PhaseOneDock";
            this.Size = new System.Drawing.Size(233, 362);
            this.Tag = "PhaseOneDock";
            ((System.ComponentModel.ISupportInitialize)(this.LogoPicture)).EndInit();
            this.ActionButtonsGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
