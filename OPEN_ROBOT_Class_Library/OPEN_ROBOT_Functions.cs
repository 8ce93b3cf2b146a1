using System;
using System.IO.Ports;

namespace OPEN_ROBOT_Class_Library
{
	public partial class OPEN_ROBOT_Functions
	{

		public struct OPEN_ROBOT_Parameters
		{

			public byte BatteryLevel;													//battery voltage level read from ADC
			public byte FCIR;															//front center IR obstacle detector levels read from ADC
			public byte FLIR;															//front left IR obstacle detector levels read from ADC
			public byte FRIR;															//front right IR obstacle detector levels read from ADC
			public byte RLIR;															//rear left IR obstacle detector levels read from ADC
			public byte RRIR;															//rear right IR obstacle detector levels read from ADC
			public byte FLL;															//front left IR line detector levels read from ADC
			public byte FRL;															//front right IR line detector levels read from ADC
			public byte adReflexLevel;													//current IR reflex setting value
			public byte lightReflexLevel;												//current light reflex setting value
			public int leftEncoder;														//left IR encoder value
			public int rightEncoder;													//right IR encoder value
			public short leftWheelVelocity;												//estimated left wheel velocity in encoder ticks per second
			public short rightWheelVelocity;											//estimated right wheel velocity in encoder ticks per second
			public long intRFID;														//8-digit hex RFID value as an integer (32 bits)
			public string strASCIIRFID;													//8-digit hex RFID value decode to an 4 ASCII character	
			public string strFirmwareInfo;
			public string strHexRFID;
			public bool bTagFound;														//RFID facedown tag found
			public byte pKp;															//position PID gain for Kp
			public byte pKi;															//position PID gain  for Ki
			public byte pKd;															//position PID gain  for Kd
			public byte vKp;															//velocity PID gain for Kp
			public byte vKi;															//velocity PID gain  for Ki
			public byte vKd;															//velocity PID gain  for Kd
			public bool bMoveComplete;													//move complete flag -> true when done
			public bool bReflexTriggered;												//any IR reflex event triggered (e.g. obstacle, line, light, even in wander mode)
			public bool[] bDigitalPins;
			public bool bXBeeCommandModeActive;
			public short int16BitXBeeDestAddressLow;
		}

		public OPEN_ROBOT_Parameters ROBOT_Parameters = new OPEN_ROBOT_Parameters();
		SerialPort serialPort = new SerialPort();

		public OPEN_ROBOT_Functions()
		{
			ROBOT_Parameters.BatteryLevel = 0;
			ROBOT_Parameters.FCIR = 0;
			ROBOT_Parameters.FLIR = 0;
			ROBOT_Parameters.FLL = 0;
			ROBOT_Parameters.FRIR = 0;
			ROBOT_Parameters.FRL = 0;
			ROBOT_Parameters.RLIR = 0;
			ROBOT_Parameters.RRIR = 0;
			ROBOT_Parameters.adReflexLevel = 0;
			ROBOT_Parameters.lightReflexLevel = 0;
			ROBOT_Parameters.intRFID = 0;
			ROBOT_Parameters.strASCIIRFID = "";
			ROBOT_Parameters.strFirmwareInfo = "";
			ROBOT_Parameters.bTagFound = false;
			ROBOT_Parameters.leftEncoder = 0;
			ROBOT_Parameters.rightEncoder = 0;
			ROBOT_Parameters.bDigitalPins = new bool[8];
			ROBOT_Parameters.bMoveComplete = true;
			ROBOT_Parameters.bReflexTriggered = false;
			ROBOT_Parameters.leftWheelVelocity = 0;
			ROBOT_Parameters.pKd = 0;
			ROBOT_Parameters.pKi = 0;
			ROBOT_Parameters.pKp = 0;
			ROBOT_Parameters.rightWheelVelocity = 0;
			ROBOT_Parameters.strHexRFID = "";
			ROBOT_Parameters.vKd = 0;
			ROBOT_Parameters.vKi = 0;
			ROBOT_Parameters.vKp = 0;
			ROBOT_Parameters.bXBeeCommandModeActive = false;
			// -1 marks "address not read yet". The radio's own address range is 0x0000 to 0xFFFF,
			// and values above 0x7FFF cannot be held in a short, so code checking for -1 also
			// rules those out.
			ROBOT_Parameters.int16BitXBeeDestAddressLow = -1;/*bogus -1 value for error checking, no real address should -1 since this would break logic */
			// These are the defaults until the first Send_Data call, which replaces ReadTimeout
			// with its own timeOut argument.
			serialPort.ReadTimeout = 500;
			serialPort.WriteTimeout = 500;
		}

