/*
 * Tests the class library directly, without the window. The XBee address calls, the baud rate, the
 * hex upload and the plain send go to the robot on ROBOT_PORT. The argument checks run on an
 * instance whose port was never opened. Errors from badly formed replies are provoked with a
 * Driven_Robot that answers every command with one fixed string. Each test that opens a port does
 * so through Open and closes it at the end.
 */
using System;
using System.Collections.Generic;
using OPEN_ROBOT_Class_Library;
using Xunit;

namespace OPEN_ROBOT_Tests
{
    /// <summary>The library's calls that the window does not make, and the rules the jobs rest on.</summary>
    public class Library_Tests
    {
        /// <summary>
        /// Fails the test at once unless the library reports OK for opening at 9600 baud, so later
        /// asserts never run against a port that did not open.
        /// </summary>
        static OPEN_ROBOT_Functions Open(string port)
        {
            OPEN_ROBOT_Functions robot = new OPEN_ROBOT_Functions();
            Assert.Equal("OK", robot.Open_Serial_Port(port, 9600));
            return robot;
        }

        [Fact]
        public void XBee_command_mode_sets_and_reads_the_destination_address()
        {
            OPEN_ROBOT_Functions robot = Open(Environment.GetEnvironmentVariable("ROBOT_PORT"));
            // Before Enter_XBee_Command_Mode, both address calls are refused with
            // XBEE_COMMAND_MODE_INACTIVE.
            Assert.Equal("XBEE_COMMAND_MODE_INACTIVE", robot.Set_16Bit_XBee_Destination_Low_Address(7, 500, 0));
            Assert.Equal("XBEE_COMMAND_MODE_INACTIVE", robot.Refresh_16Bit_XBee_Destination_Address_Low(500, 0));

            Assert.Equal("OK", robot.Enter_XBee_Command_Mode(500, 0));
            Assert.Equal("OK", robot.Set_16Bit_XBee_Destination_Low_Address(4660, 500, 0));
            // Spoiling the stored address first means the 4660 checked below can only have come
            // from the refresh reading it back.
            robot.ROBOT_Parameters.int16BitXBeeDestAddressLow = -1;
            Assert.Equal("OK", robot.Refresh_16Bit_XBee_Destination_Address_Low(500, 0));
            Assert.Equal(4660, robot.ROBOT_Parameters.int16BitXBeeDestAddressLow);
            // While command mode is on, a robot command such as Halt_Agent is refused; after
            // Exit_XBee_Command_Mode the same call succeeds.
            Assert.Equal("XBEE_COMMAND_MODE_ACTIVE", robot.Halt_Agent(500, 0));

            Assert.Equal("OK", robot.Exit_XBee_Command_Mode(500, 0));
            Assert.Equal("OK", robot.Halt_Agent(500, 0));
            robot.Close_Serial_Port();
        }

        [Fact]
        public void Baud_rate_hex_upload_and_plain_send_reach_the_robot()
        {
            OPEN_ROBOT_Functions robot = Open(Environment.GetEnvironmentVariable("ROBOT_PORT"));
            // 19200 is one of the rates the library accepts, while 38400 in Checks is refused with
            // NO_BAUD_RATE_MATCH.
            Assert.Equal("OK", robot.Set_ABE_Baud_Rate(19200, 500, 0));
            Assert.Equal(new[] { "OK", ":0300300002337A1E" }, robot.Send_Data_Hex_Upload(":0300300002337A1E", '\r', 500, 0));
            Assert.Equal(new[] { "OK", "h" }, robot.Send_Data("H", true, true, 'h', 500, 0));
            robot.Close_Serial_Port();
        }

