/*
 * Windows Forms tool that gives up to three motor driver boards fixed CANopen node IDs, finding
 * each board by its serial number. Clicking Configure reads the bridge MAC address from
 * calibration-file settings, connects to that bridge, starts the LSS service and puts every node
 * into pre-operational state. Each board is then selected by vendor ID, product code and a number
 * derived from its serial text, given its node ID and told to store it, in the order
 * Diffuser/Zoom, Focus/LLC, then DD/RingSpot. Any failure stops the run. Success restores
 * operational state and locks the Configure button, and closing the form releases the LSS service
 * and the bridge.
 */
namespace _6450_0112_Configurator
{
    using System.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using Zygo.Metrology.Can.ZygoCan.Bridge;
    using TestApps.MetroPro;
    using Zygo.Metrology.Can.Lss;
    using Zygo.Metrology.Can.DS301;

    /// <summary>
    /// configurationCompleted is the only state kept between clicks. The bridge and the LSS master
    /// are shared singletons that outlive any single click.
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Identity values that every board must match during selective LSS switching. Only the
        /// serial number differs between the three boards.
        /// </summary>
        private const int ZygoVendorId = 1869052250;
        private const int DualMotorProductCode = 645011201;
        /// <summary>
        /// Node IDs assigned to each board. They are logged in hexadecimal, so 64 appears as 40, 68
        /// as 44 and 70 as 46.
        /// </summary>
        private const byte FocusLlcNodeId = 64;
        private const byte DiffuserDiskRingSpotNodeId = 68;
        private const byte DiffuserDiskZoomNodeId = 70;

        private System.ComponentModel.Container components;
        private Label label1;
        private Label label3;
        private Button btnConfigure;
        private Label lblStatus;
        private Button btnCancel;
        private Label lblSerialNumberFocusLlc;
        private Label lblSerialNumberDdRingSpot;
        private CheckBox chkGpiAt;
        private TextBox txtSerialNumberFocusLlc;
        private TextBox txtSerialNumberDdRingSpot;
        private TextBox txtStatus;
        private TextBox txtSerialNumberDiffZoom;
        private Label lblSerialNumberDiffZoom;
        /// <summary>
        /// Set only at the end of a fully successful run. UpdateEnabledControls reads it to disable
        /// Configure and relabel Cancel as Exit.
        /// </summary>
        private bool configurationCompleted;

        public MainForm()
        {
            // The bridge singleton is initialized here, before any click can enumerate or connect.
            // An exception thrown here leaves the constructor and reaches the handler in Main.
            this.InitializeComponent();
            ZygoCanBridge.Instance.Initialize();
            // Runs with configurationCompleted false, so the designer's Cancel caption is replaced
            // with the Canc&el label.
            UpdateEnabledControls();
        }

        /// <summary>
        /// Steps run strictly in order. An early return leaves LSS running and nodes
        /// pre-operational until the form closes, and configurationCompleted stays false so
        /// Configure can be tried again.
        /// </summary>
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            txtStatus.Clear();

            // Attempt to read BridgeMacAddress from MPx and/or MP8 cal file settings
            BridgeMacAddress bridgeMacAddress = MpxSystemInfo.ParseCalFileMacAddress();
            // The MP8 settings are consulted only when the MPx lookup yields null.
            if (bridgeMacAddress == null)
            {
                bridgeMacAddress = Mp8SystemInfo.ParseCalFileMacAddress();
            }
            if (bridgeMacAddress == null)
            {
                txtStatus.AppendText("Error, unable to determine bridge address from MetroPro configuration." + Environment.NewLine);
                return;
            }

            // try to connect to bridge
            Connect(bridgeMacAddress);
            // Connect only reports failures to the status box and returns normally, so the run
            // stops here when no connection was made.
            if (ZygoCanBridge.Instance.IsConnected)
            {
                // Start LSS service
                txtStatus.AppendText("LSS service starting..." + Environment.NewLine);
                LssMaster.Instance.StartService();
            }
            else
            {
                // Nothing has been started at this point, so there is no LSS service or node state
                // to undo.
                return;
            }

