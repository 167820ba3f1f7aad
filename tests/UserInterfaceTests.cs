/*
 * Checks the text of log rows built from a Logmessage through BuildListviewItem and
 * BuildLogStringFromListViewItem, and that OpenLinkFree passes a link to the program named in
 * BROWSER.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace USB_Image_Tool_Helper.Tests
{
    public class UserInterfaceTests
    {
        /// <summary>
        /// Fixes the time and device 42 so only type, name and message vary between rows.
        /// </summary>
        private static string LogLine(LogMessagetype.LogMessageTypeValue type, string friendlyname, string message)
        {
            var logmessage = new Logmessage(type, new DateTime(2026, 12, 13, 20, 30, 5), 42, friendlyname, message);
            return UserInterface.BuildLogStringFromListViewItem(UserInterface.BuildListviewItem(logmessage));
        }

        [Fact]
        public void LogRowWithAndWithoutFriendlyName()
        {
            var stamp = new DateTime(2026, 12, 13, 20, 30, 5);
            string when = stamp.ToShortDateString() + " " + stamp.ToLongTimeString();
            // A row is a type letter between spaces, the time, the device as eight digits (42
            // becomes 00000042), then the name and a colon only when a name is given.
            Assert.Equal(" E  " + when + " 00000042 Stick: Backup failed", LogLine(LogMessagetype.LogMessageTypeValue.Error, "Stick", "Backup failed"));
            Assert.Equal(" A  " + when + " 00000042 Backup started", LogLine(LogMessagetype.LogMessageTypeValue.Action, "", "Backup started"));
        }

        [Fact]
        public void LogRowOfUnknownTypeAndLineBreak()
        {
            // An undefined type value shows a dash, and a line break in the message turns into a
            // single space.
            string line = LogLine((LogMessagetype.LogMessageTypeValue)7, "", "first" + Environment.NewLine + "second");
            Assert.StartsWith(" - ", line);
            Assert.EndsWith(" first second", line);
        }

        [Fact]
        public void OpenLinkFreeHandsTheLinkToTheBrowser()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string recorder = Path.Combine(folder, "record.sh"), record = Path.Combine(folder, "link");
            // Writing to a .part file and renaming it keeps the polling loop from reading a
            // half-written record; echo adds the trailing newline the assertion expects.
            File.WriteAllText(recorder, "echo \"$1\" > " + record + ".part && mv " + record + ".part " + record + "\n");
            Environment.SetEnvironmentVariable("BROWSER", "sh " + recorder);
            UserInterface.OpenLinkFree("https://example.org/usb");
            var waited = Stopwatch.StartNew();
            while (!File.Exists(record) && waited.ElapsedMilliseconds < 10000) Thread.Sleep(50);
            Assert.Equal("https://example.org/usb\n", File.ReadAllText(record));
            Directory.Delete(folder, true);
        }
    }
}
