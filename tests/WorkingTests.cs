/*
 * Runs each Working task end to end and judges it by the device and image file contents, the
 * ordered short texts of the log entries and how often the finisher is called. Devices are files
 * named by number, and a task on a number with no file fails. Failure entries join the task's
 * failed text and the error text, and may add a system code and reason after a line break.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace USB_Image_Tool_Helper.Tests
{
    /// <summary>
    /// Runs Working's tasks as a caller does, on device files in a temporary folder that the
    /// usbit32 stand-in reads through USBIT32_DEVICES.
    /// </summary>
    public class WorkingTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Only type and short text are kept, so assertions ignore times and long texts.
        /// </summary>
        private readonly List<(LogMessagetype.LogMessageTypeValue Type, string Text)> entries = new List<(LogMessagetype.LogMessageTypeValue, string)>();
        private int finished;

        public WorkingTests()
        {
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("USBIT32_DEVICES", folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private Working NewWorking(uint device, string image)
        {
            // Each Working logs into entries and counts finishes; an empty image name leaves the
            // filename as the folder itself.
            var working = new Working { device = device, filename = Path.Combine(folder, image), bufferblocks = 8, hideerrors = true };
            working.log = (type, timeStamp, dev, shortText, longText) => entries.Add((type, shortText));
            working.finisher = () => finished++;
            return working;
        }

        private byte[] WriteRandom(string name, int length)
        {
            var data = new byte[length];
            // Seeding with the length makes the data repeatable for each size.
            new Random(length).NextBytes(data);
            File.WriteAllBytes(Path.Combine(folder, name), data);
            return data;
        }

        private string[] Texts()
        {
            return entries.ConvertAll(entry => entry.Text).ToArray();
        }

        [Fact]
        public void BackupWithVerifyCopiesTheDevice()
        {
            byte[] device = WriteRandom("1", 70000);
            var working = NewWorking(1, "backup.img");
            working.verify = true;
            working.Backup();
            Assert.Equal(device, File.ReadAllBytes(working.filename));
            // Verify follows the backup, so its two entries come after the backup's.
            Assert.Equal(new[] { Strings.LOG_BACKUP_STARTED, Strings.LOG_BACKUP_FINISHED, Strings.LOG_VERIFY_STARTED, Strings.LOG_VERIFY_FINISHED }, Texts());
            // One finisher call covers backup and verify together.
            Assert.Equal(1, finished);
        }

        [Fact]
        public void RestoreWithVerifyWritesTheImage()
        {
            // The device is created zeroed and as long as the image, so equal contents prove every
            // byte was written.
            File.WriteAllBytes(Path.Combine(folder, "1"), new byte[70000]);
            byte[] image = WriteRandom("restore.img", 70000);
            var working = NewWorking(1, "restore.img");
            working.verify = true;
            working.Restore();
            Assert.Equal(image, File.ReadAllBytes(Path.Combine(folder, "1")));
            Assert.Equal(new[] { Strings.LOG_RESTORE_STARTED, Strings.LOG_RESTORE_FINISHED, Strings.LOG_VERIFY_STARTED, Strings.LOG_VERIFY_FINISHED }, Texts());
        }

        [Fact]
        public void ResetZeroesTheDevice()
        {
            WriteRandom("1", 70000);
            NewWorking(1, "").Reset();
            // Reset keeps the device's length and makes every byte zero.
            Assert.Equal(new byte[70000], File.ReadAllBytes(Path.Combine(folder, "1")));
            Assert.Equal(new[] { Strings.LOG_RESET_STARTED, Strings.LOG_RESET_FINISHED }, Texts());
        }

        [Fact]
        public void CheckRunsThroughTheDevice()
        {
            WriteRandom("1", 70000);
            // Check is judged by its log entries only.
            NewWorking(1, "").Check();
            Assert.Equal(new[] { Strings.LOG_CHECK_STARTED, Strings.LOG_CHECK_FINISHED }, Texts());
        }

        [Fact]
        public void InitCheckAcceptsTheLibrary()
        {
            Assert.True(UserInterface.InitCheck());
            // InitCheck stores the library's reported version in Usbit32.Version.
            Assert.Equal(1910000u, Usbit32.Version);
        }

        [Fact]
        public void MissingDeviceLogsOneError()
        {
            // Device 9 has no file; the started entry is not an error, so exactly one Error entry
            // is expected.
            NewWorking(9, "backup.img").Backup();
            var errors = entries.FindAll(entry => entry.Type == LogMessagetype.LogMessageTypeValue.Error);
            Assert.Single(errors);
            Assert.Equal(Strings.LOG_BACKUP_FAILED + " " + Strings.ERR_DEVICE_NOT_FOUND_TEXT, errors[0].Text);
        }

        [Fact]
        public void ImageThatCannotBeCreatedLogsCodeAndReason()
        {
            WriteRandom("1", 4096);
            // The folder missing does not exist, so the image cannot be created; index 1 is the
            // entry after the start.
            NewWorking(1, Path.Combine("missing", "backup.img")).Backup();
            Assert.Equal(Strings.LOG_BACKUP_FAILED + " " + string.Format(Strings.ERR_CREATE_IMAGE_TEXT, "2") + Environment.NewLine + "No such file or directory", Texts()[1]);
        }

        [Fact]
        public void FailureWhileQuittingIsOnlyACancel()
        {
            // quitting is static, so the finally block clears it even if Reset throws, keeping
            // other tests unaffected.
            Working.quitting = true;
            try
            {
                NewWorking(9, "").Reset();
            }
            finally
            {
                Working.quitting = false;
            }
            // While quitting, the failure is logged as a Warning cancel rather than an error, and
            // the finisher is not called.
            Assert.Equal((LogMessagetype.LogMessageTypeValue.Warning, Strings.LOG_RESET_CANCELED), entries[1]);
            Assert.Equal(2, entries.Count);
            Assert.Equal(0, finished);
        }

        [Fact]
        public void GptRepairNeedsDevmodeAndReportsAMissingGpt()
        {
            File.WriteAllBytes(Path.Combine(folder, "1"), new byte[70000]);
            WriteRandom("restore.img", 4096);
            var working = NewWorking(1, "restore.img");
            working.fixgpt = true;
            working.Restore();
            // With fixgpt set but not devmode, no GPT step runs.
            Assert.Equal(new[] { Strings.LOG_RESTORE_STARTED, Strings.LOG_RESTORE_FINISHED }, Texts());

            // The device keeps the first restore's data; clearing entries isolates the second
            // run's sequence.
            entries.Clear();
            working.devmode = true;
            working.Restore();
            // With devmode set, FixGPT runs after the restore and fails on this device, logged
            // with a code and reason like other system errors.
            Assert.Equal(new[] { Strings.LOG_RESTORE_STARTED, Strings.LOG_RESTORE_FINISHED, Strings.LOG_FIXGPT_STARTED,
                Strings.LOG_FIXGPT_FAILED + " " + string.Format(Strings.ERR_UPDATE_DISK_TEXT, "22") + Environment.NewLine + "Invalid argument" }, Texts());
        }
    }
}
