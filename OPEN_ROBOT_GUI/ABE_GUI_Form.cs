/*
 * Windows Forms control panel that drives a robot over a serial link through one
 * OPEN_ROBOT_Functions instance and reports to a multiline log box. The port is opened on a worker
 * thread while a five-second timer waits, and whichever finishes first sets the port's final
 * state. Every command handler passes the form's retry count to one library call and logs any
 * reply other than "OK" as the error text. For queries, answers are read from the library's
 * ROBOT_Parameters only after that "OK". The log is prepended to and updated on the UI thread, and
 * the two tick conversions are computed locally.
 */
using System;
using OPEN_ROBOT_Class_Library;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.IO.Ports;

namespace OPEN_ROBOT_GUI
{
    public class ABE_GUI_Form : Form
    {
        /// <summary>
        /// Single link to the robot shared by every handler; query results are left in its
        /// ROBOT_Parameters and read back from there.
        /// </summary>
        private OPEN_ROBOT_Functions OpenRobotLib = new OPEN_ROBOT_Functions();
        /// <summary>
        /// Worker that runs portOpenThreadStart; portTimer_Tick aborts it if opening takes too
        /// long.
        /// </summary>
        private Thread trdOpenPort;
        /// <summary>
        /// Retry count passed to every library call; kept in step with nmbNumRetries, whose range
        /// is 0 to 5.
        /// </summary>
        private int numRetries = 0;

        /// <summary>
        /// Filled in Form_Load and used only to locate the manual.
        /// </summary>
        private string strApplicationDir = "";
        /// <summary>
        /// Starting values only; mnuCOM_Open_Click replaces both from the combo boxes before each
        /// open attempt.
        /// </summary>
        private string strComPort = "COM1";
        private int intBaudRate = 1200;

        /// <summary>
        /// Used only by the tick-to-degrees conversion, in inches.
        /// </summary>
        private double dblWheelCenterDistance = 4.375; // measured in inches

        /// <summary>
        /// Owns portTimer, so the timer is released when Dispose runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuFile_Exit;
        private ToolStripMenuItem mnuCOM;
        private ToolStripMenuItem mnuCOM_Open;
        private ToolStripMenuItem mnuCOM_Close;
        internal Label lblPortLabel;
        internal ComboBox cmbComPort;
        internal TextBox txtData;
        private GroupBox grpMotion;
        private Label label2;
        private Label label1;
        private NumericUpDown nmbRightMotor;
        private NumericUpDown nmbLeftMotor;
        private RadioButton rdoPosition;
        private RadioButton rdoClosedLoopVelocity;
        private RadioButton rdoOpenLoopVelocity;
        internal Label label3;
        internal ComboBox cmbBaudRate;
        private Button bSendMotionCommand;
        private GroupBox grpRFID;
        private Button bReadRFID;
        private Button bWriteRFID;
        private Label label5;
        private TextBox txtRFIDascii;
        private Label label4;
        private NumericUpDown nmbRFIDnumber;
        private Button bResetRFID;
        private GroupBox grpSensorReflexCommands;
        private NumericUpDown nmbReflexLevel;
        private Button bGetReflexLevel;
        private Button bSetReflexLevel;
        private RadioButton rdoADreflex;
        private RadioButton rdoLightreflex;
        private Button bReflexTriggered;
        private Button bResetReflex;
        private TextBox txtSensorReflexes;
        private Button bSetSensorReflex;
        private Button bStop;
        private Button bIsMoveComplete;
        private GroupBox grpSensorReadings;
        private Button bGetADReadings;
        private Button bGetWheelVelocities;
        private Button bGetEncoders;
        private GroupBox grpPIDgains;
        private Label label8;
        private NumericUpDown nmbKd;
        private Label label7;
        private NumericUpDown nmbKi;
        private Label label6;
        private NumericUpDown nmbKp;
        private RadioButton rdoPositionPID;
        private RadioButton rdoVelocityPID;
        private Button bGetPIDgains;
        private Button bSetPIDgains;
        private Button bClearCommandWindow;
        private GroupBox grpMiscCommands;
        private Button bSaveToEEPROM;
        private GroupBox grpDigitalIO;
        internal Label label10;
        private NumericUpDown nmbPinNumber;
        private Button bGetPinReading;
        private Button bSetPinLow;
        private Button bSetPinHigh;
        private Label label11;
        private TextBox txtRFIDhex;
        private RadioButton rdoHexMode;
        private RadioButton rdoRawMode;
        private RadioButton rdoIntegerMode;
        private NumericUpDown nmbNumRetries;
        internal Label label12;
        /// <summary>
        /// Open-port watchdog with a 5000 ms interval; enabled just before the open thread starts.
        /// </summary>
        private System.Windows.Forms.Timer portTimer;
        private ToolStripMenuItem mnuHelp;
        private ToolStripMenuItem mnuHelp_Manual;
        private ToolStripMenuItem mnuHelp_OnlineSupport;
        private ToolStripMenuItem mnuEmailSupport;
        private GroupBox grpConversion;
        private Label label13;
        private NumericUpDown nmbTicks;
        private Button bConvertToDegrees;
        private Button bConvertToInches;
        private Button bWander;
        private Button bTagFound;
        private Button bFindTag;
        private Button bStopTagSearch;
        private Button bGetFirmwareVersion;

        public ABE_GUI_Form()
        {
            InitializeComponent();
        }

        #region THREAD-SAFE CALLS TO SERIAL PORT CONTROL FUNCTIONS
        /// <summary>
        /// Delegate shapes that let the setters below re-invoke themselves on the UI thread.
        /// </summary>
        private delegate void SetTextCallback(string text);
        private delegate void SetcmbComPortEnable(bool bEnabled);
        private delegate void SetcmbBaudRateEnable(bool bEnabled);

        /// <summary>
        /// Writes the log text, re-invoking itself through Invoke when called off the UI thread.
        /// Invoke blocks until the UI thread has applied the text.
        /// </summary>
        private void SetDataText(string text)
        {
            if (this.txtData.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetDataText);
                this.Invoke(d, new object[] { text });
            }
            else
                txtData.Text = text;
        }

