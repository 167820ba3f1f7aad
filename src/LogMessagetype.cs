/*
 * Holds log entries: Logmessage carries one entry's kind, timestamp, device number, name and text,
 * all set by the constructor and writable later, while LogMessagetype turns each of the four kinds
 * into a letter code.
 */
namespace USB_Image_Tool_Helper
{
	public class Logmessage
	{
		public Logmessage(LogMessagetype.LogMessageTypeValue type, System.DateTime timestamp, uint device, string friendlyname, string message)
		{
			this.Type		 = type;
			this.Timestamp	 = timestamp;
			this.Device		 = device;
			this.Friendlyname= friendlyname;
			this.Message	 = message;
		}

		public LogMessagetype.LogMessageTypeValue Type
		{ get; set; }

		public System.DateTime Timestamp
		{ get; set; }

		public System.UInt32 Device
		{ get; set; }

		public string Friendlyname
		{ get; set; }

		public string Message
		{ get; set; }
	}

	public class LogMessagetype
	{
		public enum LogMessageTypeValue : ushort
		{
			Message,
			Warning,
			Error,
			Action
		};

		public static string GetLogMessageTypeLetter(LogMessagetype.LogMessageTypeValue typeValue)
		{
			switch (typeValue)
			{
				case LogMessagetype.LogMessageTypeValue.Message:			return "I ";
				case LogMessagetype.LogMessageTypeValue.Warning:			return "W ";
				case LogMessagetype.LogMessageTypeValue.Error:				return "E ";
				case LogMessagetype.LogMessageTypeValue.Action:				return "A ";
			}

			// Reached only for values outside the four named members, such as a cast ushort;
			// unlike the two-character codes above, this has no trailing space.
			return "-";
		}
	}

}