            txtStatus.AppendText("CAN set state all nodes (pre-operational)." + Environment.NewLine);
            // In a CANopen NMT command, node ID 0 addresses every node, so the whole bus enters
            // pre-operational before the IDs are reassigned.
            ZygoCanBridge.Instance.SetNodeState(0, NmtCommand.EnterPreOperational);

            // Diffuser/Zoom reports success when its field is blank, which makes that board
            // optional. Focus/LLC has no such check, so a blank field there fails validation and
            // ends the run.
            bool status = ConfigureDiffuserZoom();
            if (!status)
            {
                return;
            }

            status = ConfigureFocusLlc();
            if (!status)
            {
                return;
            }

            // Only attempt to configure DD/RingSpot if the option is selected
            if (chkGpiAt.Checked)
            {
                status = ConfigureDiffuserDiskRingSpot();
                if (!status)
                {
                    return;
                }
            }

            // Shut down LSS service
            txtStatus.AppendText("LSS service terminating..." + Environment.NewLine);
            // The LSS service is shut down only on this success path.
            LssMaster.Instance.ShutdownService();

            txtStatus.AppendText("CAN set state all nodes (operational)." + Environment.NewLine);
            // A second broadcast to node 0 returns every node to operational once all selected
            // boards have their IDs.
            ZygoCanBridge.Instance.SetNodeState(0, NmtCommand.EnterOperational);

