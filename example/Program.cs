using System;
using System.Collections.Generic;
using USB_Image_Tool_Helper;

namespace Example
{
    /// <summary>
    /// Drives the library from the command line, doing the part of its desktop caller: one task on
    /// one device, with each log entry printed as the log row that the caller shows.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (!UserInterface.InitCheck())
            {
                return 1;
            }
            var working = new Working { bufferblocks = Working.DEFAULT_BUFFER_BLOCKS, verify = true, completionmsg = true };
            var tasks = new Dictionary<string, Action>
            {
                ["backup"] = working.Backup,
                ["restore"] = working.Restore,
                ["reset"] = working.Reset,
                ["check"] = working.Check,
            };
            bool needsImage = args.Length > 0 && (args[0] == "backup" || args[0] == "restore");
            if (args.Length < (needsImage ? 3 : 2) || !tasks.ContainsKey(args[0]) || !uint.TryParse(args[1], out working.device))
            {
                Console.Error.WriteLine("Usage: Example backup|restore|reset|check DEVICE [IMAGE]");
                return 2;
            }
            working.filename = needsImage ? args[2] : "";
            working.log = (logType, timeStamp, device, logMsgShort, logMsgLong) =>
                Console.WriteLine(UserInterface.BuildLogStringFromListViewItem(UserInterface.BuildListviewItem(new Logmessage(logType, timeStamp, device, string.Empty, logMsgShort))));
            tasks[args[0]]();
            return 0;
        }
    }
}
