namespace OPEN_ROBOT_Class_Library
{
	public partial class OPEN_ROBOT_Functions
	{
		private string[] Extract_Comma_Delimited_Data(int startIndex, string strData)
		{
			/*Skip the reply's leading characters and split the rest at the commas: [0] is "OK" or an error, the fields follow in order from [1]*/
			if (strData.Length <= startIndex)
			{
				return new string[] { "MISSING_DATA" };
			}

			string[] fields = strData.Substring(startIndex).Split(',');
			string[] returnStr = new string[fields.Length + 1];

			returnStr[0] = "OK";
			fields.CopyTo(returnStr, 1);

			return returnStr;
		}
	}
}