        /// <summary>
        /// Same marshalling pattern as SetDataText, for the port status label.
        /// </summary>
        private void SetPortLabel(string text)
        {
            if (this.lblPortLabel.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetPortLabel);
                this.Invoke(d, new object[] { text });
            }
            else
                lblPortLabel.Text = text;
        }

        /// <summary>
        /// Enables or disables the COM port picker, marshalling to the UI thread when needed.
        /// </summary>
        private void SetcmbComPortState(bool bEnabled)
        {
            if (this.cmbComPort.InvokeRequired)
            {
                SetcmbComPortEnable d = new SetcmbComPortEnable(SetcmbComPortState);
                this.Invoke(d, new object[] { bEnabled });
            }
            else
                cmbComPort.Enabled = bEnabled;
        }

        /// <summary>
        /// Enables or disables the baud rate picker with the same marshalling pattern.
        /// </summary>
        private void SetcmbBaudRateState(bool bEnabled)
        {
            if (this.cmbComPort.InvokeRequired)
            {
                SetcmbBaudRateEnable d = new SetcmbBaudRateEnable(SetcmbBaudRateState);
                this.Invoke(d, new object[] { bEnabled });
            }
            else
                cmbBaudRate.Enabled = bEnabled;
        }
        #endregion

        /// <summary>
        /// Runs on trdOpenPort. On "OK" it stops the watchdog, shows the open port and locks both
        /// pickers so settings cannot change while open. On a failure text it logs and returns with
        /// the timer still running, so about five seconds later portTimer_Tick closes the port and
        /// logs a second error.
        /// </summary>
        public void portOpenThreadStart()
        {
            string statusMsg = "";
            Add_Message("Attempting to Open Serial Port.");
            statusMsg = OpenRobotLib.Open_Serial_Port(strComPort, intBaudRate);
            if (statusMsg != "OK")
            {
                Add_Message(statusMsg);
                return;
            }
            else
            {
                portTimer.Enabled = false;
                SetPortLabel(strComPort + " Open");
                Add_Message("Serial Port is Open");
                SetcmbBaudRateState(false);
                SetcmbComPortState(false);
            }
        }

        /// <summary>
        /// Runs on the UI thread (menu or timer tick) and touches controls directly. On success it
        /// unlocks and clears both pickers and resets the label. On failure only the library's text
        /// is logged and the controls stay as they were.
        /// </summary>
        public void Close_Serial_Port()
        {
            string statusMsg = "";
            // Close the serial port
            statusMsg = OpenRobotLib.Close_Serial_Port();
            if (statusMsg != "OK")
            {
                Add_Message(statusMsg);
                return;
            }
            else
            {
                lblPortLabel.Text = "Select COM Port";
                cmbComPort.Enabled = true;
                cmbComPort.SelectedIndex = -1;
                cmbBaudRate.Enabled = true;
                cmbBaudRate.SelectedIndex = -1;
                Add_Message("Serial Port is Closed.");
                return;
            }
        }

        /// <summary>
        /// The close result is ignored, so the application exits even if closing fails.
        /// </summary>
        public void Exit_Application()
        {
            // Close the serial port
            OpenRobotLib.Close_Serial_Port();
            // Exit the application form
            Application.Exit();
        }

        #region FORM EVENT HANDLER CODE
        /// <summary>
        /// Starts an asynchronous open; the outcome arrives later through portOpenThreadStart or
        /// portTimer_Tick.
        /// </summary>
        private void mnuCOM_Open_Click(object sender, EventArgs e)
        {
            // Both combo boxes must hold text before opening. Close_Serial_Port clears their
            // selections, so each reopen needs a fresh choice.
            if ((cmbComPort.Text == "") || (cmbBaudRate.Text == ""))
            {
                MessageBox.Show("Select COM Port and Baud Rate!");
                return;
            }
            // Both values are captured here, before the thread starts. The worker reads these
            // fields, not the combo boxes.
            strComPort = cmbComPort.Text;
            intBaudRate = Convert.ToInt32(cmbBaudRate.SelectedItem);
            // The timer is armed before the thread starts, so a worker that hangs inside
            // Open_Serial_Port is still cut off after 5000 ms.
            portTimer.Enabled = true;
            trdOpenPort = new Thread(new ThreadStart(portOpenThreadStart));
            trdOpenPort.Start();
        }

        private void mnuCOM_Close_Click(object sender, EventArgs e)
        {
            Close_Serial_Port();
        }

        private void mnuFile_Exit_Click(object sender, EventArgs e)
        {
            Exit_Application();
        }

        /// <summary>
        /// Fills the COM picker once at load; ports attached later do not appear until restart. The
        /// picker is sorted, so items show alphabetically rather than in list order.
        /// </summary>
        private void ABE_GUI_Form_Load(object sender, System.EventArgs e)
        {
            string[] serialPorts = OpenRobotLib.Get_Port_List();
            for (int x=0;x<serialPorts.Length;x++)
                cmbComPort.Items.Add(serialPorts[x]);
            // The program's own folder, whatever the working directory, and the Help manual path
            // is built from it.
            strApplicationDir = Application.StartupPath;
        }

        /// <summary>
        /// Sends both wheel values under the selected control mode. The numeric boxes are limited
        /// to -500..500, so the Int16 conversion cannot overflow. If no mode button is checked,
        /// nothing is sent or logged.
        /// </summary>
        private void bSendMotionCommand_Click(object sender, EventArgs e)
        {
            string response = "";
            Int16 leftMotor = Convert.ToInt16(nmbLeftMotor.Value);
            Int16 rightMotor = Convert.ToInt16(nmbRightMotor.Value);
            if (rdoOpenLoopVelocity.Checked)
            {
                response = OpenRobotLib.Set_Open_Loop_Velocity(leftMotor, rightMotor, 500, numRetries);
            }
            else if (rdoClosedLoopVelocity.Checked)
            {
                response = OpenRobotLib.Set_Closed_Loop_Velocity(leftMotor, rightMotor, 500, numRetries);
            }
            else if (rdoPosition.Checked)
            {
                response = OpenRobotLib.Move_To_Position(leftMotor, rightMotor, 500, numRetries);
            }
            else return;
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else Add_Message("Move Command Recieved");
        }

        private void bStop_Click(object sender, EventArgs e)
        {
            // Same reply pattern as every robot command here: "OK" gives a fixed confirmation, and
            // anything else is logged verbatim as the error.
            string response = OpenRobotLib.Halt_Agent(500, numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else Add_Message("Robot Stopped");
        }

        private void bIsMoveComplete_Click(object sender, EventArgs e)
        {
            // Refreshes the flag in ROBOT_Parameters; it is read only after the call returns "OK".
            string response = OpenRobotLib.Refresh_Move_Complete(500, numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else
            {
                if (OpenRobotLib.ROBOT_Parameters.bMoveComplete)
                    Add_Message("Move Complete");
                else Add_Message("Move Not Complete");
            }
        }

        private void bResetRFID_Click(object sender, EventArgs e)
        {
            // Asks the robot to reset its RFID module and logs the result.
            string response = OpenRobotLib.Reset_RFID_Module(500, numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else Add_Message("RFID Reset");
        }

        /// <summary>
        /// Writes the tag from whichever input matches the selected mode: up to 4 ASCII characters,
        /// up to 8 hex characters, or the number box. These calls pass 1500 where most handlers
        /// pass 500. If no mode is checked the response stays "", which is not "OK", so an empty
        /// line is logged.
        /// </summary>
        private void bWriteRFID_Click(object sender, EventArgs e)
        {
            string response = "";
            if (rdoRawMode.Checked)
                response = OpenRobotLib.Write_RFID_Data_ASCII(txtRFIDascii.Text,1500,numRetries);
            else if (rdoHexMode.Checked)
                response = OpenRobotLib.Write_RFID_Data_Hex(txtRFIDhex.Text, 1500, numRetries);
            else if (rdoIntegerMode.Checked)
                response = OpenRobotLib.Write_RFID_Data_Integer(Convert.ToInt64(nmbRFIDnumber.Value), 1500, numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else Add_Message("RFID Data Written");
        }

        private void bReadRFID_Click(object sender, EventArgs e)
        {
            string response = "";
            // A single refresh fills all three tag forms; the mode buttons only choose which one
            // is printed.
            response = OpenRobotLib.Refresh_RFID_Reading(1500,numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else
            {
                if (rdoRawMode.Checked)
                    Add_Message("RFID ASCII = " + OpenRobotLib.ROBOT_Parameters.strASCIIRFID);
                else if (rdoHexMode.Checked)
                    Add_Message("RFID HEX = " + OpenRobotLib.ROBOT_Parameters.strHexRFID);
                else if (rdoIntegerMode.Checked)
                    Add_Message("RFID INTEGER = " + OpenRobotLib.ROBOT_Parameters.intRFID.ToString());
            }
        }

        /// <summary>
        /// AD is used only when its button is checked, and every other state sends a light level.
        /// The level box is limited to 0..255.
        /// </summary>
        private void bSetReflexLevel_Click(object sender, EventArgs e)
        {
            string response = "";
            if (rdoADreflex.Checked)
                response = OpenRobotLib.Set_AD_Reflex_Level(Convert.ToInt16(nmbReflexLevel.Value), 500, numRetries);
            else response = OpenRobotLib.Set_Light_Reflex_Level(Convert.ToInt16(nmbReflexLevel.Value), 500, numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else Add_Message("Reflex Set");
        }

        private void bGetReflexLevel_Click(object sender, EventArgs e)
        {
            string response = "";
            // One refresh reads both levels. The selected kind is logged and copied back into the
            // level box, which throws if the robot reports a value outside the box's 0..255 range.
            response = OpenRobotLib.Refresh_AD_Light_Reflex_Levels(500, numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else
            {
                if (rdoADreflex.Checked)
                {
                    Add_Message("AD Reflex Level = " + OpenRobotLib.ROBOT_Parameters.adReflexLevel.ToString());
                    nmbReflexLevel.Value = OpenRobotLib.ROBOT_Parameters.adReflexLevel;
                }
                else
                {
                    Add_Message("Light Reflex Level = " + OpenRobotLib.ROBOT_Parameters.lightReflexLevel.ToString());
                    nmbReflexLevel.Value = OpenRobotLib.ROBOT_Parameters.lightReflexLevel;
                }
            }
        }

        private void bResetReflex_Click(object sender, EventArgs e)
        {
            string response = "";
            // Clears the robot's reflex-triggered state.
            response = OpenRobotLib.Reset_Sensor_Reflex_Trigger(500, numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else Add_Message("Reflex Reset");
        }

        private void bReflexTriggered_Click(object sender, EventArgs e)
        {
            string response = "";
            // Refreshes the triggered flag, then reports it as yes or no.
            response = OpenRobotLib.Refresh_Reflex_Triggered(500,numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else
            {
                if (OpenRobotLib.ROBOT_Parameters.bReflexTriggered)
                    Add_Message("Reflex Triggered");
                else Add_Message("Reflex Not Triggered");
            }
        }

        private void bSetSensorReflex_Click(object sender, EventArgs e)
        {
            string response = "";
            // Sends the text box content unchecked. The box holds at most 8 characters and starts
            // as "00000000".
            response = OpenRobotLib.Set_Sensor_Reflexes(txtSensorReflexes.Text,500,numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else Add_Message("Sensor Reflexes Set");
        }

        private void bGetEncoders_Click(object sender, EventArgs e)
        {
            string response = "";
            // Both encoders come from one refresh.
            response = OpenRobotLib.Refresh_Encoder_Readings(500, numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else
            {
                // Add_Message prepends, so the left encoder line ends up above the right one.
                Add_Message("Right Encoder = " + OpenRobotLib.ROBOT_Parameters.rightEncoder.ToString());
                Add_Message("Left Encoder = " + OpenRobotLib.ROBOT_Parameters.leftEncoder.ToString());
            }
        }

        private void bGetWheelVelocities_Click(object sender, EventArgs e)
        {
            string response = "";
            // Both wheel velocities come from one refresh and print in the same reversed order as
            // the encoders.
            response = OpenRobotLib.Refresh_Velocity_Readings(500, numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else
            {
                Add_Message("Right Wheel Velocity = " + OpenRobotLib.ROBOT_Parameters.rightWheelVelocity.ToString());
                Add_Message("Left Wheel Velocity = " + OpenRobotLib.ROBOT_Parameters.leftWheelVelocity.ToString());
            }
        }

        private void bGetADReadings_Click(object sender, EventArgs e)
        {
            string response = "";
            // One refresh supplies all seven sensor values and the battery reading.
            response = OpenRobotLib.Refresh_AD_Readings(500, numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else
            {
                Add_Message("FRL = " + OpenRobotLib.ROBOT_Parameters.FRL.ToString());
                Add_Message("FLL = " + OpenRobotLib.ROBOT_Parameters.FLL.ToString());
                Add_Message("RRIR = " + OpenRobotLib.ROBOT_Parameters.RRIR.ToString());
                Add_Message("RLIR = " + OpenRobotLib.ROBOT_Parameters.RLIR.ToString());
                Add_Message("FRIR = " + OpenRobotLib.ROBOT_Parameters.FRIR.ToString());
                Add_Message("FLIR = " + OpenRobotLib.ROBOT_Parameters.FLIR.ToString());
                Add_Message("FCIR = " + OpenRobotLib.ROBOT_Parameters.FCIR.ToString());
                // Scales the raw battery reading to volts as raw × 37 / 688.5; for example raw 130
                // gives 4810 / 688.5 ≈ 6.99, shown as "6.99 Volts".
                Add_Message("Battery = " + String.Format("{0:#.00}", (Convert.ToInt16(OpenRobotLib.ROBOT_Parameters.BatteryLevel) * 37.0 / 688.5)) + " Volts");
                // Same values on one comma-separated line in the order battery, FCIR, FLIR, FRIR,
                // RLIR, RRIR, FRL, FLL. Because of prepending, this line sits above the individual
                // lines.
                Add_Message(OpenRobotLib.ROBOT_Parameters.BatteryLevel.ToString()+","+OpenRobotLib.ROBOT_Parameters.FCIR.ToString()+","
                    +OpenRobotLib.ROBOT_Parameters.FLIR.ToString()+","+OpenRobotLib.ROBOT_Parameters.FRIR.ToString()+","+OpenRobotLib.ROBOT_Parameters.RLIR.ToString()+","
                    +OpenRobotLib.ROBOT_Parameters.RRIR.ToString()+","+OpenRobotLib.ROBOT_Parameters.FRL.ToString()+","+OpenRobotLib.ROBOT_Parameters.FLL.ToString());
                // Raw readings under 130, about 6.99 V by the formula above, add a low-battery
                // warning, which becomes the topmost log line.
                if (OpenRobotLib.ROBOT_Parameters.BatteryLevel < 130)
                    Add_Message("Batteries are low and require charging or replacement!");
            }
        }

        private void bSetPIDgains_Click(object sender, EventArgs e)
        {
            string response = "";
            // The gain boxes are limited to 0..255, so each byte conversion fits before it widens
            // to int.
            int Kp = Convert.ToByte(nmbKp.Value);
            int Ki = Convert.ToByte(nmbKi.Value);
            int Kd = Convert.ToByte(nmbKd.Value);
            // Position gains are sent only when that button is checked; otherwise velocity gains
            // are sent.
            if (rdoPositionPID.Checked)
                response = OpenRobotLib.Set_Position_PID_Gains(Kp, Ki, Kd, 500, numRetries);
            else response = OpenRobotLib.Set_Velocity_PID_Gains(Kp, Ki, Kd, 500, numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else Add_Message("PID Gains Set");
        }

        private void bGetPIDgains_Click(object sender, EventArgs e)
        {
            string response = "";
            // The gain set fetched follows the same radio choice as the set command.
            if (rdoPositionPID.Checked)
                response = OpenRobotLib.Refresh_Position_PID_Gains(500, numRetries);
            else response = OpenRobotLib.Refresh_Velocity_PID_Gains(500, numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else
            {
                if (rdoPositionPID.Checked)
                {
                    // The fetched gains must lie within the boxes' 0..255 range, or the assignment
                    // throws before anything is logged.
                    nmbKp.Value = OpenRobotLib.ROBOT_Parameters.pKp;
                    nmbKi.Value = OpenRobotLib.ROBOT_Parameters.pKi;
                    nmbKd.Value = OpenRobotLib.ROBOT_Parameters.pKd;
                }
                else
                {
                    nmbKp.Value = OpenRobotLib.ROBOT_Parameters.vKp;
                    nmbKi.Value = OpenRobotLib.ROBOT_Parameters.vKi;
                    nmbKd.Value = OpenRobotLib.ROBOT_Parameters.vKd;
                }
                // Logged in reverse so that, after prepending, the lines read Kp, Ki, Kd from top
                // to bottom.
                Add_Message("Kd = " + nmbKd.Value.ToString());
                Add_Message("Ki = " + nmbKi.Value.ToString());
                Add_Message("Kp = " + nmbKp.Value.ToString());
            }
        }

        private void bSetPinHigh_Click(object sender, EventArgs e)
        {
            // The pin box is read-only with range 0..7, so the pin can only be stepped within that
            // range.
            int pinNum = Convert.ToByte(nmbPinNumber.Value);
            string response = OpenRobotLib.Set_Digital_Pin_High(pinNum, 500, numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else Add_Message("Pin Set High");
        }

        private void bSetPinLow_Click(object sender, EventArgs e)
        {
            // Same pin range as Set Pin High; drives the chosen pin low.
            int pinNum = Convert.ToByte(nmbPinNumber.Value);
            string response = OpenRobotLib.Set_Digital_Pin_Low(pinNum, 500, numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else Add_Message("Pin Set Low");
        }

        private void bGetPinReading_Click(object sender, EventArgs e)
        {
            // The refresh is for one pin, and its state is then read at that pin's index.
            int pinNum = Convert.ToByte(nmbPinNumber.Value);
            string response = OpenRobotLib.Refresh_Digital_Pin_Reading(pinNum, 500, numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else
            {
                // The index comes from the 0..7 pin box, and the result is read only after "OK".
                if (OpenRobotLib.ROBOT_Parameters.bDigitalPins[pinNum])
                    Add_Message("Pin State = High");
                else Add_Message("Pin State = Low");
            }
        }

        private void bSaveToEEPROM_Click(object sender, EventArgs e)
        {
            string response = "";
            // Asks the robot to store its current parameters in EEPROM.
            response = OpenRobotLib.Save_Parameters_To_EEPROM(500, numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else Add_Message("Data Saved");
        }

        private void bClearCommandWindow_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread, so the text is cleared directly without marshalling.
            txtData.Text = "";
        }

        private void nmbNumRetries_ValueChanged(object sender, EventArgs e)
        {
            // The box's 0..5 range keeps the retry count small. It starts at 0 to match the
            // field's initial value.
            numRetries = Convert.ToInt16(nmbNumRetries.Value);
        }
        #endregion 


        /// <summary>
        /// Prepends, so the newest message is at the top and a handler that adds several lines
        /// shows them in reverse order. Called from the port-opening thread, it marshals itself to
        /// the UI thread, so the text is read and written there.
        /// </summary>
        private void Add_Message(string strMsg)
        {
            if (this.txtData.InvokeRequired)
            {
                this.Invoke(new SetTextCallback(Add_Message), new object[] { strMsg });
                return;
            }
            // Reached only on the UI thread, so reading the old text and writing the combined text
            // cannot interleave with another update.
            String oldData = txtData.Text;
            SetDataText(strMsg+"\r\n" + oldData);
           
        }

        /// <summary>
        /// Fires only if the open thread did not stop the timer within 5000 ms. It disables itself
        /// first so it runs once, then aborts the worker, closes the port and logs the failure.
        /// </summary>
        private void portTimer_Tick(object sender, EventArgs e)
        {
            this.portTimer.Enabled = false;
            this.trdOpenPort.Abort();
            Close_Serial_Port();
            Add_Message("Error Opening Serial Port!");
        }

        private void mnuHelp_Manual_Click(object sender, EventArgs e)
        {
            // Looks for the manual beside the executable rather than in the working directory.
            string strFile = strApplicationDir + "\\ABEbot_Control_Center_Manual.pdf";
            try
            {
                // Opens the file with its associated program; any failure, including a missing
                // file, is shown as a message box.
                System.Diagnostics.Process.Start(strFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void mnuHelp_OnlineSupport_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands the address to the shell; any failure is shown as a message box.
                System.Diagnostics.Process.Start("www.robot-vendor.example/abe_robot_controller.htm");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void mnuEmailSupport_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a mail link through the shell and reports any exception in a message box.
                System.Diagnostics.Process.Start("mailto:support@robot-vendor.example");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }        
        }

        /// <summary>
        /// Converts the tick box value to inches at 0.064 inch per tick; for example 100 ticks
        /// gives 6.4, shown as "6.40". With "#.00", 0 ticks shows as ".00".
        /// </summary>
        private void bConvertToInches_Click(object sender, EventArgs e)
        {
            String strDistance;
            double dblInches;
            const double INCHES_PER_TICK = 0.064;
            dblInches = Convert.ToInt16(nmbTicks.Value) * INCHES_PER_TICK;
            strDistance = String.Format("{0:#.00}", dblInches);                              
            Add_Message("Ticks to Inches = " + strDistance);
        }

        private void bConvertToDegrees_Click(object sender, EventArgs e)
        {
            String strAngle;
            double dblDegrees;
            // Scales ticks by 2.621 × 2 × 180 and divides by the wheel spacing × 128. For 100
            // ticks: 100 × 943.56 / (4.375 × 128 = 560) ≈ 168.49 degrees.
            dblDegrees = Convert.ToInt16(nmbTicks.Value) * 2.621 * 2 * 180 / (dblWheelCenterDistance * 128);
            strAngle = String.Format("{0:#.00}", dblDegrees);
            Add_Message("Ticks to Degrees = " + strAngle);
        }

         private void bWander_Click(object sender, EventArgs e)
        {
            string response = "";
            // Puts the robot in wander mode and logs the outcome.
            response = OpenRobotLib.Wander_Mode(500,numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else Add_Message("Wander Mode");
        }

        private void bFindTag_Click(object sender, EventArgs e)
        {
             string response = "";
             // Starts a tag search; progress is checked separately with the Tag Found button.
             response = OpenRobotLib.Find_RFID_Tag(500,numRetries);
             if (response != "OK")
             {
                 Add_Message(response);
                 return;
             }
             else Add_Message("Searching for RFID Tags");
        }

        private void bTagFound_Click(object sender, EventArgs e)
        {
            string response = "";
            // Refreshes the tag-found flag, then reports it.
            response = OpenRobotLib.Refresh_RFID_Tag_Found(500, numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else
            {
                if (OpenRobotLib.ROBOT_Parameters.bTagFound)
                    Add_Message("Tag Found");
                else Add_Message("No Tag Found");
            }
        }

         private void bStopTagSearch_Click(object sender, EventArgs e)
        {
            string response = "";
             // Ends the search started by Find Tag.
             response = OpenRobotLib.Stop_RFID_Tag_Search(500, numRetries);
            if (response != "OK")
            {
                Add_Message(response);
                return;
            }
            else
            {
               Add_Message("Tag Search Terminated");
            }
        }

         private void bGetFirmwareVersion_Click(object sender, EventArgs e)
         {
             string response = "";
             // The firmware text is logged as received once the refresh returns "OK".
             response = OpenRobotLib.Refresh_Firmware_Info(500, numRetries);
             if (response != "OK")
             {
                 Add_Message(response);
                 return;
             }
             else Add_Message(OpenRobotLib.ROBOT_Parameters.strFirmwareInfo);
         }

        /// <summary>
        /// Releases the container, and with it portTimer, before the base form disposes its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds and lays out every control and wires their events. It sets the input ranges the
        /// handlers rely on: motors -500..500, reflex level and gains 0..255, pins 0..7, retries
        /// 0..5 and ticks 0..500. The RFID number box goes up to 4294967295. It also picks the
        /// default mode buttons: open-loop velocity, integer RFID, light reflex and velocity gains.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFile_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCOM = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCOM_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCOM_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp_Manual = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp_OnlineSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmailSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.lblPortLabel = new System.Windows.Forms.Label();
            this.cmbComPort = new System.Windows.Forms.ComboBox();
            this.txtData = new System.Windows.Forms.TextBox();
            this.grpMotion = new System.Windows.Forms.GroupBox();
            this.bIsMoveComplete = new System.Windows.Forms.Button();
            this.bStop = new System.Windows.Forms.Button();
            this.bSendMotionCommand = new System.Windows.Forms.Button();
            this.rdoPosition = new System.Windows.Forms.RadioButton();
            this.rdoClosedLoopVelocity = new System.Windows.Forms.RadioButton();
            this.rdoOpenLoopVelocity = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nmbRightMotor = new System.Windows.Forms.NumericUpDown();
            this.nmbLeftMotor = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.grpRFID = new System.Windows.Forms.GroupBox();
            this.bStopTagSearch = new System.Windows.Forms.Button();
            this.bTagFound = new System.Windows.Forms.Button();
            this.bFindTag = new System.Windows.Forms.Button();
            this.rdoIntegerMode = new System.Windows.Forms.RadioButton();
            this.rdoHexMode = new System.Windows.Forms.RadioButton();
            this.rdoRawMode = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.txtRFIDhex = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtRFIDascii = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.nmbRFIDnumber = new System.Windows.Forms.NumericUpDown();
            this.bResetRFID = new System.Windows.Forms.Button();
            this.bReadRFID = new System.Windows.Forms.Button();
            this.bWriteRFID = new System.Windows.Forms.Button();
            this.grpSensorReflexCommands = new System.Windows.Forms.GroupBox();
            this.txtSensorReflexes = new System.Windows.Forms.TextBox();
            this.bSetSensorReflex = new System.Windows.Forms.Button();
            this.bReflexTriggered = new System.Windows.Forms.Button();
            this.bResetReflex = new System.Windows.Forms.Button();
            this.rdoADreflex = new System.Windows.Forms.RadioButton();
            this.rdoLightreflex = new System.Windows.Forms.RadioButton();
            this.nmbReflexLevel = new System.Windows.Forms.NumericUpDown();
            this.bGetReflexLevel = new System.Windows.Forms.Button();
            this.bSetReflexLevel = new System.Windows.Forms.Button();
            this.grpSensorReadings = new System.Windows.Forms.GroupBox();
            this.bWander = new System.Windows.Forms.Button();
            this.bGetADReadings = new System.Windows.Forms.Button();
            this.bGetWheelVelocities = new System.Windows.Forms.Button();
            this.bGetEncoders = new System.Windows.Forms.Button();
            this.grpPIDgains = new System.Windows.Forms.GroupBox();
            this.bGetPIDgains = new System.Windows.Forms.Button();
            this.bSetPIDgains = new System.Windows.Forms.Button();
            this.rdoPositionPID = new System.Windows.Forms.RadioButton();
            this.rdoVelocityPID = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.nmbKd = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.nmbKi = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nmbKp = new System.Windows.Forms.NumericUpDown();
            this.bClearCommandWindow = new System.Windows.Forms.Button();
            this.grpMiscCommands = new System.Windows.Forms.GroupBox();
            this.bGetFirmwareVersion = new System.Windows.Forms.Button();
            this.bSaveToEEPROM = new System.Windows.Forms.Button();
            this.grpDigitalIO = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.nmbPinNumber = new System.Windows.Forms.NumericUpDown();
            this.bGetPinReading = new System.Windows.Forms.Button();
            this.bSetPinLow = new System.Windows.Forms.Button();
            this.bSetPinHigh = new System.Windows.Forms.Button();
            this.nmbNumRetries = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.portTimer = new System.Windows.Forms.Timer(this.components);
            this.grpConversion = new System.Windows.Forms.GroupBox();
            this.bConvertToDegrees = new System.Windows.Forms.Button();
            this.bConvertToInches = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.nmbTicks = new System.Windows.Forms.NumericUpDown();
            this.menuStrip1.SuspendLayout();
            this.grpMotion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbRightMotor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbLeftMotor)).BeginInit();
            this.grpRFID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbRFIDnumber)).BeginInit();
            this.grpSensorReflexCommands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbReflexLevel)).BeginInit();
            this.grpSensorReadings.SuspendLayout();
            this.grpPIDgains.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbKd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbKi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbKp)).BeginInit();
            this.grpMiscCommands.SuspendLayout();
            this.grpDigitalIO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbPinNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbNumRetries)).BeginInit();
            this.grpConversion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbTicks)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuCOM,
            this.mnuHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(632, 24);
            this.menuStrip1.TabIndex = 20;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile_Exit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 20);
            this.mnuFile.Text = "File";
            // 
            // mnuFile_Exit
            // 
            this.mnuFile_Exit.Name = "mnuFile_Exit";
            this.mnuFile_Exit.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.X;
            this.mnuFile_Exit.Size = new System.Drawing.Size(141, 22);
            this.mnuFile_Exit.Text = "Exit";
            this.mnuFile_Exit.Click += new System.EventHandler(this.mnuFile_Exit_Click);
            // 
            // mnuCOM
            // 
            this.mnuCOM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCOM_Open,
            this.mnuCOM_Close});
            this.mnuCOM.Name = "mnuCOM";
            this.mnuCOM.Size = new System.Drawing.Size(65, 20);
            this.mnuCOM.Text = "COM Port";
            // 
            // mnuCOM_Open
            // 
            this.mnuCOM_Open.Name = "mnuCOM_Open";
            this.mnuCOM_Open.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.mnuCOM_Open.Size = new System.Drawing.Size(151, 22);
            this.mnuCOM_Open.Text = "Open";
            this.mnuCOM_Open.Click += new System.EventHandler(this.mnuCOM_Open_Click);
            // 
            // mnuCOM_Close
            // 
            this.mnuCOM_Close.Name = "mnuCOM_Close";
            this.mnuCOM_Close.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.C;
            this.mnuCOM_Close.Size = new System.Drawing.Size(151, 22);
            this.mnuCOM_Close.Text = "Close";
            this.mnuCOM_Close.Click += new System.EventHandler(this.mnuCOM_Close_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelp_Manual,
            this.mnuHelp_OnlineSupport,
            this.mnuEmailSupport});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(40, 20);
            this.mnuHelp.Text = "Help";
            // 
            // mnuHelp_Manual
            // 
            this.mnuHelp_Manual.Name = "mnuHelp_Manual";
            this.mnuHelp_Manual.Size = new System.Drawing.Size(171, 22);
            this.mnuHelp_Manual.Text = "Local User Manual";
            this.mnuHelp_Manual.Click += new System.EventHandler(this.mnuHelp_Manual_Click);
            // 
            // mnuHelp_OnlineSupport
            // 
            this.mnuHelp_OnlineSupport.Name = "mnuHelp_OnlineSupport";
            this.mnuHelp_OnlineSupport.Size = new System.Drawing.Size(171, 22);
            this.mnuHelp_OnlineSupport.Text = "Online Support";
            this.mnuHelp_OnlineSupport.Click += new System.EventHandler(this.mnuHelp_OnlineSupport_Click);
            // 
            // mnuEmailSupport
            // 
            this.mnuEmailSupport.Name = "mnuEmailSupport";
            this.mnuEmailSupport.Size = new System.Drawing.Size(171, 22);
            this.mnuEmailSupport.Text = "Email Support";
            this.mnuEmailSupport.Click += new System.EventHandler(this.mnuEmailSupport_Click);
            // 
            // lblPortLabel
            // 
            this.lblPortLabel.AutoSize = true;
            this.lblPortLabel.Location = new System.Drawing.Point(9, 33);
            this.lblPortLabel.Name = "lblPortLabel";
            this.lblPortLabel.Size = new System.Drawing.Size(86, 13);
            this.lblPortLabel.TabIndex = 23;
            this.lblPortLabel.Text = "Select COM Port";
            this.lblPortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbComPort
            // 
            this.cmbComPort.FormattingEnabled = true;
            this.cmbComPort.Location = new System.Drawing.Point(12, 49);
            this.cmbComPort.Name = "cmbComPort";
            this.cmbComPort.Size = new System.Drawing.Size(83, 21);
            this.cmbComPort.Sorted = true;
            this.cmbComPort.TabIndex = 22;
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(299, 361);
            this.txtData.Multiline = true;
            this.txtData.Name = "txtData";
            this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtData.Size = new System.Drawing.Size(321, 176);
            this.txtData.TabIndex = 21;
            // 
            // grpMotion
            // 
            this.grpMotion.Controls.Add(this.bIsMoveComplete);
            this.grpMotion.Controls.Add(this.bStop);
            this.grpMotion.Controls.Add(this.bSendMotionCommand);
            this.grpMotion.Controls.Add(this.rdoPosition);
            this.grpMotion.Controls.Add(this.rdoClosedLoopVelocity);
            this.grpMotion.Controls.Add(this.rdoOpenLoopVelocity);
            this.grpMotion.Controls.Add(this.label2);
            this.grpMotion.Controls.Add(this.label1);
            this.grpMotion.Controls.Add(this.nmbRightMotor);
            this.grpMotion.Controls.Add(this.nmbLeftMotor);
            this.grpMotion.Location = new System.Drawing.Point(12, 76);
            this.grpMotion.Name = "grpMotion";
            this.grpMotion.Size = new System.Drawing.Size(281, 106);
            this.grpMotion.TabIndex = 24;
            this.grpMotion.TabStop = false;
            this.grpMotion.Text = "Motion Control";
            // 
            // bIsMoveComplete
            // 
            this.bIsMoveComplete.Location = new System.Drawing.Point(166, 78);
            this.bIsMoveComplete.Name = "bIsMoveComplete";
            this.bIsMoveComplete.Size = new System.Drawing.Size(109, 22);
            this.bIsMoveComplete.TabIndex = 9;
            this.bIsMoveComplete.Text = "Move Complete?";
            this.bIsMoveComplete.UseVisualStyleBackColor = true;
            this.bIsMoveComplete.Click += new System.EventHandler(this.bIsMoveComplete_Click);
            // 
            // bStop
            // 
            this.bStop.Location = new System.Drawing.Point(110, 78);
            this.bStop.Name = "bStop";
            this.bStop.Size = new System.Drawing.Size(50, 22);
            this.bStop.TabIndex = 8;
            this.bStop.Text = "Stop";
            this.bStop.UseVisualStyleBackColor = true;
            this.bStop.Click += new System.EventHandler(this.bStop_Click);
            // 
            // bSendMotionCommand
            // 
            this.bSendMotionCommand.Location = new System.Drawing.Point(142, 13);
            this.bSendMotionCommand.Name = "bSendMotionCommand";
            this.bSendMotionCommand.Size = new System.Drawing.Size(133, 39);
            this.bSendMotionCommand.TabIndex = 7;
            this.bSendMotionCommand.Text = "Send Motion Command";
            this.bSendMotionCommand.UseVisualStyleBackColor = true;
            this.bSendMotionCommand.Click += new System.EventHandler(this.bSendMotionCommand_Click);
            // 
            // rdoPosition
            // 
            this.rdoPosition.AutoSize = true;
            this.rdoPosition.Location = new System.Drawing.Point(6, 81);
            this.rdoPosition.Name = "rdoPosition";
            this.rdoPosition.Size = new System.Drawing.Size(98, 17);
            this.rdoPosition.TabIndex = 6;
            this.rdoPosition.Text = "Position Control";
            this.rdoPosition.UseVisualStyleBackColor = true;
            // 
            // rdoClosedLoopVelocity
            // 
            this.rdoClosedLoopVelocity.AutoSize = true;
            this.rdoClosedLoopVelocity.Location = new System.Drawing.Point(130, 58);
            this.rdoClosedLoopVelocity.Name = "rdoClosedLoopVelocity";
            this.rdoClosedLoopVelocity.Size = new System.Drawing.Size(124, 17);
            this.rdoClosedLoopVelocity.TabIndex = 5;
            this.rdoClosedLoopVelocity.Text = "Closed Loop Velocity";
            this.rdoClosedLoopVelocity.UseVisualStyleBackColor = true;
            // 
            // rdoOpenLoopVelocity
            // 
            this.rdoOpenLoopVelocity.AutoSize = true;
            this.rdoOpenLoopVelocity.Checked = true;
            this.rdoOpenLoopVelocity.Location = new System.Drawing.Point(6, 58);
            this.rdoOpenLoopVelocity.Name = "rdoOpenLoopVelocity";
            this.rdoOpenLoopVelocity.Size = new System.Drawing.Size(118, 17);
            this.rdoOpenLoopVelocity.TabIndex = 4;
            this.rdoOpenLoopVelocity.TabStop = true;
            this.rdoOpenLoopVelocity.Text = "Open Loop Velocity";
            this.rdoOpenLoopVelocity.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label2.Location = new System.Drawing.Point(74, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Right Motor";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Left Motor";
            // 
            // nmbRightMotor
            // 
            this.nmbRightMotor.Location = new System.Drawing.Point(74, 32);
            this.nmbRightMotor.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nmbRightMotor.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.nmbRightMotor.Name = "nmbRightMotor";
            this.nmbRightMotor.Size = new System.Drawing.Size(62, 20);
            this.nmbRightMotor.TabIndex = 1;
            this.nmbRightMotor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nmbLeftMotor
            // 
            this.nmbLeftMotor.Location = new System.Drawing.Point(6, 32);
            this.nmbLeftMotor.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nmbLeftMotor.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.nmbLeftMotor.Name = "nmbLeftMotor";
            this.nmbLeftMotor.Size = new System.Drawing.Size(62, 20);
            this.nmbLeftMotor.TabIndex = 0;
            this.nmbLeftMotor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(98, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Select Baud Rate";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cmbBaudRate.Location = new System.Drawing.Point(101, 49);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(83, 21);
            this.cmbBaudRate.TabIndex = 25;
            // 
            // grpRFID
            // 
            this.grpRFID.Controls.Add(this.bStopTagSearch);
            this.grpRFID.Controls.Add(this.bTagFound);
            this.grpRFID.Controls.Add(this.bFindTag);
            this.grpRFID.Controls.Add(this.rdoIntegerMode);
            this.grpRFID.Controls.Add(this.rdoHexMode);
            this.grpRFID.Controls.Add(this.rdoRawMode);
            this.grpRFID.Controls.Add(this.label11);
            this.grpRFID.Controls.Add(this.txtRFIDhex);
            this.grpRFID.Controls.Add(this.label5);
            this.grpRFID.Controls.Add(this.txtRFIDascii);
            this.grpRFID.Controls.Add(this.label4);
            this.grpRFID.Controls.Add(this.nmbRFIDnumber);
            this.grpRFID.Controls.Add(this.bResetRFID);
            this.grpRFID.Controls.Add(this.bReadRFID);
            this.grpRFID.Controls.Add(this.bWriteRFID);
            this.grpRFID.Location = new System.Drawing.Point(12, 188);
            this.grpRFID.Name = "grpRFID";
            this.grpRFID.Size = new System.Drawing.Size(281, 129);
            this.grpRFID.TabIndex = 27;
            this.grpRFID.TabStop = false;
            this.grpRFID.Text = "RFID Commands";
            // 
            // bStopTagSearch
            // 
            this.bStopTagSearch.Location = new System.Drawing.Point(174, 95);
            this.bStopTagSearch.Name = "bStopTagSearch";
            this.bStopTagSearch.Size = new System.Drawing.Size(97, 22);
            this.bStopTagSearch.TabIndex = 16;
            this.bStopTagSearch.Text = "Stop Tag Search";
            this.bStopTagSearch.UseVisualStyleBackColor = true;
            this.bStopTagSearch.Click += new System.EventHandler(this.bStopTagSearch_Click);
            // 
            // bTagFound
            // 
            this.bTagFound.Location = new System.Drawing.Point(91, 95);
            this.bTagFound.Name = "bTagFound";
            this.bTagFound.Size = new System.Drawing.Size(77, 22);
            this.bTagFound.TabIndex = 15;
            this.bTagFound.Text = "Tag Found?";
            this.bTagFound.UseVisualStyleBackColor = true;
            this.bTagFound.Click += new System.EventHandler(this.bTagFound_Click);
            // 
            // bFindTag
            // 
            this.bFindTag.Location = new System.Drawing.Point(6, 95);
            this.bFindTag.Name = "bFindTag";
            this.bFindTag.Size = new System.Drawing.Size(79, 22);
            this.bFindTag.TabIndex = 14;
            this.bFindTag.Text = "Find Tag";
            this.bFindTag.UseVisualStyleBackColor = true;
            this.bFindTag.Click += new System.EventHandler(this.bFindTag_Click);
            // 
            // rdoIntegerMode
            // 
            this.rdoIntegerMode.AutoSize = true;
            this.rdoIntegerMode.Checked = true;
            this.rdoIntegerMode.Location = new System.Drawing.Point(116, 66);
            this.rdoIntegerMode.Name = "rdoIntegerMode";
            this.rdoIntegerMode.Size = new System.Drawing.Size(58, 17);
            this.rdoIntegerMode.TabIndex = 13;
            this.rdoIntegerMode.TabStop = true;
            this.rdoIntegerMode.Text = "Integer";
            this.rdoIntegerMode.UseVisualStyleBackColor = true;
            // 
            // rdoHexMode
            // 
            this.rdoHexMode.AutoSize = true;
            this.rdoHexMode.Location = new System.Drawing.Point(232, 66);
            this.rdoHexMode.Name = "rdoHexMode";
            this.rdoHexMode.Size = new System.Drawing.Size(44, 17);
            this.rdoHexMode.TabIndex = 12;
            this.rdoHexMode.Text = "Hex";
            this.rdoHexMode.UseVisualStyleBackColor = true;
            // 
            // rdoRawMode
            // 
            this.rdoRawMode.AutoSize = true;
            this.rdoRawMode.Location = new System.Drawing.Point(176, 66);
            this.rdoRawMode.Name = "rdoRawMode";
            this.rdoRawMode.Size = new System.Drawing.Size(52, 17);
            this.rdoRawMode.TabIndex = 11;
            this.rdoRawMode.Text = "ASCII";
            this.rdoRawMode.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(163, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "Hex Chars";
            // 
            // txtRFIDhex
            // 
            this.txtRFIDhex.Location = new System.Drawing.Point(166, 37);
            this.txtRFIDhex.MaxLength = 8;
            this.txtRFIDhex.Name = "txtRFIDhex";
            this.txtRFIDhex.Size = new System.Drawing.Size(60, 20);
            this.txtRFIDhex.TabIndex = 9;
            this.txtRFIDhex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(97, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "ASCII Chars";
            // 
            // txtRFIDascii
            // 
            this.txtRFIDascii.Location = new System.Drawing.Point(100, 37);
            this.txtRFIDascii.MaxLength = 4;
            this.txtRFIDascii.Name = "txtRFIDascii";
            this.txtRFIDascii.Size = new System.Drawing.Size(60, 20);
            this.txtRFIDascii.TabIndex = 6;
            this.txtRFIDascii.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "RFID Number";
            // 
            // nmbRFIDnumber
            // 
            this.nmbRFIDnumber.Location = new System.Drawing.Point(8, 37);
            this.nmbRFIDnumber.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.nmbRFIDnumber.Name = "nmbRFIDnumber";
            this.nmbRFIDnumber.Size = new System.Drawing.Size(86, 20);
            this.nmbRFIDnumber.TabIndex = 4;
            this.nmbRFIDnumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bResetRFID
            // 
            this.bResetRFID.Location = new System.Drawing.Point(232, 35);
            this.bResetRFID.Name = "bResetRFID";
            this.bResetRFID.Size = new System.Drawing.Size(45, 22);
            this.bResetRFID.TabIndex = 3;
            this.bResetRFID.Text = "Reset";
            this.bResetRFID.UseVisualStyleBackColor = true;
            this.bResetRFID.Click += new System.EventHandler(this.bResetRFID_Click);
            // 
            // bReadRFID
            // 
            this.bReadRFID.Location = new System.Drawing.Point(6, 64);
            this.bReadRFID.Name = "bReadRFID";
            this.bReadRFID.Size = new System.Drawing.Size(50, 22);
            this.bReadRFID.TabIndex = 1;
            this.bReadRFID.Text = "Read";
            this.bReadRFID.UseVisualStyleBackColor = true;
            this.bReadRFID.Click += new System.EventHandler(this.bReadRFID_Click);
            // 
            // bWriteRFID
            // 
            this.bWriteRFID.Location = new System.Drawing.Point(59, 64);
            this.bWriteRFID.Name = "bWriteRFID";
            this.bWriteRFID.Size = new System.Drawing.Size(50, 22);
            this.bWriteRFID.TabIndex = 0;
            this.bWriteRFID.Text = "Write";
            this.bWriteRFID.UseVisualStyleBackColor = true;
            this.bWriteRFID.Click += new System.EventHandler(this.bWriteRFID_Click);
            // 
            // grpSensorReflexCommands
            // 
            this.grpSensorReflexCommands.Controls.Add(this.txtSensorReflexes);
            this.grpSensorReflexCommands.Controls.Add(this.bSetSensorReflex);
            this.grpSensorReflexCommands.Controls.Add(this.bReflexTriggered);
            this.grpSensorReflexCommands.Controls.Add(this.bResetReflex);
            this.grpSensorReflexCommands.Controls.Add(this.rdoADreflex);
            this.grpSensorReflexCommands.Controls.Add(this.rdoLightreflex);
            this.grpSensorReflexCommands.Controls.Add(this.nmbReflexLevel);
            this.grpSensorReflexCommands.Controls.Add(this.bGetReflexLevel);
            this.grpSensorReflexCommands.Controls.Add(this.bSetReflexLevel);
            this.grpSensorReflexCommands.Location = new System.Drawing.Point(12, 323);
            this.grpSensorReflexCommands.Name = "grpSensorReflexCommands";
            this.grpSensorReflexCommands.Size = new System.Drawing.Size(281, 131);
            this.grpSensorReflexCommands.TabIndex = 28;
            this.grpSensorReflexCommands.TabStop = false;
            this.grpSensorReflexCommands.Text = "Sensor Reflex Commands";
            // 
            // txtSensorReflexes
            // 
            this.txtSensorReflexes.Location = new System.Drawing.Point(128, 75);
            this.txtSensorReflexes.MaxLength = 8;
            this.txtSensorReflexes.Name = "txtSensorReflexes";
            this.txtSensorReflexes.Size = new System.Drawing.Size(66, 20);
            this.txtSensorReflexes.TabIndex = 11;
            this.txtSensorReflexes.Text = "00000000";
            this.txtSensorReflexes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bSetSensorReflex
            // 
            this.bSetSensorReflex.Location = new System.Drawing.Point(6, 75);
            this.bSetSensorReflex.Name = "bSetSensorReflex";
            this.bSetSensorReflex.Size = new System.Drawing.Size(120, 22);
            this.bSetSensorReflex.TabIndex = 10;
            this.bSetSensorReflex.Text = "Set Sensor Reflexes";
            this.bSetSensorReflex.UseVisualStyleBackColor = true;
            this.bSetSensorReflex.Click += new System.EventHandler(this.bSetSensorReflex_Click);
            // 
            // bReflexTriggered
            // 
            this.bReflexTriggered.Location = new System.Drawing.Point(141, 103);
            this.bReflexTriggered.Name = "bReflexTriggered";
            this.bReflexTriggered.Size = new System.Drawing.Size(130, 22);
            this.bReflexTriggered.TabIndex = 9;
            this.bReflexTriggered.Text = "Reflex Triggered?";
            this.bReflexTriggered.UseVisualStyleBackColor = true;
            this.bReflexTriggered.Click += new System.EventHandler(this.bReflexTriggered_Click);
            // 
            // bResetReflex
            // 
            this.bResetReflex.Location = new System.Drawing.Point(5, 103);
            this.bResetReflex.Name = "bResetReflex";
            this.bResetReflex.Size = new System.Drawing.Size(131, 22);
            this.bResetReflex.TabIndex = 8;
            this.bResetReflex.Text = "Reset Reflex";
            this.bResetReflex.UseVisualStyleBackColor = true;
            this.bResetReflex.Click += new System.EventHandler(this.bResetReflex_Click);
            // 
            // rdoADreflex
            // 
            this.rdoADreflex.AutoSize = true;
            this.rdoADreflex.Location = new System.Drawing.Point(163, 50);
            this.rdoADreflex.Name = "rdoADreflex";
            this.rdoADreflex.Size = new System.Drawing.Size(40, 17);
            this.rdoADreflex.TabIndex = 7;
            this.rdoADreflex.Text = "AD";
            this.rdoADreflex.UseVisualStyleBackColor = true;
            // 
            // rdoLightreflex
            // 
            this.rdoLightreflex.AutoSize = true;
            this.rdoLightreflex.Checked = true;
            this.rdoLightreflex.Location = new System.Drawing.Point(109, 50);
            this.rdoLightreflex.Name = "rdoLightreflex";
            this.rdoLightreflex.Size = new System.Drawing.Size(48, 17);
            this.rdoLightreflex.TabIndex = 6;
            this.rdoLightreflex.TabStop = true;
            this.rdoLightreflex.Text = "Light";
            this.rdoLightreflex.UseVisualStyleBackColor = true;
            // 
            // nmbReflexLevel
            // 
            this.nmbReflexLevel.Location = new System.Drawing.Point(110, 19);
            this.nmbReflexLevel.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmbReflexLevel.Name = "nmbReflexLevel";
            this.nmbReflexLevel.Size = new System.Drawing.Size(93, 20);
            this.nmbReflexLevel.TabIndex = 3;
            this.nmbReflexLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bGetReflexLevel
            // 
            this.bGetReflexLevel.Location = new System.Drawing.Point(5, 47);
            this.bGetReflexLevel.Name = "bGetReflexLevel";
            this.bGetReflexLevel.Size = new System.Drawing.Size(98, 22);
            this.bGetReflexLevel.TabIndex = 2;
            this.bGetReflexLevel.Text = "Get Reflex Level";
            this.bGetReflexLevel.UseVisualStyleBackColor = true;
            this.bGetReflexLevel.Click += new System.EventHandler(this.bGetReflexLevel_Click);
            // 
            // bSetReflexLevel
            // 
            this.bSetReflexLevel.Location = new System.Drawing.Point(6, 19);
            this.bSetReflexLevel.Name = "bSetReflexLevel";
            this.bSetReflexLevel.Size = new System.Drawing.Size(98, 22);
            this.bSetReflexLevel.TabIndex = 1;
            this.bSetReflexLevel.Text = "Set Reflex Level";
            this.bSetReflexLevel.UseVisualStyleBackColor = true;
            this.bSetReflexLevel.Click += new System.EventHandler(this.bSetReflexLevel_Click);
            // 
            // grpSensorReadings
            // 
            this.grpSensorReadings.Controls.Add(this.bWander);
            this.grpSensorReadings.Controls.Add(this.bGetADReadings);
            this.grpSensorReadings.Controls.Add(this.bGetWheelVelocities);
            this.grpSensorReadings.Controls.Add(this.bGetEncoders);
            this.grpSensorReadings.Location = new System.Drawing.Point(12, 459);
            this.grpSensorReadings.Name = "grpSensorReadings";
            this.grpSensorReadings.Size = new System.Drawing.Size(281, 78);
            this.grpSensorReadings.TabIndex = 29;
            this.grpSensorReadings.TabStop = false;
            this.grpSensorReadings.Text = "Get Sensor Readings";
            // 
            // bWander
            // 
            this.bWander.Location = new System.Drawing.Point(141, 47);
            this.bWander.Name = "bWander";
            this.bWander.Size = new System.Drawing.Size(130, 22);
            this.bWander.TabIndex = 5;
            this.bWander.Text = "Wander Mode";
            this.bWander.UseVisualStyleBackColor = true;
            this.bWander.Click += new System.EventHandler(this.bWander_Click);
            // 
            // bGetADReadings
            // 
            this.bGetADReadings.Location = new System.Drawing.Point(5, 47);
            this.bGetADReadings.Name = "bGetADReadings";
            this.bGetADReadings.Size = new System.Drawing.Size(130, 22);
            this.bGetADReadings.TabIndex = 4;
            this.bGetADReadings.Text = "Get AD Readings";
            this.bGetADReadings.UseVisualStyleBackColor = true;
            this.bGetADReadings.Click += new System.EventHandler(this.bGetADReadings_Click);
            // 
            // bGetWheelVelocities
            // 
            this.bGetWheelVelocities.Location = new System.Drawing.Point(142, 19);
            this.bGetWheelVelocities.Name = "bGetWheelVelocities";
            this.bGetWheelVelocities.Size = new System.Drawing.Size(130, 22);
            this.bGetWheelVelocities.TabIndex = 3;
            this.bGetWheelVelocities.Text = "Get Wheel Velocities";
            this.bGetWheelVelocities.UseVisualStyleBackColor = true;
            this.bGetWheelVelocities.Click += new System.EventHandler(this.bGetWheelVelocities_Click);
            // 
            // bGetEncoders
            // 
            this.bGetEncoders.Location = new System.Drawing.Point(6, 19);
            this.bGetEncoders.Name = "bGetEncoders";
            this.bGetEncoders.Size = new System.Drawing.Size(130, 22);
            this.bGetEncoders.TabIndex = 2;
            this.bGetEncoders.Text = "Get Encoder Readings";
            this.bGetEncoders.UseVisualStyleBackColor = true;
            this.bGetEncoders.Click += new System.EventHandler(this.bGetEncoders_Click);
            // 
            // grpPIDgains
            // 
            this.grpPIDgains.Controls.Add(this.bGetPIDgains);
            this.grpPIDgains.Controls.Add(this.bSetPIDgains);
            this.grpPIDgains.Controls.Add(this.rdoPositionPID);
            this.grpPIDgains.Controls.Add(this.rdoVelocityPID);
            this.grpPIDgains.Controls.Add(this.label8);
            this.grpPIDgains.Controls.Add(this.nmbKd);
            this.grpPIDgains.Controls.Add(this.label7);
            this.grpPIDgains.Controls.Add(this.nmbKi);
            this.grpPIDgains.Controls.Add(this.label6);
            this.grpPIDgains.Controls.Add(this.nmbKp);
            this.grpPIDgains.Location = new System.Drawing.Point(299, 39);
            this.grpPIDgains.Name = "grpPIDgains";
            this.grpPIDgains.Size = new System.Drawing.Size(318, 111);
            this.grpPIDgains.TabIndex = 30;
            this.grpPIDgains.TabStop = false;
            this.grpPIDgains.Text = "PID Gains for Velocity and Position Controllers";
            // 
            // bGetPIDgains
            // 
            this.bGetPIDgains.Location = new System.Drawing.Point(11, 83);
            this.bGetPIDgains.Name = "bGetPIDgains";
            this.bGetPIDgains.Size = new System.Drawing.Size(130, 22);
            this.bGetPIDgains.TabIndex = 11;
            this.bGetPIDgains.Text = "Get PID Gains";
            this.bGetPIDgains.UseVisualStyleBackColor = true;
            this.bGetPIDgains.Click += new System.EventHandler(this.bGetPIDgains_Click);
            // 
            // bSetPIDgains
            // 
            this.bSetPIDgains.Location = new System.Drawing.Point(147, 83);
            this.bSetPIDgains.Name = "bSetPIDgains";
            this.bSetPIDgains.Size = new System.Drawing.Size(130, 22);
            this.bSetPIDgains.TabIndex = 10;
            this.bSetPIDgains.Text = "Set PID Gains";
            this.bSetPIDgains.UseVisualStyleBackColor = true;
            this.bSetPIDgains.Click += new System.EventHandler(this.bSetPIDgains_Click);
            // 
            // rdoPositionPID
            // 
            this.rdoPositionPID.AutoSize = true;
            this.rdoPositionPID.Location = new System.Drawing.Point(142, 61);
            this.rdoPositionPID.Name = "rdoPositionPID";
            this.rdoPositionPID.Size = new System.Drawing.Size(92, 17);
            this.rdoPositionPID.TabIndex = 9;
            this.rdoPositionPID.Text = "Position Gains";
            this.rdoPositionPID.UseVisualStyleBackColor = true;
            // 
            // rdoVelocityPID
            // 
            this.rdoVelocityPID.AutoSize = true;
            this.rdoVelocityPID.Checked = true;
            this.rdoVelocityPID.Location = new System.Drawing.Point(32, 61);
            this.rdoVelocityPID.Name = "rdoVelocityPID";
            this.rdoVelocityPID.Size = new System.Drawing.Size(92, 17);
            this.rdoVelocityPID.TabIndex = 8;
            this.rdoVelocityPID.TabStop = true;
            this.rdoVelocityPID.Text = "Velocity Gains";
            this.rdoVelocityPID.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(184, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Kd";
            // 
            // nmbKd
            // 
            this.nmbKd.Location = new System.Drawing.Point(168, 35);
            this.nmbKd.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmbKd.Name = "nmbKd";
            this.nmbKd.Size = new System.Drawing.Size(56, 20);
            this.nmbKd.TabIndex = 6;
            this.nmbKd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(122, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Ki";
            // 
            // nmbKi
            // 
            this.nmbKi.Location = new System.Drawing.Point(106, 35);
            this.nmbKi.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmbKi.Name = "nmbKi";
            this.nmbKi.Size = new System.Drawing.Size(56, 20);
            this.nmbKi.TabIndex = 4;
            this.nmbKi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(60, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Kp";
            // 
            // nmbKp
            // 
            this.nmbKp.Location = new System.Drawing.Point(44, 35);
            this.nmbKp.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmbKp.Name = "nmbKp";
            this.nmbKp.Size = new System.Drawing.Size(56, 20);
            this.nmbKp.TabIndex = 0;
            this.nmbKp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bClearCommandWindow
            // 
            this.bClearCommandWindow.Location = new System.Drawing.Point(299, 336);
            this.bClearCommandWindow.Name = "bClearCommandWindow";
            this.bClearCommandWindow.Size = new System.Drawing.Size(320, 27);
            this.bClearCommandWindow.TabIndex = 31;
            this.bClearCommandWindow.Text = "Clear Command Window";
            this.bClearCommandWindow.UseVisualStyleBackColor = true;
            this.bClearCommandWindow.Click += new System.EventHandler(this.bClearCommandWindow_Click);
            // 
            // grpMiscCommands
            // 
            this.grpMiscCommands.Controls.Add(this.bGetFirmwareVersion);
            this.grpMiscCommands.Controls.Add(this.bSaveToEEPROM);
            this.grpMiscCommands.Location = new System.Drawing.Point(299, 212);
            this.grpMiscCommands.Name = "grpMiscCommands";
            this.grpMiscCommands.Size = new System.Drawing.Size(319, 58);
            this.grpMiscCommands.TabIndex = 32;
            this.grpMiscCommands.TabStop = false;
            this.grpMiscCommands.Text = "Miscellaneous Commands";
            // 
            // bGetFirmwareVersion
            // 
            this.bGetFirmwareVersion.Location = new System.Drawing.Point(139, 29);
            this.bGetFirmwareVersion.Name = "bGetFirmwareVersion";
            this.bGetFirmwareVersion.Size = new System.Drawing.Size(127, 22);
            this.bGetFirmwareVersion.TabIndex = 31;
            this.bGetFirmwareVersion.Text = "Get Firmware Version";
            this.bGetFirmwareVersion.UseVisualStyleBackColor = true;
            this.bGetFirmwareVersion.Click += new System.EventHandler(this.bGetFirmwareVersion_Click);
            // 
            // bSaveToEEPROM
            // 
            this.bSaveToEEPROM.Location = new System.Drawing.Point(6, 29);
            this.bSaveToEEPROM.Name = "bSaveToEEPROM";
            this.bSaveToEEPROM.Size = new System.Drawing.Size(127, 22);
            this.bSaveToEEPROM.TabIndex = 30;
            this.bSaveToEEPROM.Text = "Save EEPROM Data";
            this.bSaveToEEPROM.UseVisualStyleBackColor = true;
            this.bSaveToEEPROM.Click += new System.EventHandler(this.bSaveToEEPROM_Click);
            // 
            // grpDigitalIO
            // 
            this.grpDigitalIO.Controls.Add(this.label10);
            this.grpDigitalIO.Controls.Add(this.nmbPinNumber);
            this.grpDigitalIO.Controls.Add(this.bGetPinReading);
            this.grpDigitalIO.Controls.Add(this.bSetPinLow);
            this.grpDigitalIO.Controls.Add(this.bSetPinHigh);
            this.grpDigitalIO.Location = new System.Drawing.Point(299, 153);
            this.grpDigitalIO.Name = "grpDigitalIO";
            this.grpDigitalIO.Size = new System.Drawing.Size(318, 56);
            this.grpDigitalIO.TabIndex = 33;
            this.grpDigitalIO.TabStop = false;
            this.grpDigitalIO.Text = "Digital IO Commands";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(259, 14);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 13);
            this.label10.TabIndex = 34;
            this.label10.Text = "Pin#";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nmbPinNumber
            // 
            this.nmbPinNumber.Location = new System.Drawing.Point(262, 30);
            this.nmbPinNumber.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.nmbPinNumber.Name = "nmbPinNumber";
            this.nmbPinNumber.ReadOnly = true;
            this.nmbPinNumber.Size = new System.Drawing.Size(47, 20);
            this.nmbPinNumber.TabIndex = 33;
            this.nmbPinNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bGetPinReading
            // 
            this.bGetPinReading.Location = new System.Drawing.Point(173, 27);
            this.bGetPinReading.Name = "bGetPinReading";
            this.bGetPinReading.Size = new System.Drawing.Size(73, 22);
            this.bGetPinReading.TabIndex = 32;
            this.bGetPinReading.Text = "Get Pin";
            this.bGetPinReading.UseVisualStyleBackColor = true;
            this.bGetPinReading.Click += new System.EventHandler(this.bGetPinReading_Click);
            // 
            // bSetPinLow
            // 
            this.bSetPinLow.Location = new System.Drawing.Point(95, 27);
            this.bSetPinLow.Name = "bSetPinLow";
            this.bSetPinLow.Size = new System.Drawing.Size(73, 22);
            this.bSetPinLow.TabIndex = 31;
            this.bSetPinLow.Text = "Set Pin Low";
            this.bSetPinLow.UseVisualStyleBackColor = true;
            this.bSetPinLow.Click += new System.EventHandler(this.bSetPinLow_Click);
            // 
            // bSetPinHigh
            // 
            this.bSetPinHigh.Location = new System.Drawing.Point(6, 27);
            this.bSetPinHigh.Name = "bSetPinHigh";
            this.bSetPinHigh.Size = new System.Drawing.Size(82, 22);
            this.bSetPinHigh.TabIndex = 30;
            this.bSetPinHigh.Text = "Set Pin High";
            this.bSetPinHigh.UseVisualStyleBackColor = true;
            this.bSetPinHigh.Click += new System.EventHandler(this.bSetPinHigh_Click);
            // 
            // nmbNumRetries
            // 
            this.nmbNumRetries.Location = new System.Drawing.Point(191, 50);
            this.nmbNumRetries.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nmbNumRetries.Name = "nmbNumRetries";
            this.nmbNumRetries.ReadOnly = true;
            this.nmbNumRetries.Size = new System.Drawing.Size(92, 20);
            this.nmbNumRetries.TabIndex = 34;
            this.nmbNumRetries.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nmbNumRetries.ValueChanged += new System.EventHandler(this.nmbNumRetries_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(191, 34);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(92, 13);
            this.label12.TabIndex = 35;
            this.label12.Text = "Number of Retries";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // portTimer
            // 
            this.portTimer.Interval = 5000;
            this.portTimer.Tick += new System.EventHandler(this.portTimer_Tick);
            // 
            // grpConversion
            // 
            this.grpConversion.Controls.Add(this.bConvertToDegrees);
            this.grpConversion.Controls.Add(this.bConvertToInches);
            this.grpConversion.Controls.Add(this.label13);
            this.grpConversion.Controls.Add(this.nmbTicks);
            this.grpConversion.Location = new System.Drawing.Point(298, 274);
            this.grpConversion.Name = "grpConversion";
            this.grpConversion.Size = new System.Drawing.Size(319, 58);
            this.grpConversion.TabIndex = 36;
            this.grpConversion.TabStop = false;
            this.grpConversion.Text = "Encoder Tick Conversion Commands";
            // 
            // bConvertToDegrees
            // 
            this.bConvertToDegrees.Location = new System.Drawing.Point(199, 19);
            this.bConvertToDegrees.Name = "bConvertToDegrees";
            this.bConvertToDegrees.Size = new System.Drawing.Size(111, 31);
            this.bConvertToDegrees.TabIndex = 5;
            this.bConvertToDegrees.Text = "Convert to Degrees";
            this.bConvertToDegrees.UseVisualStyleBackColor = true;
            this.bConvertToDegrees.Click += new System.EventHandler(this.bConvertToDegrees_Click);
            // 
            // bConvertToInches
            // 
            this.bConvertToInches.Location = new System.Drawing.Point(91, 19);
            this.bConvertToInches.Name = "bConvertToInches";
            this.bConvertToInches.Size = new System.Drawing.Size(101, 31);
            this.bConvertToInches.TabIndex = 4;
            this.bConvertToInches.Text = "Convert to Inches";
            this.bConvertToInches.UseVisualStyleBackColor = true;
            this.bConvertToInches.Click += new System.EventHandler(this.bConvertToInches_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 19);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(76, 13);
            this.label13.TabIndex = 3;
            this.label13.Text = "Encoder Ticks";
            // 
            // nmbTicks
            // 
            this.nmbTicks.Location = new System.Drawing.Point(11, 32);
            this.nmbTicks.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nmbTicks.Name = "nmbTicks";
            this.nmbTicks.Size = new System.Drawing.Size(70, 20);
            this.nmbTicks.TabIndex = 0;
            this.nmbTicks.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ABE_GUI_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSkyBlue;
            this.ClientSize = new System.Drawing.Size(632, 552);
            this.Controls.Add(this.grpConversion);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.nmbNumRetries);
            this.Controls.Add(this.grpDigitalIO);
            this.Controls.Add(this.grpMiscCommands);
            this.Controls.Add(this.bClearCommandWindow);
            this.Controls.Add(this.grpPIDgains);
            this.Controls.Add(this.grpSensorReadings);
            this.Controls.Add(this.grpSensorReflexCommands);
            this.Controls.Add(this.grpRFID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbBaudRate);
            this.Controls.Add(this.grpMotion);
            this.Controls.Add(this.lblPortLabel);
            this.Controls.Add(this.cmbComPort);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ABE_GUI_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OPEN-ROBOT ZigBee/Bluetooth Manual Control Center";
            this.Load += new System.EventHandler(this.ABE_GUI_Form_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.grpMotion.ResumeLayout(false);
            this.grpMotion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbRightMotor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbLeftMotor)).EndInit();
            this.grpRFID.ResumeLayout(false);
            this.grpRFID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbRFIDnumber)).EndInit();
            this.grpSensorReflexCommands.ResumeLayout(false);
            this.grpSensorReflexCommands.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbReflexLevel)).EndInit();
            this.grpSensorReadings.ResumeLayout(false);
            this.grpPIDgains.ResumeLayout(false);
            this.grpPIDgains.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbKd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbKi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbKp)).EndInit();
            this.grpMiscCommands.ResumeLayout(false);
            this.grpDigitalIO.ResumeLayout(false);
            this.grpDigitalIO.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbPinNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmbNumRetries)).EndInit();
            this.grpConversion.ResumeLayout(false);
            this.grpConversion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmbTicks)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
