/* Robot stand-in, not the ABE robot: a plain program that answers the command set of the robot and
 * of the XBee radio in front of it (shared ROBOT_PROTOCOL.md) on the robot end of a pseudo-terminal
 * pair, from the state that earlier commands set. stubs/with-robot.sh starts it as
 *   mono Robot_Stand_In.exe <robot end> [battery,FCIR,FLIR,FRIR,RLIR,RRIR,FRL,FLL]
 * the AD readings (0-255 each) coming from the command line. A command it does not know gets no reply. */
using System;
using System.IO;
using System.Text;

class Robot_Stand_In
{
	static byte[] adReadings = { 200, 20, 20, 20, 20, 20, 20, 20 };
	static int leftVelocity, rightVelocity, leftEncoder, rightEncoder;
	static int adReflexLevel, lightReflexLevel, reflexEnables, xbeeAddress;
	static bool moving, reflexTriggered, tagSearch, xbeeCommandMode;
	static int[] positionGains = new int[3], velocityGains = new int[3];
	static bool[] digitalPins = new bool[8];
	static string tagData = "";

	static void Main(string[] args)
	{
		if (args.Length > 1)
		{
			adReadings = Array.ConvertAll(args[1].Split(','), byte.Parse);
		}

		Encoding latin1 = Encoding.GetEncoding(28591);
		FileStream portIn = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
		FileStream portOut = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
		StringBuilder command = new StringBuilder();
		int data;

		while ((data = portIn.ReadByte()) != -1)
		{
			string reply = null;

			if (data == '\r')
			{
				reply = Answer(command.ToString());
				command.Clear();
			}
			else if (command.Append((char)data).ToString() == "+++")
			{
				// The third plus is taken at once, with no guard time of silence before or after
				// it, unlike an XBee radio, which requires that guard time. Command mode here also
				// never times out.
				xbeeCommandMode = true;
				reply = "OK";
				command.Clear();
			}

			if (reply != null)
			{
				byte[] bytes = latin1.GetBytes(reply + "\r");
				portOut.Write(bytes, 0, bytes.Length);
				portOut.Flush();
			}
		}
	}

	static string Answer(string command)
	{
		try
		{
			if (command.StartsWith(":"))
			{
				return command;										//a line of a firmware image comes back as it went
			}

			if (xbeeCommandMode)
			{
				if (command == "ATDL")
				{
					// The address is read and written in decimal here, while an XBee reads and
					// writes AT parameters in hexadecimal.
					return xbeeAddress.ToString();
				}
				if (command.StartsWith("ATDL"))
				{
					xbeeAddress = int.Parse(command.Substring(4));
				}
				else if (command == "ATCN")
				{
					xbeeCommandMode = false;
				}
				else if (!command.StartsWith("ATDH") && command != "ATWR")
				{
					return null;
				}
				return "OK";
			}

			string argument = command.Substring(1);

			switch (command[0])
			{
				case 'M':
					int[] wheels = Array.ConvertAll(command.Substring(2).Split(','), int.Parse);
					if (command[1] == 'P')
					{
						leftEncoder += wheels[0];
						rightEncoder += wheels[1];
						moving = false;
					}
					else if (command[1] == 'O' || command[1] == 'V')
					{
						leftVelocity = wheels[0];
						rightVelocity = wheels[1];
						moving = (leftVelocity != 0) || (rightVelocity != 0);
					}
					else
					{
						return null;
					}
					return "m";
				case 'H':
					leftVelocity = 0;
					rightVelocity = 0;
					moving = false;
					return "h";
				case 'D':
					return moving ? "db" : "da";
				case 'E':
					return "e" + leftEncoder + "," + rightEncoder;
				case 'V':
					return "v" + leftVelocity + "," + rightVelocity;
				case 'A':
					return "a" + string.Join(",", adReadings);
				case 'C':
					adReflexLevel = byte.Parse(argument);
					return "c";
				case 'N':
					lightReflexLevel = byte.Parse(argument);
					return "n";
				case 'F':
					return "f" + adReflexLevel + "," + lightReflexLevel;
				case 'I':
					reflexEnables = byte.Parse(argument);
					return "i";
				case 'B':
					/*bit 0 = FCIR ... bit 6 = FLL, in the order of the AD reply after the battery*/
					for (int bit = 0; bit < 7; bit++)
					{
						if (((reflexEnables >> bit) & 1) == 1 && adReadings[bit + 1] >= adReflexLevel)
						{
							reflexTriggered = true;
						}
					}
					return reflexTriggered ? "bb" : "ba";
				case 'R':
					reflexTriggered = false;
					return "r";
				case 'U':
					moving = true;
					return "u";
				case 'W':
					if (argument.Length != 4)
					{
						return null;
					}
					tagData = argument;
					return "w";
				case 'T':
					if (tagData == "")
					{
						return "tn";
					}
					string hex = "";
					foreach (char x in tagData)
					{
						hex += ((byte)x).ToString("X2");
					}
					return "t" + hex;
				case 'X':
					tagData = "";
					tagSearch = false;
					return "x";
				case 'Z':
					tagSearch = (argument != "2");
					return "z";
				case 'z':
					return (tagSearch && tagData != "") ? "za" : "zb";
				case 'K':
				case 'J':
					digitalPins[int.Parse(argument)] = (command[0] == 'K');
					return command[0] == 'K' ? "k" : "j";
				case 'L':
					return digitalPins[int.Parse(argument)] ? "l1" : "l0";
				case 'P':
				case 'Q':
					int[] gains = (command[0] == 'P') ? positionGains : velocityGains;
					gains["PID".IndexOf(argument[0])] = byte.Parse(argument.Substring(1));
					return command[0] == 'P' ? "p" : "q";
				case 'G':
					int[] read = (argument == "P") ? positionGains : (argument == "V") ? velocityGains : null;
					return "g" + argument.ToLower() + string.Join(",", read);
				case 'Y':
					return "y";
				case '!':
					return "!ABE robot stand-in 1.0";
				case 'O':
					return (int.Parse(argument) <= 4) ? "o" : null;
			}
		}
		catch (Exception)
		{
			/*a malformed command gets no reply, as an unknown one*/
		}
		return null;
	}
}