		public string Close_Serial_Port()
		{
			try
			{
				if (serialPort.IsOpen)
				{
					serialPort.Close();						//close the current port if already open
				}
			}
			catch (Exception e)
			{
				return (e.Message);
			}
			return ("OK");
		}

		public string[] Get_Port_List()
		{
			//returns array of port names - COM1, COM2, etc.
			return SerialPort.GetPortNames();
		}

		public string Move_To_Position(int leftWheel, int rightWheel, int timeOut, int numRetries)
		{
			// Every robot command is refused while the radio is in command mode, because the text
			// would go to the radio module instead of the robot.
			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string com_string = leftWheel.ToString() + "," + rightWheel.ToString();


			string[] returnStr = Send_Data("MP" + com_string, true, true, 'm', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}

		public string Open_Serial_Port(string strPort, int baudRate)
		{
			//open serial port using passed params or fixed defaults
			try
			{

				//initial configuration of port
				serialPort.PortName = strPort;
				serialPort.BaudRate = baudRate;							
				serialPort.StopBits = StopBits.One;
				serialPort.Parity = Parity.None;
				serialPort.RtsEnable = false;							//hold off on request to send until ready
				serialPort.DtrEnable = false;							//hold off on data terminal ready until ready
				serialPort.DataBits = 8;
				//use Latin-1 to pass simple ASCII and binary values on the serial port
				serialPort.Encoding = System.Text.Encoding.GetEncoding(28591);

				serialPort.Open();										//open the port
			}
			catch (Exception e)
			{
				return(e.ToString());
			}

			return("OK");												//return completed successfully
		}

		public string Set_Open_Loop_Velocity(int leftWheelVelocity, int rightWheelVelocity, int timeOut, int numRetries)
		{
			/*Runs both motors at a specific wheel velocity - left and right wheels are in ticks per second*/

		
			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string com_string = leftWheelVelocity.ToString() + "," + rightWheelVelocity.ToString();

			string[] returnStr = Send_Data("MO" + com_string, true, true, 'm', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}

		public string Set_Position_PID_Gains(int Kp, int Ki, int Kd, int timeOut, int numRetries)
		{
			/*Set PID position loop gains */

			
			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			// Each gain goes out as its own command, and a failure returns at once. If the second
			// or third send fails, the robot is left with only some of the new gains applied.
			if (((Kp > 255) || (Ki > 255) || (Kd > 255)))
			{
				return "MUST_BE_LESS_THAN_256";
			}

			if (((Kp < 0) || (Ki < 0) || (Kd < 0)))
			{
				return "MUST_BE_GREATER_THAN_0";
			}

			string[] returnStr = Send_Data("PP"+Kp.ToString(), true, true, 'p', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			returnStr = Send_Data("PI" + Ki.ToString(), true, true, 'p', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			returnStr = Send_Data("PD" + Kd.ToString(), true, true, 'p', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}

		public string Set_Closed_Loop_Velocity(int leftWheelVelocity, int rightWheelVelocity, int timeOut, int numRetries)
		{
			string com_string = leftWheelVelocity.ToString() + "," + rightWheelVelocity.ToString();

			// Unlike the other motion commands, this one builds the argument string before the
			// command-mode check. The order makes no difference to the result.
			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string[] returnStr = Send_Data("MV" + com_string, true, true, 'm', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}

		public string Set_Digital_Pin_High(int pinNum, int timeOut, int numRetries)
		{
			/*Set any non-used I/O pin as a digital output and force high 0->7*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}


			// Only pins 0 to 7 are accepted, matching the 8-element bDigitalPins array.
			if ((pinNum > 7) || (pinNum < 0))
			{
				return "PIN_NUMBER_RANGE_0_TO_7";
			}


			string[] returnStr = Send_Data("K" + pinNum.ToString(), true, true, 'k', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}

		public string Set_Digital_Pin_Low(int pinNum, int timeOut, int numRetries)
		{
			/*Pull any non-used I/O pin low as a digital output 0->7*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			if ((pinNum > 7) || (pinNum < 0))
			{
				return "PIN_NUMBER_RANGE_0_TO_7";
			}

			string[] returnStr = Send_Data("J" + pinNum.ToString(), true, true, 'j', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}

		public string Set_Light_Reflex_Level(int reflexLevel, int timeOut, int numRetries)
		{
			/*Set reflex level for ambient light intensity*/
			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}


			// 255 is the largest value accepted, matching the byte field lightReflexLevel that
			// Refresh_AD_Light_Reflex_Levels reads back into.
			if ((reflexLevel > 255))
			{
				return "MUST_BE_LESS_THAN_256";
			}

			if ((reflexLevel < 0))
			{
				return "MUST_BE_GREATER_THAN_0";
			}

			string[] returnStr = Send_Data("N" + reflexLevel.ToString(), true, true, 'n', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}

		public string Set_Sensor_Reflexes(string strBitString, int timeOut, int numRetries)
		{
			/*Enable or disable 8 IR or XI reflex events with a binary bitstring*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			/*must be 8 bits*/
			if (strBitString.Length != 8)
			{
				return "MUST_BE_8_BITS";
			}

			/*must only have 1s or 0s in the bit string*/
			for (int x = 0; x < 8; x++)
			{
				if ((strBitString[x] != '1') && (strBitString[x] != '0'))
				{
					return "ONLY_ONES_AND_ZEROS_ALLOWED";
				}
			}


			/*valid character - valid input!*/
			byte conFlags = Convert.ToByte(strBitString, 2); //bintodec here

			// The flags go out as a decimal number, not as bits. For example, "00000101" is sent
			// as "I5".
			string[] returnStr = Send_Data("I" + conFlags.ToString(), true, true, 'i', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}

		public string Set_Velocity_PID_Gains(int Kp, int Ki, int Kd, int timeOut, int numRetries)
		{
			/*Set PID velocity loop gains */

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			if (((Kp > 255) || (Ki > 255) || (Kd > 255)))
			{
				return "MUST_BE_LESS_THAN_256";
			}

			if (((Kp < 0) || (Ki < 0) || (Kd < 0)))
			{
				return "MUST_BE_GREATER_THAN_0";
			}

			string[] returnStr = Send_Data("QP" + Kp.ToString(), true, true, 'q', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			returnStr = Send_Data("QI" + Ki.ToString(), true, true, 'q', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			returnStr = Send_Data("QD" + Kd.ToString(), true, true, 'q', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}

		public string Stop_RFID_Tag_Search(int timeOut, int numRetries)
		{
			/*Allow the robot to give up searching for an RFID Tag*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			// "Z2" stops a tag search, while plain "Z" in Find_RFID_Tag starts one. Both expect a
			// reply starting with 'z'.
			string[] returnStr = Send_Data("Z2", true, true, 'z', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}

		public string Wander_Mode(int timeOut, int numRetries)
		{
			/*Start wandering using reflex event on any enabled sensor.*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string[] returnStr = Send_Data("U", true, true, 'u', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}

		public string Halt_Agent(int timeOut, int numRetries)
		{
			/*Halt the robot and clear command*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string[] returnStr = Send_Data("H", true, true, 'h', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}

		/// <summary>
		/// Sends one command and waits for a reply ending in carriage return. Returns a two-element
		/// array: [0] is "OK" or an error text, [1] is the reply with the CR removed and the start
		/// character kept. Write failures return at once with no retry; a read timeout triggers a
		/// resend of the whole command.
		/// </summary>
		public string[] Send_Data(string strData, bool bSendCR, bool bUseStartChar, char chrStartChar, int timeOut, int numRetries)
		{
			string[] returnStr = new string[2];
			string reply;
			int retriesDone = 0;

			returnStr[0] = "";
			returnStr[1] = "";
			reply = "";

			// This sets the timeout for every later read on this port too, not just this call, so
			// the 500 ms set in the constructor only holds until the first command is sent.
			serialPort.ReadTimeout = timeOut;

			while (true)
			{

				try
				{
					if (bSendCR)
					{
						serialPort.Write(strData + "\r");
					}
					else
					{
						serialPort.Write(strData);
					}
				}
				catch (Exception e)
				{
					returnStr[0] = e.Message;
					return returnStr; /*port was unavail.*/
				}

				try
				{
					reply = serialPort.ReadTo("\r");
				}
				catch (Exception er)
				{
					returnStr[0] = er.Message;
					// Timeouts are recognised by the exception's type, whatever its message says.
					// Any other read error returns without retrying.
					if (er is TimeoutException)
					{
						// With numRetries = 2, a command that keeps timing out is written three
						// times in all before giving up.
						if (retriesDone < numRetries)
						{
							retriesDone++;
							continue;
						}
						else
						{
							return returnStr;
						} 
					} 
					return returnStr;
				}

				//when we get here we have data
				if (bUseStartChar == false)
				{
					returnStr[0] = "OK";
					returnStr[1] = reply;
					break;
				}
				else
				{
					// A reply whose first character is not the expected start character is treated
					// as stray or stale data. The command is sent again rather than returning the
					// bad reply.
					if (reply.Length > 0 && reply[0] == chrStartChar)
					{
						returnStr[0] = "OK";
						returnStr[1] = reply;
						break;
					}
					else
					{
						returnStr[0] = "READ_ERROR";
						retriesDone++;
						// Timeouts and bad start characters share the same counter, so a command
						// is written at most numRetries + 1 times in all.
						if (retriesDone > numRetries)
						{
							break;
						}
					}
				}
			}

			return returnStr;
		}

		/// <summary>
		/// Same resend-on-timeout loop as Send_Data, but it reads up to endChar instead of CR and
		/// does not check a start character. Any data that arrives before endChar counts as
		/// success.
		/// </summary>
		public string[] Send_Data_Hex_Upload(string strData, char endChar, int timeOut, int numRetries)
		{
			//find the close of the Hex image before returning

			string[] returnStr = new string[2];
			string reply;
			int retriesDone = 0;

			returnStr[0] = "";
			returnStr[1] = "";
			reply = "";

			serialPort.ReadTimeout = timeOut;

			while (true)
			{
				try
				{
					serialPort.Write(strData + "\r");
				}
				catch (Exception e)
				{
					returnStr[0] = e.Message;
					return returnStr; /*port was unavail.*/
				}
				try
				{
					reply = serialPort.ReadTo(endChar.ToString());
				}
				catch (Exception er)
				{
					returnStr[0] = er.Message;
					if (er is TimeoutException)
					{
						if (retriesDone < numRetries)
						{
							retriesDone++;
							continue;
						}
						else
						{
							return returnStr;
						}
					}
					return returnStr;
				}

				break;
			}

			returnStr[0] = "OK";
			returnStr[1] = reply;
			return returnStr;
		}

		/// <summary>
		/// The radio replies "OK", so 'O' is the expected start character. The value is sent with
		/// short.ToString(), so a negative address goes out as text with a minus sign.
		/// </summary>
		public string Set_16Bit_XBee_Destination_Low_Address(short intAddress, int timeOut, int numRetries)
		{
			/*Set the destination address for the XBee, since the XBee module is not self-addressing*/

			/*must be XBee in command mode - does not change when I receive +++ to enter command mode.*/
			if (!ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_INACTIVE";
			}

			/*Cmd
			DL – 16-Bit XBee Destination Address Low
			Range = 0x0000 - 0xFFFF
			Type = Non-Volatile*/
			string[] returnStr = Send_Data("ATDL" + intAddress.ToString(), true, true, 'O', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			/*ensure that the high byte is 0, we are working only in the 16-bit address mode (no 64-bit addressing)*/
			returnStr = Send_Data("ATDH0", true, true, 'O', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			//close out the command
			returnStr = Send_Data("ATWR", true, true, 'O', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			ROBOT_Parameters.int16BitXBeeDestAddressLow = intAddress;

			return ("OK");
		}
		
		public string Find_RFID_Tag(int timeOut, int numRetries)
		{
			/*Have the robot start searching for an RFID Tag*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string[] returnStr = Send_Data("Z", true, true, 'z', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}
	
		/// <summary>
		/// Returns [0] "OK" or an error message, and [1] four characters, one for each pair of hex
		/// digits. Input shorter than 8 digits is left-padded with zeros, for example "41" becomes
		/// "00000041", which gives three NUL characters and then 'A'. Extra digits after the eighth
		/// are ignored.
		/// </summary>
		private string[] Convert_Hex_String_To_ASCII_String(string strHex)
		{
			/*Convert Hexadecimal String to 32-bit ASCII, this is useful sometime for reading RFID tags or writing RFID data*/

			string strText = "";
			string[] returnStr = new string[2];

			returnStr[0] = "OK";
			returnStr[1] = "";

			try
			{
				/*"Pad" the hex string as needed, allowing it to be as short as one character*/
				if (strHex.Length < 8)
				{
					string strNewHex = "";
					int padNum = 8 - strHex.Length;

					for (int x = 0; x < padNum; x++)
					{
						strNewHex = strNewHex + "0";
					}

					for (int x = 0; x < strHex.Length; x++)
					{
						strNewHex = strNewHex + strHex[x];
					}

					strHex = strNewHex;
				}


				//convert strings of two characters to a hex number and then decode it to an ascii string character
				for (int x = 0; x < 7; x += 2)
				{
					//reads two characters at a time, 32 bits in total, and converts to ASCII text
					byte b = byte.Parse(strHex[x].ToString() + strHex[x + 1].ToString(), System.Globalization.NumberStyles.HexNumber);
					char a = (char)b;
					strText = strText + a;
				}

				returnStr[1] = strText;
			}
			catch (Exception e)
			{
				returnStr[0] = e.Message;
			}

			return returnStr;
		}

		private string[] Convert_Long_To_ASCII_String(long lData)
		{
			/*Takes a long number and converts it to an ASCII string of four characters*/
			string[] returnStr = new string[2];

			returnStr[0] = "OK";
			returnStr[1] = "";

			// The upper limit is the largest 32-bit unsigned value, so "X8" below always produces
			// exactly 8 digits.
			if ((lData) > 4294967295L) /*FFFF FFFF*/
			{
				returnStr[0] = "NUMBER_TOO_LARGE";
				return returnStr;
			}

			if (lData < 0)
			{
				returnStr[0] = "NUMBER_MUST_BE_POSITIVE";
				return returnStr;
			}

			string strHex;
			try                                              /*turn number into a hex string, eight wide - pad it out*/
			{
				strHex = lData.ToString("X8");

			}
			catch (Exception e)
			{
				returnStr[0] = e.Message;
				return returnStr;
			}

			/*Convert string to ascii binary string here*/
			returnStr = Convert_Hex_String_To_ASCII_String(strHex);

			return returnStr;
		}

		public string Enter_XBee_Command_Mode(int timeOut, int numRetries)
		{
			/*Enters XBee command mode with the three character string: +++*/

			string[] returnStr = Send_Data("+++", false, true, 'O', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			ROBOT_Parameters.bXBeeCommandModeActive = true;

			return ("OK");
		}

		public string Exit_XBee_Command_Mode(int timeOut, int numRetries)
		{
			/*Exit XBee command mode*/
			if (ROBOT_Parameters.bXBeeCommandModeActive == true)
			{
				string[] returnStr = Send_Data("ATCN", true, true, 'O', timeOut, numRetries);

				if (returnStr[0] != "OK")
				{
					return (returnStr[0]);
				}
			}

			// The flag is cleared even when the radio was not marked as being in command mode, so
			// this call can always resync the local state.
			ROBOT_Parameters.bXBeeCommandModeActive = false;

			return ("OK");
		}

		public string Refresh_AD_Readings(int timeOut, int numRetries)
		{
			/*Analog to digital ADC readings are returned in a sentence, ascii CSV delimited format*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string[] returnStr = Send_Data("A", true, true, 'a', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			// Extract_Comma_Delimited_Data's result is used as [0] status followed by the fields
			// in order. Convert.ToByte throws if a field is not numeric or is outside 0 to 255,
			// and that exception is not caught here.
			string[] returnSplit = Extract_Comma_Delimited_Data(1, returnStr[1]);

			if (returnSplit[0] != "OK")
			{
				return (returnSplit[0]);
			}

			ROBOT_Parameters.BatteryLevel = Convert.ToByte(returnSplit[1]);
			ROBOT_Parameters.FCIR = Convert.ToByte(returnSplit[2]);
			ROBOT_Parameters.FLIR = Convert.ToByte(returnSplit[3]);
			ROBOT_Parameters.FRIR = Convert.ToByte(returnSplit[4]);
			ROBOT_Parameters.RLIR = Convert.ToByte(returnSplit[5]);
			ROBOT_Parameters.RRIR = Convert.ToByte(returnSplit[6]);
			ROBOT_Parameters.FRL = Convert.ToByte(returnSplit[7]);
			ROBOT_Parameters.FLL = Convert.ToByte(returnSplit[8]);

			return ("OK");
		}

		public string Refresh_Digital_Pin_Reading(int intPinNum, int timeOut, int numRetries)
		{
			/*Reads the I/O pins 0->7 and returns the status-return boolean is true for high and false for low*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}


			// Only pins 0 to 7 are accepted, matching the 8-element bDigitalPins array.
			if ((intPinNum > 7) || (intPinNum < 0))
			{
				return "PIN_NUMBER_RANGE_0_TO_7";
			}

			string[] returnStr = Send_Data("L" + intPinNum.ToString(), true, true, 'l', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			string strPin = returnStr[1];
			bool bStatus;

			// The reply is expected to be the start character 'l' followed by '1' or '0'. Any
			// character other than '1' counts as low, and a reply of only one character throws.
			if (strPin[1] == '1')
			{
				bStatus = true;
			}
			else
			{
				bStatus = false;
			}

			ROBOT_Parameters.bDigitalPins[intPinNum] = bStatus;

			return "OK";
		}

		public string Refresh_Encoder_Readings(int timeOut, int numRetries)
		{
			/*Has the robot read its own IR encoders - returned in CSV formatted string:
			Lencoder,Rencoder*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string[] returnStr = Send_Data("E", true, true, 'e', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			string[] returnSplit = Extract_Comma_Delimited_Data(1, returnStr[1]);

			if (returnSplit[0] != "OK")
			{
				return (returnSplit[0]);
			}

			ROBOT_Parameters.leftEncoder = Convert.ToInt32(returnSplit[1]);
			ROBOT_Parameters.rightEncoder = Convert.ToInt32(returnSplit[2]);

			return ("OK");
		}

		public string Refresh_Firmware_Info(int timeOut, int numRetries)
		{
			/*Read the firmware information string from the robot*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string[] returnStr = Send_Data("!", true, true, '!', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			ROBOT_Parameters.strFirmwareInfo = returnStr[1];

			return ("OK");
		}

		public string Refresh_Move_Complete(int timeOut, int numRetries)
		{
			/*Read last move complete status - complete for both wheels has been reach/detected: "da" is move done, "db" is currently moving...not yet complete*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string[] returnStr = Send_Data("D", true, true, 'd', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			// Only an exact "da" counts as complete. Any other reply, including extra characters,
			// sets the flag to false.
			if (returnStr[1] == "da")
			{
				ROBOT_Parameters.bMoveComplete = true;
			}
			else
			{
				ROBOT_Parameters.bMoveComplete = false;
			}

			return ("OK");
		}

		public string Refresh_Position_PID_Gains(int timeOut, int numRetries)
		{
			/*Read the PID position gains*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string[] returnStr = Send_Data("GP", true, true, 'g', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			// The 2 passed here, compared with 1 in the single-letter reads, matches the
			// two-character command "GP", which suggests it is the length of the reply prefix.
			string[] returnSplit = Extract_Comma_Delimited_Data(2, returnStr[1]);

			if (returnSplit[0] != "OK")
			{
				return (returnSplit[0]);
			}

			ROBOT_Parameters.pKp = Convert.ToByte(returnSplit[1]);
			ROBOT_Parameters.pKi = Convert.ToByte(returnSplit[2]);
			ROBOT_Parameters.pKd = Convert.ToByte(returnSplit[3]);

			return ("OK");
		}

		public string Refresh_AD_Light_Reflex_Levels(int timeOut, int numRetries)
		{
			/*Read back the currently set IR reflex and ambient light reflex levels*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string[] returnStr = Send_Data("F", true, true, 'f', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			string[] returnSplit = Extract_Comma_Delimited_Data(1, returnStr[1]);

			if (returnSplit[0] != "OK")
			{
				return (returnSplit[0]);
			}

			ROBOT_Parameters.adReflexLevel = Convert.ToByte(returnSplit[1]);
			ROBOT_Parameters.lightReflexLevel = Convert.ToByte(returnSplit[2]);

			return ("OK");
		}

		public string Refresh_Reflex_Triggered(int timeOut, int numRetries)
		{
			/*Returns bool true if a reflex has been triggered*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string[] returnStr = Send_Data("B", true, true, 'b', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			// Only an exact "bb" counts as triggered.
			if (returnStr[1] == "bb")
			{
				ROBOT_Parameters.bReflexTriggered = true;
			}
			else
			{
				ROBOT_Parameters.bReflexTriggered = false;
			}

			return ("OK");
		}

		public string Refresh_Velocity_PID_Gains(int timeOut, int numRetries)
		{
			/*Read the PID velocity gains*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string[] returnStr = Send_Data("GV", true, true, 'g', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			string[] returnSplit = Extract_Comma_Delimited_Data(2, returnStr[1]);

			if (returnSplit[0] != "OK")
			{
				return (returnSplit[0]);
			}

			ROBOT_Parameters.vKp = Convert.ToByte(returnSplit[1]);
			ROBOT_Parameters.vKi = Convert.ToByte(returnSplit[2]);
			ROBOT_Parameters.vKd = Convert.ToByte(returnSplit[3]);

			return ("OK");
		}

		public string Refresh_RFID_Reading(int timeOut, int numRetries)
		{
			/*Due to the way the robot receives this data, both the 64-bit number and the ASCII characters will be
			  true - i.e. no need for translation or conversion from one to the other, and no unknown bits as with a straight decimal representation.  In short: hex conversion is automatically performed as part of the decoding by the firmware*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string[] returnStr = Send_Data("T", true, true, 't', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			//the T command can return a 9 digit string or a 5 digit RFID tag, an "n" after the start character means no tag
			string strConReturn = returnStr[1];

			// This index is read before the length check, so a reply of only the start character
			// 't' throws and is not caught.
			if (strConReturn[1] == 'n')
			{
				return "NO_TAG";
			}

			// 9 characters means 't' followed by 8 hex digits. 5 characters means 't' followed by
			// 4 raw characters.
			if ((strConReturn.Length != 9) && (strConReturn.Length != 5))
			{
				return "MISSING_DATA";
			}

			//strip away the leading start character
			string strRem = "";
			for (int x = 1; x < strConReturn.Length; x++)
			{
				strRem = strRem + strConReturn[x];
			}

			try
			{

				if (strConReturn.Length == 9)
				{
					//convert the 9-character string (8-digit hex number) to a 64-bit int
					ROBOT_Parameters.intRFID = Int64.Parse(strRem, System.Globalization.NumberStyles.HexNumber);
					//already a string - cool
					ROBOT_Parameters.strHexRFID = strRem;

					string[] ASCII = Convert_Hex_String_To_ASCII_String(strRem);

					if (ASCII[0] != "OK")
					{
						return (ASCII[0]);
					}

					ROBOT_Parameters.strASCIIRFID = ASCII[1];
				}

				else if (strConReturn.Length == 5)
				{
					string conHex = "";
					/*Print contracted RF value in hex as well*/

					foreach (char x in strRem.ToCharArray())     //convert each character to hex
					{
						// Each character becomes its code as two hex digits, so conHex lines up
						// byte by byte.
						byte y = Convert.ToByte(x);
						conHex += y.ToString("X2");

					}

					ROBOT_Parameters.intRFID = Int64.Parse(conHex, System.Globalization.NumberStyles.HexNumber);
					ROBOT_Parameters.strHexRFID = conHex;
					//already ASCII
					ROBOT_Parameters.strASCIIRFID = strRem;
				}
				else
				{
					return "MISSING_DATA";
				}
			}
			catch (Exception e)
			{
				return (e.Message);
			}

			return ("OK");
		}

		public string Refresh_RFID_Tag_Found(int timeOut, int numRetries)
		{
			/*RF Tag Face-Down Reflex State - If a tag is found face-down*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string[] returnStr = Send_Data("z", true, true, 'z', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			// Only an exact "za" means a tag was found. The command is lowercase 'z', which is
			// different from the uppercase 'Z' search command.
			if (returnStr[1] == "za")
			{
				ROBOT_Parameters.bTagFound = true;
			}
			else
			{
				ROBOT_Parameters.bTagFound = false;
			}

			return ("OK");
		}

		public string Refresh_Velocity_Readings(int timeOut, int numRetries)
		{
			/*Velocities are returned in ticks per second, in string format:
			Lwheel,Rwheel*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string[] returnStr = Send_Data("V", true, true, 'v', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			string[] returnSplit = Extract_Comma_Delimited_Data(1, returnStr[1]);

			if (returnSplit[0] != "OK")
			{
				return (returnSplit[0]);
			}

			ROBOT_Parameters.leftWheelVelocity = Convert.ToInt16(returnSplit[1]);
			ROBOT_Parameters.rightWheelVelocity = Convert.ToInt16(returnSplit[2]);

			return ("OK");
		}
		public string Refresh_16Bit_XBee_Destination_Address_Low(int timeOut, int numRetries)
		{
			/*Read the destination address back from the XBee module*/

			/*must be XBee in command mode - does not change when I receive +++ to enter command mode.*/
			if (!ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_INACTIVE";
			}
			

			/*Cmd
			DL – 16-Bit XBee Destination Address Low
			Range = 0x0000 - 0xFFFF
			Type = Non-Volatile*/


			string[] returnStr = Send_Data("ATDL", true, false, ' ', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}
			

			try
			{
				// Convert.ToInt16 parses the reply as decimal. Anything that is not a plain
				// decimal number in short range lands in the catch below and is returned as text.
				ROBOT_Parameters.int16BitXBeeDestAddressLow = Convert.ToInt16(returnStr[1]);
			}
			catch (Exception e)
			{
				return e.ToString();
			}

			return ("OK");
		}

		public string Reset_RFID_Module(int timeOut, int numRetries)
		{
			/*Full software reset of RFID module - simulates power cycle - all parameters are lost*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string[] returnStr = Send_Data("X", true, true, 'x', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}

		public string Reset_Sensor_Reflex_Trigger(int timeOut, int numRetries)
		{
			/*Reset last reflex event triggered (obstacle, ambient light, etc)*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string[] returnStr = Send_Data("R", true, true, 'r', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}

		public string Save_Parameters_To_EEPROM(int timeOut, int numRetries)
		{
			/*Saves all new parameters stored in RAM to EEPROM: pos PID gains, vel PID gains, IR reflex levels, sensor reflex enables, baud rate*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string[] returnStr = Send_Data("Y", true, true, 'y', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}

		public string Set_ABE_Baud_Rate(int intBaudRate, int timeOut, int numRetries)
		{
			/*Set the baud rate of the ABE, takes effect the next power cycle*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			string strArg = "";

			/*cases: 0 - > 4 per the command set*/
			switch (intBaudRate)
			{
				case 1200:
					strArg = "0";
					break;

				case 2400:
					strArg = "1";
					break;

				case 4800:
					strArg = "2";
					break;

				case 9600:
					strArg = "3";
					break;

				case 19200:
					strArg = "4";
					break;

				default:
					return "NO_BAUD_RATE_MATCH";
			}

			string[] returnStr = Send_Data("O" + strArg, true, true, 'o', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}

		public string Set_AD_Reflex_Level(int reflexLevel, int timeOut, int numRetries)
		{
			/*Set the IR obstacle detector sensitivity level 0->255.*/

			if (ROBOT_Parameters.bXBeeCommandModeActive)
			{
				return "XBEE_COMMAND_MODE_ACTIVE";
			}

			if ((reflexLevel > 255))
			{
				return "MUST_BE_LESS_THAN_256";
			}

			if ((reflexLevel < 0))
			{
				return "MUST_BE_GREATER_THAN_0";
			}

			string[] returnStr = Send_Data("C" + reflexLevel.ToString(), true, true, 'c', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}
		
		public string Write_RFID_Data_Integer(long intdataRFID, int timeOut, int numRetries)
		{
            /*Write user defined RFID data to the RFID tag - as a long integer between 
             * 0 and 4,294,967,295 or hex FFFFFFFF*/

            if (ROBOT_Parameters.bXBeeCommandModeActive)
            {
                return "XBEE_COMMAND_MODE_ACTIVE";
            }

            string[] data;
			/*convert the integer input into ascii string first*/
			data = Convert_Long_To_ASCII_String(intdataRFID);
			

			if (data[0] != "OK")
			{
				return (data[0]);
			}

			/*strip away first element to get the ascii string*/
			string strdataRFID = data[1];

			string[] returnStr = Send_Data("W" + strdataRFID, true, true, 'w', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}

		public string Write_RFID_Data_ASCII(string strdataRFID, int timeOut, int numRetries)
		{
            /*Write user defined RFID data to the RFID tag - as a string or list of characters*/

            if (ROBOT_Parameters.bXBeeCommandModeActive)
            {
                return "XBEE_COMMAND_MODE_ACTIVE";
            }

            /*ensure the data string is 4-characters, no longer, and no shorter*/
            if (strdataRFID.Length < 4)
			{
				return "MISSING_CHARACTERS";
			}
			if (strdataRFID.Length > 4)
			{
				return "TOO_MANY_CHARACTERS";
			}

            /*must be four characters long string here*/
            string[] returnStr = Send_Data("W" + strdataRFID, true, true, 'w', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}

		public string Write_RFID_Data_Hex(string strdataRFID, int timeOut, int numRetries)
		{
            /*Write user defined RFID data to the RFID tag - as a hexadecimal string to pad out to ascii characters*/

            if (ROBOT_Parameters.bXBeeCommandModeActive)
            {
                return "XBEE_COMMAND_MODE_ACTIVE";
            }

            /*convert the Hex input into ascii string first - we can calc the 4-bytes there*/
            string[] data = Convert_Hex_String_To_ASCII_String(strdataRFID);

			if (data[0] != "OK")
			{
				return (data[0]);
			}

			/*strip away first element to get the ascii string*/
			string strRFID = data[1];

			string[] returnStr = Send_Data("W" + strRFID, true, true, 'w', timeOut, numRetries);

			if (returnStr[0] != "OK")
			{
				return (returnStr[0]);
			}

			return ("OK");
		}
	}
}