        /// <summary>
        /// Maps each expected error to a call whose argument breaks one rule: 256 is one over the
        /// byte range, -1 a negative level, pin 8 lies outside 0 to 7, the reflex masks are 4
        /// characters long or not binary, the RFID texts have 3 or 5 characters instead of 4, and
        /// 4294967296 is one past the largest unsigned 32-bit value.
        /// </summary>
        static readonly Dictionary<string, Func<OPEN_ROBOT_Functions, string>> Checks = new Dictionary<string, Func<OPEN_ROBOT_Functions, string>>
        {
            { "MUST_BE_LESS_THAN_256", robot => robot.Set_Velocity_PID_Gains(1, 256, 1, 500, 0) },
            { "MUST_BE_GREATER_THAN_0", robot => robot.Set_AD_Reflex_Level(-1, 500, 0) },
            { "PIN_NUMBER_RANGE_0_TO_7", robot => robot.Set_Digital_Pin_Low(8, 500, 0) },
            { "MUST_BE_8_BITS", robot => robot.Set_Sensor_Reflexes("1010", 500, 0) },
            { "ONLY_ONES_AND_ZEROS_ALLOWED", robot => robot.Set_Sensor_Reflexes("10102010", 500, 0) },
            { "MISSING_CHARACTERS", robot => robot.Write_RFID_Data_ASCII("ABC", 500, 0) },
            { "TOO_MANY_CHARACTERS", robot => robot.Write_RFID_Data_ASCII("ABCDE", 500, 0) },
            { "NUMBER_TOO_LARGE", robot => robot.Write_RFID_Data_Integer(4294967296, 500, 0) },
            { "NUMBER_MUST_BE_POSITIVE", robot => robot.Write_RFID_Data_Integer(-1, 500, 0) },
            { "NO_BAUD_RATE_MATCH", robot => robot.Set_ABE_Baud_Rate(38400, 500, 0) },
        };

        [Theory]
        [InlineData("MUST_BE_LESS_THAN_256")]
        [InlineData("MUST_BE_GREATER_THAN_0")]
        [InlineData("PIN_NUMBER_RANGE_0_TO_7")]
        [InlineData("MUST_BE_8_BITS")]
        [InlineData("ONLY_ONES_AND_ZEROS_ALLOWED")]
        [InlineData("MISSING_CHARACTERS")]
        [InlineData("TOO_MANY_CHARACTERS")]
        [InlineData("NUMBER_TOO_LARGE")]
        [InlineData("NUMBER_MUST_BE_POSITIVE")]
        [InlineData("NO_BAUD_RATE_MATCH")]
        public void Arguments_out_of_range_or_form_are_refused(string error)
        {
            // Each call runs on a new instance whose port was never opened, so the error has to
            // come back without any reply from a robot.
            Assert.Equal(error, Checks[error](new OPEN_ROBOT_Functions()));
        }

        /// <summary>
        /// Ties each command letter to the read that sends it, so the theory below can check that
        /// exactly that letter went out.
        /// </summary>
        static readonly Dictionary<string, Func<OPEN_ROBOT_Functions, string>> Reads = new Dictionary<string, Func<OPEN_ROBOT_Functions, string>>
        {
            { "A", robot => robot.Refresh_AD_Readings(300, 0) },
            { "T", robot => robot.Refresh_RFID_Reading(300, 0) },
        };

        [Theory]
        [InlineData("A", "a", "MISSING_DATA")]
        [InlineData("T", "tn", "NO_TAG")]
        [InlineData("T", "t123", "MISSING_DATA")]
        public void Replies_out_of_form_are_reported(string command, string reply, string error)
        {
            // The driven robot answers every command with this row's reply, whatever was sent.
            using (Driven_Robot link = new Driven_Robot(sent => reply))
            {
                OPEN_ROBOT_Functions robot = Open(link.Port);
                // A bare a carries no readings after its letter and gives MISSING_DATA, tn is the
                // no-tag reply and gives NO_TAG, and t123 carries three characters where a tag has
                // four and gives MISSING_DATA.
                Assert.Equal(error, Reads[command](robot));
                // With the last argument 0, the bad reply is reported after a single send, with no
                // resend.
                Assert.Equal(new[] { command }, link.Commands);
                robot.Close_Serial_Port();
            }
        }

        [Fact]
        public void A_tag_read_as_four_characters_gives_all_three_forms()
        {
            // The reply carries the tag as four raw characters, one of them the control byte 0x01.
            using (Driven_Robot link = new Driven_Robot(sent => "tA\u0001BC"))
            {
                OPEN_ROBOT_Functions robot = Open(link.Port);
                Assert.Equal("OK", robot.Refresh_RFID_Reading(300, 0));
                Assert.Equal("A\u0001BC", robot.ROBOT_Parameters.strASCIIRFID);
                Assert.Equal("41014243", robot.ROBOT_Parameters.strHexRFID);
                Assert.Equal(0x41014243, robot.ROBOT_Parameters.intRFID);
                robot.Close_Serial_Port();
            }
        }
    }
}