            txtStatus.AppendText("Configuration complete." + Environment.NewLine);
            this.configurationCompleted = true;
            this.UpdateEnabledControls();
        }

        /// <summary>
        /// Skips the board and returns true when its serial field is blank or whitespace. Returns
        /// false after logging if the serial fails validation or no board acknowledges the
        /// selective switch. Exceptions from the later LSS calls are not caught here and propagate
        /// to the click handler.
        /// </summary>
        private bool ConfigureDiffuserZoom()
        {
            // Return immediately if Diffuser/Zoom serial number field is blank
            if (string.IsNullOrWhiteSpace(this.txtSerialNumberDiffZoom.Text))
            {
                return true;
            }

            txtStatus.AppendText(Environment.NewLine + "Configuring Diffuser/Zoom." + Environment.NewLine);

            // Vendor ID, product code and serial number are the fields flagged for matching. The
            // 0x00 revision argument is not among the flags.
            IdentityObjectFeatures features = IdentityObjectFeatures.FeatureVendorId | IdentityObjectFeatures.FeatureProductCode | IdentityObjectFeatures.FeatureSerialNumber;

            // Convert serial number to uint
            bool formatOk = ValidateZygoSerialNumber(this.txtSerialNumberDiffZoom.Text);
            if (!formatOk)
            {
                this.txtStatus.AppendText("Error, zygo serial number format is invalid.");
                return false;
            }

            // Parsing follows validation, which has already confirmed the two leading letters and
            // that all three numeric groups parse.
            uint diffZoomSerialNumber = ParseZygoSerialNumber(this.txtSerialNumberDiffZoom.Text);

            // Assemble selective identity object
            IdentityObject selectiveId = new IdentityObject(features, ZygoVendorId, DualMotorProductCode, 0x00, diffZoomSerialNumber);

            // Switch to configuration mode
            txtStatus.AppendText("LSS switch mode selective command executing." + Environment.NewLine);
            try
            {
                // Per LSS, only the device whose identity matches selectiveId enters configuration
                // mode, so the following node ID and store commands reach that one board.
                LssMaster.Instance.SwitchModeSelective(selectiveId);
            }
            catch (LssCommandNotAcknowledgedException)
            {
                this.txtStatus.AppendText("Error, switch mode selective command not acknowledged.");
                return false;
            }

            // Configure node id
            txtStatus.AppendText("LSS set node id, (" + DiffuserDiskZoomNodeId.ToString("X") + ")" + Environment.NewLine);
            LssMaster.Instance.ConfigureNodeId(DiffuserDiskZoomNodeId);

            txtStatus.AppendText("LSS store configuration." + Environment.NewLine);
            // StoreConfiguration makes the new node ID persist on the board. SwitchModeGlobal then
            // returns it to LSS operational mode before the next board is selected.
            LssMaster.Instance.StoreConfiguration();

            // Chane back to operational
            txtStatus.AppendText("LSS switch mode global (operational)." + Environment.NewLine);
            LssMaster.Instance.SwitchModeGlobal(LssMode.Operational);
            return true;
        }

        /// <summary>
        /// Same sequence as ConfigureDiffuserZoom, but this board is required: a blank field fails
        /// validation and ends the run.
        /// </summary>
        private bool ConfigureFocusLlc()
        {
            txtStatus.AppendText(Environment.NewLine + "Configuring Focus/LLC." + Environment.NewLine);

            IdentityObjectFeatures features = IdentityObjectFeatures.FeatureVendorId | IdentityObjectFeatures.FeatureProductCode | IdentityObjectFeatures.FeatureSerialNumber;

            // Convert serial number to uint
            bool formatOk = ValidateZygoSerialNumber(this.txtSerialNumberFocusLlc.Text);
            if (!formatOk)
            {
                this.txtStatus.AppendText("Error, zygo serial number format is invalid.");
                return false;
            }

            uint focusLlcSerialNumber = ParseZygoSerialNumber(this.txtSerialNumberFocusLlc.Text);

            // Assemble selective identity object
            IdentityObject selectiveId = new IdentityObject(features, ZygoVendorId, DualMotorProductCode, 0x00, focusLlcSerialNumber);

            // Switch to configuration mode
            txtStatus.AppendText("LSS switch mode selective command executing." + Environment.NewLine);
            try
            {
                LssMaster.Instance.SwitchModeSelective(selectiveId);
            }
            catch (LssCommandNotAcknowledgedException)
            {
                this.txtStatus.AppendText("Error, switch mode selective command not acknowledged.");
                return false;
            }

            // Configure node id
            txtStatus.AppendText("LSS set node id, (" + FocusLlcNodeId.ToString("X") + ")" + Environment.NewLine);
            LssMaster.Instance.ConfigureNodeId(FocusLlcNodeId);

            txtStatus.AppendText("LSS store configuration." + Environment.NewLine);
            LssMaster.Instance.StoreConfiguration();

            // Chane back to operational
            txtStatus.AppendText("LSS switch mode global (operational)." + Environment.NewLine);
            LssMaster.Instance.SwitchModeGlobal(LssMode.Operational);
            return true;
        }

        /// <summary>
        /// Same sequence for the DD/RingSpot board. It is called only when the GPI/AT box is
        /// checked, and a blank field here also fails validation.
        /// </summary>
        private bool ConfigureDiffuserDiskRingSpot()
        {
            txtStatus.AppendText(Environment.NewLine + "Configuring Diffuser/RingSpot." + Environment.NewLine);

            IdentityObjectFeatures features = IdentityObjectFeatures.FeatureVendorId | IdentityObjectFeatures.FeatureProductCode | IdentityObjectFeatures.FeatureSerialNumber;

            // Convert serial number to uint
            bool formatOk = ValidateZygoSerialNumber(this.txtSerialNumberDdRingSpot.Text);
            if (!formatOk)
            {
                this.txtStatus.AppendText("Error, zygo serial number format is invalid.");
                return false;
            }

            uint ddRingSpotSerialNumber = ParseZygoSerialNumber(this.txtSerialNumberDdRingSpot.Text);

            // Assemble selective identity object
            IdentityObject selectiveId = new IdentityObject(features, ZygoVendorId, DualMotorProductCode, 0x00, ddRingSpotSerialNumber);

            // Switch to configuration mode
            txtStatus.AppendText("LSS switch mode selective command executing." + Environment.NewLine);
            try
            {
                LssMaster.Instance.SwitchModeSelective(selectiveId);
            }
            catch (LssCommandNotAcknowledgedException)
            {
                this.txtStatus.AppendText("Error, switch mode selective command not acknowledged.");
                return false;
            }

            // Configure node id
            txtStatus.AppendText("LSS set node id, (" + DiffuserDiskRingSpotNodeId.ToString("X") + ")" + Environment.NewLine);
            LssMaster.Instance.ConfigureNodeId(DiffuserDiskRingSpotNodeId);

            txtStatus.AppendText("LSS store configuration." + Environment.NewLine);
            LssMaster.Instance.StoreConfiguration();

            // Chane back to operational
            txtStatus.AppendText("LSS switch mode global (operational)." + Environment.NewLine);
            LssMaster.Instance.SwitchModeGlobal(LssMode.Operational);
            return true;
        }

        /// <summary>
        /// After trimming, the text needs at least nine characters, letters at positions 0 and 1,
        /// and integers in the groups at 2-3, 4-5 and 6-8. For example, AB1203045 passes with the
        /// groups 12, 03 and 045.
        /// </summary>
        private bool ValidateZygoSerialNumber(string serial)
        {
            if (serial.Length == 0)
                return false;

            if (serial == null)
                return false;

            string trimmedSerial = serial.Trim();

            if (trimmedSerial.Length < 9)
                return false;

            if (char.IsLetter(trimmedSerial, 0) == false)
                return false;

            if (char.IsLetter(trimmedSerial, 1) == false)
                return false;

            if (serial.Length < 9)
                return false;

            uint dayofyear = uint.MaxValue;

            // Only FormatException from a non-numeric group is caught. Characters after position 8
            // are never examined.
            try
            {
                uint.Parse(trimmedSerial.Substring(2, 2));
                dayofyear = uint.Parse(trimmedSerial.Substring(4, 2));
                uint.Parse(trimmedSerial.Substring(6, 3));
            }
            catch (FormatException)
            {
                return false;
            }

            // The middle group must be 52 or less, so a value of 53 is rejected.
            // ParseZygoSerialNumber relies on this bound to keep its packed fields from
            // overlapping.
            if (dayofyear > 52)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Packs the serial into one uint. The two letters become a base-26 index (AA is 0, ZZ is
        /// 675) scaled by 5,300,000, and the groups add group1*1000, group2*100,000 and group3. For
        /// AB1203045, index 1 gives 5,300,000, and adding 12,000, 300,000 and 45 gives 5,612,045.
        /// ZZ with the largest allowed groups reaches 3,582,799,999, which stays under
        /// uint.MaxValue.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2201:DoNotRaiseReservedExceptionTypes", Justification = "Ported code.")]
        private uint ParseZygoSerialNumber(string serial)
        {
            if (serial.Length == 0)
            {
                throw new ArgumentException("Serial number cannot be the empty string.");
            }

            if (serial == null)
            {
                throw new ArgumentNullException("serial", "Serial number cannot be a null reference.");
            }

            serial = serial.Trim();

            // ToUpper lets lowercase letters map to the same 0-25 range as uppercase.
            string alpha = serial.Substring(0, 2).ToUpper();

            uint total = (uint)(alpha[0] - 'A');
            total *= 26;
            total += (uint)(alpha[1] - 'A');

            // There are 53 slots for the middle group (0-52), each 100,000 wide. Below it,
            // group1*1000 (at most 99,000) plus group3 (at most 999) always fits, so no two fields
            // overlap.
            total *= 53 * 100 * 1000;

            uint variable = uint.Parse(serial.Substring(2, 2));
            uint dayofyear = uint.Parse(serial.Substring(4, 2));
            uint serialNum = uint.Parse(serial.Substring(6, 3));
            total += variable * 1000 + (dayofyear * 100) * 1000 + serialNum;

            return total;
        }

        /// <summary>
        /// Releases the LSS service first and then the bridge, each only if it is still active. Any
        /// exception is swallowed so that closing the form cannot fail here.
        /// </summary>
        private void Shutdown()
        {
            try
            {
                if (LssMaster.Instance.IsServiceActive)
                {
                    LssMaster.Instance.ShutdownService();
                }
                if (ZygoCanBridge.Instance.IsConnected)
                {
                    ZygoCanBridge.Instance.Disconnect();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Scans for bridges, takes the first one whose MAC equals address, and connects to it. An
        /// empty scan, no match or a connect error each log a message and return without throwing.
        /// </summary>
        public void Connect(BridgeMacAddress address)
        {
            ZygoCanBridge bridge = ZygoCanBridge.Instance;
            BridgeAddressCollection list = bridge.EnumerateBridges();
            if (list.Count == 0)
            {
                txtStatus.AppendText("Error scanning for bridges, none found.");
                return;
            }

            BridgeAddress bridgeFound = null;
            foreach (BridgeAddress bridgeAddress in list)
            {
                if (bridgeAddress.MacAddress.Equals(address))
                {
                    bridgeFound = bridgeAddress;
                    break;
                }
            }

            if (bridgeFound == null)
            {
                txtStatus.AppendText("Bridge not found on local network.");
                return;
            }

            try
            {
                bridge.Connect(bridgeFound, false);
            }
            catch (Zygo.Metrology.Can.ZygoCan.Bridge.ZygoCanOpenException ex)
            {
                txtStatus.AppendText("Error connecting to bridge, " + ex.Message);
                return;
            }
            // The MAC is written with the X format, that is, in hexadecimal.
            txtStatus.AppendText("Connected to bridge - IP: " + bridgeFound.IPAddress + " MAC: " + bridgeFound.MacAddress.ToString("X") + "\r\n");
        }

        /// <summary>
        /// Called from the constructor and after a successful run. Even after completion, the Exit
        /// button still runs Shutdown before closing.
        /// </summary>
        private void UpdateEnabledControls()
        {
            if (this.configurationCompleted == false)
            {
                this.btnConfigure.Enabled = true;
                this.btnCancel.Text = "Canc&el";
            }
            else
            {
                // Once configuration has been completed, lock out the Configure button
                this.btnConfigure.Enabled = false;
                this.btnCancel.Text = "&Exit";
            }
        }

        /// <summary>
        /// Wired to Closing, so Shutdown runs however the window is closed, including from the
        /// title bar.
        /// </summary>
        private void frmConfigurator_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Shutdown();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Shutdown();
            // Close raises Closing, which calls Shutdown a second time. The IsServiceActive and
            // IsConnected checks guard that second pass.
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is false on the finalizer path, where other managed objects must not be
            // touched.
            if (disposing)
            {
                if (this.components != null) 
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblSerialNumberFocusLlc = new System.Windows.Forms.Label();
            this.txtSerialNumberFocusLlc = new System.Windows.Forms.TextBox();
            this.btnConfigure = new System.Windows.Forms.Button();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtSerialNumberDdRingSpot = new System.Windows.Forms.TextBox();
            this.lblSerialNumberDdRingSpot = new System.Windows.Forms.Label();
            this.chkGpiAt = new System.Windows.Forms.CheckBox();
            this.txtSerialNumberDiffZoom = new System.Windows.Forms.TextBox();
            this.lblSerialNumberDiffZoom = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(296, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "1. Record serial number(s) of motor drivers to configure.";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(248, 23);
            this.label3.TabIndex = 2;
            this.label3.Text = "2. Make sure power is applied to instrument.";
            // 
            // lblSerialNumberFocusLlc
            // 
            this.lblSerialNumberFocusLlc.Location = new System.Drawing.Point(32, 136);
            this.lblSerialNumberFocusLlc.Name = "lblSerialNumberFocusLlc";
            this.lblSerialNumberFocusLlc.Size = new System.Drawing.Size(160, 23);
            this.lblSerialNumberFocusLlc.TabIndex = 4;
            this.lblSerialNumberFocusLlc.Text = "Serial Number (&Focus/LLC):";
            this.lblSerialNumberFocusLlc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSerialNumberFocusLlc
            // 
            this.txtSerialNumberFocusLlc.Location = new System.Drawing.Point(32, 160);
            this.txtSerialNumberFocusLlc.Name = "txtSerialNumberFocusLlc";
            this.txtSerialNumberFocusLlc.Size = new System.Drawing.Size(160, 20);
            this.txtSerialNumberFocusLlc.TabIndex = 5;
            this.txtSerialNumberFocusLlc.Text = "";
            // 
            // btnConfigure
            // 
            this.btnConfigure.Location = new System.Drawing.Point(32, 272);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.TabIndex = 6;
            this.btnConfigure.Text = "&Configure";
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(280, 104);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStatus.Size = new System.Drawing.Size(248, 192);
            this.txtStatus.TabIndex = 7;
            this.txtStatus.Text = "";
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(280, 80);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TabIndex = 8;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(456, 40);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "C&ancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtSerialNumberDdRingSpot
            // 
            this.txtSerialNumberDdRingSpot.Location = new System.Drawing.Point(32, 240);
            this.txtSerialNumberDdRingSpot.Name = "txtSerialNumberDdRingSpot";
            this.txtSerialNumberDdRingSpot.Size = new System.Drawing.Size(160, 20);
            this.txtSerialNumberDdRingSpot.TabIndex = 11;
            this.txtSerialNumberDdRingSpot.Text = "";
            // 
            // lblSerialNumberDdRingSpot
            // 
            this.lblSerialNumberDdRingSpot.Location = new System.Drawing.Point(32, 216);
            this.lblSerialNumberDdRingSpot.Name = "lblSerialNumberDdRingSpot";
            this.lblSerialNumberDdRingSpot.Size = new System.Drawing.Size(160, 23);
            this.lblSerialNumberDdRingSpot.TabIndex = 10;
            this.lblSerialNumberDdRingSpot.Text = "Serial &Number (DD/&Ring Spot):";
            this.lblSerialNumberDdRingSpot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkGpiAt
            // 
            this.chkGpiAt.Location = new System.Drawing.Point(40, 192);
            this.chkGpiAt.Name = "chkGpiAt";
            this.chkGpiAt.Size = new System.Drawing.Size(64, 24);
            this.chkGpiAt.TabIndex = 12;
            this.chkGpiAt.Text = "&GPI/AT";
            // 
            // txtSerialNumberDiffZoom
            // 
            this.txtSerialNumberDiffZoom.Location = new System.Drawing.Point(32, 104);
            this.txtSerialNumberDiffZoom.Name = "txtSerialNumberDiffZoom";
            this.txtSerialNumberDiffZoom.Size = new System.Drawing.Size(160, 20);
            this.txtSerialNumberDiffZoom.TabIndex = 14;
            this.txtSerialNumberDiffZoom.Text = "";
            // 
            // lblSerialNumberDiffZoom
            // 
            this.lblSerialNumberDiffZoom.Location = new System.Drawing.Point(32, 80);
            this.lblSerialNumberDiffZoom.Name = "lblSerialNumberDiffZoom";
            this.lblSerialNumberDiffZoom.Size = new System.Drawing.Size(176, 23);
            this.lblSerialNumberDiffZoom.TabIndex = 13;
            this.lblSerialNumberDiffZoom.Text = "Serial Number (&Diffuser/Zoom):";
            this.lblSerialNumberDiffZoom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmConfigurator
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(546, 312);
            this.Controls.Add(this.txtSerialNumberDiffZoom);
            this.Controls.Add(this.lblSerialNumberDiffZoom);
            this.Controls.Add(this.chkGpiAt);
            this.Controls.Add(this.txtSerialNumberDdRingSpot);
            this.Controls.Add(this.lblSerialNumberDdRingSpot);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.btnConfigure);
            this.Controls.Add(this.txtSerialNumberFocusLlc);
            this.Controls.Add(this.lblSerialNumberFocusLlc);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigurator";
            this.Text = "6450-0112 Configurator";
            this.Closing += new CancelEventHandler(frmConfigurator_Closing);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
