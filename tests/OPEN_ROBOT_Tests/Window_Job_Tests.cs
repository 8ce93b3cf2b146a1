using System;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace OPEN_ROBOT_Tests
{
    /// <summary>One test a job of the window, against the robot stand-in.</summary>
    public class Window_Job_Tests
    {
        /// <summary>
        /// Takes the number after "name = " in the window text and allows a minus sign, so "Right
        /// Encoder = -80" gives -80; if the name is missing, the group is empty and int.Parse
        /// throws.
        /// </summary>
        static int Reading(string window, string name)
        {
            return int.Parse(Regex.Match(window, name + " = (-?[0-9]+)").Groups[1].Value);
        }

        [Fact]
        public void Close_closes_the_port_and_frees_the_boxes()
        {
            using (Robot_Window window = new Robot_Window())
            {
                // With the port closed, the port list is usable again and Stop can no longer
                // report Robot Stopped.
                window.Get<ToolStripMenuItem>("mnuCOM_Close").PerformClick();
                Assert.StartsWith("Serial Port is Closed.", window.Get<TextBox>("txtData").Text);
                Assert.True(window.Get<ComboBox>("cmbComPort").Enabled);
                Assert.NotEqual("Robot Stopped", window.Click("bStop"));
            }
        }

        [Fact]
        public void A_port_name_typed_into_the_box_opens()
        {
            using (Driven_Robot robot = new Driven_Robot(command => "h"))
            using (Robot_Window window = new Robot_Window())
            {
                // The port first opened on ROBOT_PORT is closed so that the typed name can be
                // opened in its place.
                window.Get<ToolStripMenuItem>("mnuCOM_Close").PerformClick();
                window.Get<TextBox>("txtData").Text = "";
                // The pseudo-terminal path is typed in as text rather than picked from the list,
                // and it still opens.
                window.Get<ComboBox>("cmbComPort").Text = robot.Port;
                window.Get<ComboBox>("cmbBaudRate").SelectedItem = "9600";
                window.Get<ToolStripMenuItem>("mnuCOM_Open").PerformClick();
                window.Wait_For("Serial Port is Open");
                Assert.Equal("Robot Stopped", window.Click("bStop"));
                // Only the Stop command reached the driven robot, so opening the port sent nothing
                // to it.
                Assert.Equal(new[] { "H" }, robot.Commands);
            }
        }

        [Fact]
        public void Cut_and_copy_keys_in_a_text_box_leave_the_port_open_and_the_window_running()
        {
            using (Robot_Window window = new Robot_Window())
            {
                TextBox ascii = window.Get<TextBox>("txtRFIDascii");
                // ProcessCmdKey is protected, so it is called by reflection with a key-down
                // message (0x100) built for the text box.
                MethodInfo processCmdKey = typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (Keys keys in new[] { Keys.Control | Keys.C, Keys.Control | Keys.X })
                {
                    Message key = Message.Create(ascii.Handle, 0x100, (IntPtr)(int)(keys & Keys.KeyCode), IntPtr.Zero);
                    // False means the box does not handle Ctrl+C or Ctrl+X as command keys; the
                    // Stop that follows shows that the port and the window still work.
                    Assert.False((bool)processCmdKey.Invoke(ascii, new object[] { key, keys }));
                }
                Assert.Equal("Robot Stopped", window.Click("bStop"));
                Assert.True(window.Form.Visible);
            }
        }

        [Fact]
        public void An_open_that_fails_is_reported_after_the_timer()
        {
            // A path that cannot exist makes the open fail, so the constructor waits for the error
            // text instead of the open message.
            using (Robot_Window window = new Robot_Window("/nonexistent/port", "Error Opening Serial Port!"))
            {
                // After the failure the label asks for a port again and no entry stays selected.
                Assert.Equal("Select COM Port", window.Get<Label>("lblPortLabel").Text);
                Assert.Equal(-1, window.Get<ComboBox>("cmbComPort").SelectedIndex);
            }
        }

        [Fact]
        public void Motion_commands_in_each_mode_reach_the_wheels()
        {
            using (Robot_Window window = new Robot_Window())
            {
                window.Set("nmbLeftMotor", 120);
                window.Set("nmbRightMotor", -80);
                window.Set("rdoOpenLoopVelocity", true);
                Assert.Equal("Move Command Recieved", window.Click("bSendMotionCommand"));
                Assert.Equal("Left Wheel Velocity = 120\r\nRight Wheel Velocity = -80", window.Click("bGetWheelVelocities"));
                Assert.Equal("Move Not Complete", window.Click("bIsMoveComplete"));
                Assert.Equal("Robot Stopped", window.Click("bStop"));
                Assert.Equal("Move Complete", window.Click("bIsMoveComplete"));

                // Only the left box changes; the right one keeps -80 from before, as the reading
                // shows.
                window.Set("nmbLeftMotor", 60);
                window.Set("rdoClosedLoopVelocity", true);
                window.Click("bSendMotionCommand");
                Assert.Equal("Left Wheel Velocity = 60\r\nRight Wheel Velocity = -80", window.Click("bGetWheelVelocities"));
                window.Click("bStop");

                string before = window.Click("bGetEncoders");
                window.Set("rdoPosition", true);
                Assert.Equal("Move Command Recieved", window.Click("bSendMotionCommand"));
                string after = window.Click("bGetEncoders");
                Assert.Equal(Reading(before, "Left Encoder") + 60, Reading(after, "Left Encoder"));
                Assert.Equal(Reading(before, "Right Encoder") - 80, Reading(after, "Right Encoder"));
            }
        }

        /// <summary>
        /// Each row writes the value in one form and expects the read to report it back in that
        /// same form.
        /// </summary>
        [Theory]
        [InlineData("rdoIntegerMode", "nmbRFIDnumber", "1094861636", "RFID INTEGER = 1094861636")]
        [InlineData("rdoRawMode", "txtRFIDascii", "WXYZ", "RFID ASCII = WXYZ")]
        [InlineData("rdoHexMode", "txtRFIDhex", "31323334", "RFID HEX = 31323334")]
        public void RFID_data_written_in_each_form_reads_back(string mode, string box, string data, string read)
        {
            using (Robot_Window window = new Robot_Window())
            {
                window.Set(mode, true);
                window.Set(box, data);
                Assert.Equal("RFID Data Written", window.Click("bWriteRFID"));
                Assert.Equal(read, window.Click("bReadRFID"));
            }
        }

        [Fact]
        public void Tag_search_finds_a_written_tag_until_stopped_and_Reset_clears_it()
        {
            using (Robot_Window window = new Robot_Window())
            {
                window.Set("rdoRawMode", true);
                window.Set("txtRFIDascii", "TAG1");
                window.Click("bWriteRFID");
                Assert.Equal("Searching for RFID Tags", window.Click("bFindTag"));
                Assert.Equal("Tag Found", window.Click("bTagFound"));
                // Stopping the search ends the finding although the tag is still stored; Reset
                // then clears the tag, so the read reports NO_TAG.
                Assert.Equal("Tag Search Terminated", window.Click("bStopTagSearch"));
                Assert.Equal("No Tag Found", window.Click("bTagFound"));
                Assert.Equal("RFID Reset", window.Click("bResetRFID"));
                Assert.Equal("NO_TAG", window.Click("bReadRFID"));
            }
        }

        [Fact]
        public void Light_and_AD_reflex_levels_read_back_apart()
        {
            using (Robot_Window window = new Robot_Window())
            {
                // The two levels get different values, so each read shows which one the robot
                // returned.
                window.Set("rdoLightreflex", true);
                window.Set("nmbReflexLevel", 77);
                Assert.Equal("Reflex Set", window.Click("bSetReflexLevel"));
                window.Set("rdoADreflex", true);
                window.Set("nmbReflexLevel", 150);
                window.Click("bSetReflexLevel");

                // The box is zeroed first, so the 150 shown must come from the robot; the read
                // also writes the value back into the box, as the 77 below shows.
                window.Set("nmbReflexLevel", 0);
                Assert.Equal("AD Reflex Level = 150", window.Click("bGetReflexLevel"));
                window.Set("rdoLightreflex", true);
                Assert.Equal("Light Reflex Level = 77", window.Click("bGetReflexLevel"));
                Assert.Equal(77, window.Get<NumericUpDown>("nmbReflexLevel").Value);
            }
        }

        [Fact]
        public void An_enabled_sensor_reflex_triggers_until_reset()
        {
            using (Robot_Window window = new Robot_Window())
            {
                window.Set("rdoADreflex", true);
                // Level 10 lies below the 20 each sensor reads in the AD test, so enabling any one
                // sensor triggers the reflex.
                window.Set("nmbReflexLevel", 10);
                window.Click("bSetReflexLevel");
                window.Set("txtSensorReflexes", "00000001");
                Assert.Equal("Sensor Reflexes Set", window.Click("bSetSensorReflex"));
                Assert.Equal("Reflex Triggered", window.Click("bReflexTriggered"));
                // The trigger latches: disabling every sensor leaves it set until Reset Reflex
                // clears it.
                window.Set("txtSensorReflexes", "00000000");
                window.Click("bSetSensorReflex");
                Assert.Equal("Reflex Triggered", window.Click("bReflexTriggered"));
                Assert.Equal("Reflex Reset", window.Click("bResetReflex"));
                Assert.Equal("Reflex Not Triggered", window.Click("bReflexTriggered"));
            }
        }

        [Fact]
        public void AD_readings_show_one_row_and_the_battery_in_volts_and_Wander_moves()
        {
            using (Robot_Window window = new Robot_Window())
            {
                // The first line is the raw reply and the second the battery reading; 200 shown as
                // 10.75 V here and 129 shown as 6.93 V in the low-battery test both fit 0.05375 V
                // per count.
                string[] lines = window.Click("bGetADReadings").Split('\n');
                Assert.Equal("200,20,20,20,20,20,20,20", lines[0].TrimEnd());
                Assert.Equal("Battery = 10.75 Volts", lines[1].TrimEnd());
                // Wander leaves the robot moving, so it is stopped at the end for the tests that
                // follow.
                Assert.Equal("Wander Mode", window.Click("bWander"));
                Assert.Equal("Move Not Complete", window.Click("bIsMoveComplete"));
                window.Click("bStop");
            }
        }

        [Fact]
        public void Velocity_and_position_gains_read_back_apart()
        {
            using (Robot_Window window = new Robot_Window())
            {
                // Each loop gets different gains, so each read shows which set came back; the read
                // also refills the boxes, as nmbKd reading 3 shows.
                window.Set("rdoVelocityPID", true);
                window.Set("nmbKp", 1);
                window.Set("nmbKi", 2);
                window.Set("nmbKd", 3);
                Assert.Equal("PID Gains Set", window.Click("bSetPIDgains"));
                window.Set("rdoPositionPID", true);
                window.Set("nmbKp", 40);
                window.Set("nmbKi", 50);
                window.Set("nmbKd", 60);
                window.Click("bSetPIDgains");

                Assert.Equal("Kp = 40\r\nKi = 50\r\nKd = 60", window.Click("bGetPIDgains"));
                window.Set("rdoVelocityPID", true);
                Assert.Equal("Kp = 1\r\nKi = 2\r\nKd = 3", window.Click("bGetPIDgains"));
                Assert.Equal(3, window.Get<NumericUpDown>("nmbKd").Value);
            }
        }

        [Fact]
        public void A_pin_set_high_then_low_reads_back()
        {
            using (Robot_Window window = new Robot_Window())
            {
                window.Set("nmbPinNumber", 5);
                Assert.Equal("Pin Set High", window.Click("bSetPinHigh"));
                Assert.Equal("Pin State = High", window.Click("bGetPinReading"));
                Assert.Equal("Pin Set Low", window.Click("bSetPinLow"));
                Assert.Equal("Pin State = Low", window.Click("bGetPinReading"));
            }
        }

        [Fact]
        public void EEPROM_is_saved_and_the_firmware_version_shown()
        {
            using (Robot_Window window = new Robot_Window())
            {
                Assert.Equal("Data Saved", window.Click("bSaveToEEPROM"));
                Assert.Equal("!ABE robot stand-in 1.0", window.Click("bGetFirmwareVersion"));
            }
        }

        [Fact]
        public void Ticks_convert_to_inches_and_degrees_and_Clear_empties_the_window()
        {
            using (Robot_Window window = new Robot_Window())
            {
                // Both results scale the box value: 100 ticks give 6.40 inches, which is 0.064
                // inch per tick, and 168.49 degrees, which is 1.6849 degrees per tick.
                window.Set("nmbTicks", 100);
                Assert.Equal("Ticks to Inches = 6.40", window.Click("bConvertToInches"));
                Assert.Equal("Ticks to Degrees = 168.49", window.Click("bConvertToDegrees"));
                window.Get<Button>("bClearCommandWindow").PerformClick();
                Assert.Equal("", window.Get<TextBox>("txtData").Text);
            }
        }

        /// <summary>
        /// With no reply the send times out, and with a reply other than the expected h the window
        /// reports READ_ERROR.
        /// </summary>
        [Theory]
        [InlineData(null, "The operation has timed out.")]
        [InlineData("x", "READ_ERROR")]
        public void Retries_resend_a_command_that_gets_no_reply_or_a_wrong_one(string reply, string error)
        {
            using (Driven_Robot robot = new Driven_Robot(command => reply))
            using (Robot_Window window = new Robot_Window(robot.Port))
            {
                // Two retries mean three sends of H in all before the error is shown.
                window.Set("nmbNumRetries", 2);
                Assert.Equal(error, window.Click("bStop"));
                Assert.Equal(new[] { "H", "H", "H" }, robot.Commands);
            }
        }

        [Fact]
        public void A_low_battery_is_warned_of_and_each_reading_shown_by_name()
        {
            using (Driven_Robot robot = new Driven_Robot(command => "a129,1,2,3,4,5,6,7"))
            using (Robot_Window window = new Robot_Window(robot.Port))
            {
                string[] lines = window.Click("bGetADReadings").Replace("\r", "").Split('\n');
                // Readings arrive in the order battery, FCIR, FLIR, FRIR, RLIR, RRIR, FRL, FLL, so
                // 6 is FRL and 7 is FLL, while the window lists FLL before FRL.
                Assert.Equal(new[] { "Batteries are low and require charging or replacement!", "129,1,2,3,4,5,6,7",
                    "Battery = 6.93 Volts", "FCIR = 1", "FLIR = 2", "FRIR = 3", "RLIR = 4", "RRIR = 5", "FLL = 7", "FRL = 6" }, lines);
            }
        }
    }
}
