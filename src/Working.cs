using System;
using System.Text;
using System.Windows.Forms;

namespace USB_Image_Tool_Helper
{
    /// <summary>
    /// A collection of methods to perform tasks with, delegates to invoke when those tasks are finished and a delegate for sending to a log file.
    /// </summary>
    public class Working
    {
        /// <summary>
        /// The default size of a memory buffer.
        /// </summary>
        public const uint DEFAULT_BUFFER_BLOCKS = 128;

        /// <summary>
        /// The default size of a block in bytes.
        /// </summary>
        public const uint DEFAULT_BUFFER_BLOCK_SIZE = 512;

        /// <summary>
        /// A flag to indicate whether the user is quitting the USB Image Tool.
        /// </summary>
        public static bool quitting = false;

        /// <summary>
        /// The name of the image file to use.
        /// </summary>
        public string filename = "";

        /// <summary>
        /// The amount of memory to use for transferring to and from a USB storage device.
        /// </summary>
        public uint bufferblocks;

        /// <summary>
        /// The type of compression to use with an image.
        /// </summary>
        public uint compression;

        /// <summary>
        /// The number of a USB storage device.
        /// </summary>
        public uint device;

        /// <summary>
        /// The number of a volume on a USB storage device.
        /// </summary>
        public uint volume;

        /// <summary>
        /// An option flag for whether to use a checksum for an image.
        /// </summary>
        public bool checksum;

        /// <summary>
        /// An option flag for whether to display a completion message popup after successful completion of a task.
        /// </summary>
        public bool completionmsg;

        /// <summary>
        /// An option flag for whether to handle unrecognised disks in development mode.
        /// </summary>
        public bool devmode;

        /// <summary>
        /// An optional flag indicating whether to restore the image independently of its written size in the image file. 
        /// This allows growing and shrinking capacity on restore.
        /// </summary>
        public bool sizeignore;

        /// <summary>
        /// An option flag for whether to truncate the size on restore to the maximum LBA present (used 
        /// blocks).
        /// </summary>
        public bool truncate;

        /// <summary>
        /// An option flag for whether to hide pop-up error messages.
        /// </summary>
        public bool hideerrors;

        /// <summary>
        /// An optional flag to indicate the image file should be zerofill padded rather than fill padded (by 
        /// repeating the last block).
        /// </summary>
        public bool zerofillup;

        /// <summary>
        /// An option flag for whether to verify the image and the device against one another (used after 
        /// backup or restore).
        /// </summary>
        public bool verify;

        /// <summary>
        /// An option flag for whether to, on a restore, repair the USB storage device Guid Partition 
        /// Table.
        /// </summary>
        public bool fixgpt;

        /// <summary>
        /// A delegate to call when a task has finished.
        /// </summary>
        public Finished finisher;

        /// <summary>
        /// A delegate to log messages relating to the progress of tasks.
        /// </summary>
        public Logger log;

        // Errors.
        private const uint ERR_NULL = 0;
        private const uint ERR_CREATE_IMAGE = 1;
        private const uint ERR_CREATE_DEVICE = 2;
        private const uint ERR_DEVICE_SIZE = 3;
        private const uint ERR_DEVICE_NOT_FOUND = 4;
        private const uint ERR_WRITE_DEVICE = 5;
        private const uint ERR_READ_DEVICE = 6;
        private const uint ERR_WRITE_IMAGE = 7;
        private const uint ERR_READ_IMAGE = 8;
        private const uint ERR_LOCK_VOLUME = 9;
        private const uint ERR_UNLOCK_VOLUME = 10;
        private const uint ERR_DISMOUNT_VOLUME = 11;
        private const uint ERR_IMAGE_SIZE = 12;
        private const uint ERR_UPDATE_DISK = 13;
        private const uint ERR_FILE_NAME = 14;
        private const uint ERR_ZIP_SIZE = 15;
        private const uint ERR_HASH_CONTEXT = 16;
        private const uint ERR_HASH_CREATE = 17;
        private const uint ERR_HASH_DATA = 18;
        private const uint ERR_HASH_FINISH = 19;
        private const uint ERR_HASH_WRITE = 20;
        private const uint ERR_IMAGE_TYPE = 21;
        private const uint ERR_DEVICE_BLOCKED = 22;
        private const uint ERR_DIFFERENT = 23;
        private const uint ERR_SEEK_DEVICE = 24;
        /// <summary>
        /// Cancel and compare use codes 98 and 99, apart from the numbered library errors 1 to 24.
        /// These values must match what the native library returns.
        /// </summary>
        private const uint ERR_COMPARE = 98;
        private const uint ERR_CANCEL = 99;

        /// <summary>
        /// This method backs up a USB storage device, optionally verifies the device against the image file 
        /// if a backup is successful and displays a message after completion if this option is
        /// active. The following options apply:
        /// bufferblocks, compression, device, volume, checksum, completionmsg, devmode, sizeignore, 
        /// hideerrors, verify.
        /// </summary>
        public void Backup()
        {
            uint error = ERR_NULL;
            uint code = 0;
            PostLogMessage(LogMessagetype.LogMessageTypeValue.Action, DateTime.Now, device, Strings.LOG_BACKUP_STARTED, string.Empty);
            // Both the full path and the bare file name taken from it are passed to the library.
            // The option order must match the native signature exactly.
            if (Usbit32.Backup(device, volume, filename, System.IO.Path.GetFileName(filename), devmode, compression, sizeignore, checksum, verify, bufferblocks, ref error, ref code))
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Action, DateTime.Now, device, Strings.LOG_BACKUP_FINISHED, string.Empty);
                if (verify)
                {
                    PostLogMessage(LogMessagetype.LogMessageTypeValue.Action, DateTime.Now, device, Strings.LOG_VERIFY_STARTED, string.Empty);
                    // The verify reuses the error and code variables, so a failure here replaces
                    // any values left by the backup call.
                    if (Usbit32.Verify(device, volume, filename, devmode, false, false, true, bufferblocks, ref error, ref code))
                    {
                        PostLogMessage(LogMessagetype.LogMessageTypeValue.Action, DateTime.Now, device, Strings.LOG_VERIFY_FINISHED, string.Empty);
                    }
                    else
                    {
                        VerifyFailed(error, code); // Error messages sent to log.
                    }
                }
                // A failed verify leaves error non-zero, so no completion popup follows a backup
                // whose verify failed. Because of the failure branch around it, a failed backup
                // never reaches this check.
                if (completionmsg && error == ERR_NULL)
                {
                    MessageBox.Show(string.Format(Strings.MSG_BACKUP_COMPLETE_TEXT, device.ToString()), Strings.MSG_BACKUP_COMPLETE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                
            }
            else
            {
                BackupFailed(error, code); // Error messages sent to log.
            }
            // The finisher is skipped while the tool is quitting, so the UI is not updated as it
            // shuts down. The same rule is kept at the end of every task method.
            if (finisher != null && !quitting)
            {
                finisher();
            }
        }
 
        // Show backup error message, calling the delegate so that it shows on the UI.
        private void BackupFailed(uint error, uint code)
        {
            // While quitting, any failure is logged only as a cancel, with no error text and no
            // popup, whatever error code came back. This check must stay ahead of the ERR_CANCEL
            // test so that no popup appears during shutdown.
            if (quitting)
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Warning, DateTime.Now, device, Strings.LOG_BACKUP_CANCELED, string.Empty);
                return;
            }
            // A user cancel is logged as a warning rather than an error. The popup below still
            // shows the cancel text unless hideerrors is set.
            if (error == ERR_CANCEL)
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Warning, DateTime.Now, device, Strings.LOG_BACKUP_CANCELED, string.Empty);

            }
            else
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Error, DateTime.Now, device, Strings.LOG_BACKUP_FAILED + " " + GetUsbErrorMessage(error, code, device, volume, 0), string.Empty);
            }
            if (!hideerrors)
            {
                ShowUsbError(error, code, device, volume, 0);
            }
        }

        /// <summary>
        /// This method restores a USB storage device, optionally verifies the device against the image file 
        /// if a restore is successful and displays a message after completion of these tasks if 
        /// this option is active. The following options apply:
        /// bufferblocks, device, volume, completionmsg, devmode, sizeignore, truncate, hideerrors, zerofillup, verify, fixgpt.
        /// </summary>
        public void Restore()
        {
            uint error = ERR_NULL;
            uint code = 0;
            // The tail is zeroed on restore whenever a verify or a GPT repair follows, so that
            // both later steps see a clean area past the restored data. With both options off,
            // nothing is zeroed beyond the image.
            bool zerotail = verify || fixgpt;
            PostLogMessage(LogMessagetype.LogMessageTypeValue.Action, DateTime.Now, device, Strings.LOG_RESTORE_STARTED, string.Empty);
            if (Usbit32.Restore(device, volume, filename, devmode, sizeignore, truncate, zerotail, zerofillup, bufferblocks, ref error, ref code))
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Action, DateTime.Now, device, Strings.LOG_RESTORE_FINISHED, string.Empty);
                if (verify)
                {
                    // The verify step only expects a zeroed tail when the GPT repair is also
                    // requested. This value is reused here, so it must be set before the Verify
                    // call below and not be read again for the restore.
                    zerotail = fixgpt;
                    PostLogMessage(LogMessagetype.LogMessageTypeValue.Action, DateTime.Now, device, Strings.LOG_VERIFY_STARTED, string.Empty);
                    // The three flags passed to Verify after a restore differ from those passed
                    // after a backup. Keep each call site's flags as they are when editing either
                    // one.
                    if (Usbit32.Verify(device, volume, filename, devmode, false, zerotail, false, bufferblocks, ref error, ref code))
                    {
                        PostLogMessage(LogMessagetype.LogMessageTypeValue.Action, DateTime.Now, device, Strings.LOG_VERIFY_FINISHED, string.Empty);
                    }
                    else
                    {
                        VerifyFailed(error, code); // Error messages sent to log.
                    }
                }
                // GPT repair runs only when both fixgpt and devmode are set. It runs even when the
                // verify above has failed, and its own failure overwrites error and code from that
                // verify.
                if (fixgpt && devmode)
                {
                    PostLogMessage(LogMessagetype.LogMessageTypeValue.Action, DateTime.Now, device, Strings.LOG_FIXGPT_STARTED, string.Empty);
                    if (Usbit32.FixGPT(device, ref error, ref code))
                    {
                        PostLogMessage(LogMessagetype.LogMessageTypeValue.Action, DateTime.Now, device, Strings.LOG_FIXGPT_FINISHED, string.Empty);
                    }
                    else
                    {
                        FixGPTFailed(error, code); // Error messages sent to log.
                    }
                }
                // A failed verify or GPT repair leaves error non-zero, which stops the completion
                // popup. The popup therefore appears only when every step that ran has finished
                // cleanly.
                if (completionmsg && error == ERR_NULL)
                {
                    MessageBox.Show(string.Format(Strings.MSG_RESTORE_COMPLETE_TEXT, device.ToString()), Strings.MSG_RESTORE_COMPLETE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                RestoreFailed(error, code); // Error messages sent to log.
            }
            if (finisher != null && !quitting)
            {
                finisher();
            }
        }
        
        // Show restore error message, calling the delegate so that it shows on the UI.
        private void RestoreFailed(uint error, uint code)
        {
            if (quitting)
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Warning, DateTime.Now, device, Strings.LOG_RESTORE_CANCELED, string.Empty);
                return;
            }
            if (error == ERR_CANCEL)
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Warning, DateTime.Now, device, Strings.LOG_RESTORE_CANCELED, string.Empty);
            }
            else
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Error, DateTime.Now, device, Strings.LOG_RESTORE_FAILED + " " + GetUsbErrorMessage(error, code, device, volume, 0), string.Empty);
            }
            if (!hideerrors)
            {
                ShowUsbError(error, code, device, volume, 0);
            }
        }

        /// <summary>
        /// This method resets a USB storage disk to a virgin state. It 
        /// displays a message after completion of this task if this option is active. The following
        /// options apply:
        /// device, hideerrors, completionmsg.
        /// </summary>
        public void Reset()
        {
            uint error = ERR_NULL;
            uint code = 0;
            PostLogMessage(LogMessagetype.LogMessageTypeValue.Action, DateTime.Now, device, Strings.LOG_RESET_STARTED, string.Empty);
            // Reset offers no verify step. The completion popup depends only on the return value
            // of Reset and does not check error.
            if (Usbit32.Reset(device, ref error, ref code))
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Action, DateTime.Now, device, Strings.LOG_RESET_FINISHED, string.Empty);
                if (completionmsg)
                {
                    MessageBox.Show(string.Format(Strings.MSG_RESET_COMPLETE_TEXT, device.ToString()), Strings.MSG_RESET_COMPLETE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                ResetFailed(error, code); // Error messages sent to log.
            }
            if (finisher != null && !quitting)
            {
                finisher();
            }
        }
        
        // Show reset error message, calling the delegate so that it shows on the UI.
        private void ResetFailed(uint error, uint code)
        {
            if (quitting)
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Warning, DateTime.Now, device, Strings.LOG_RESET_CANCELED, string.Empty);
                return;
            }
            if (error == ERR_CANCEL)
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Warning, DateTime.Now, device, Strings.LOG_RESET_CANCELED, string.Empty);
            }
            else
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Error, DateTime.Now, device, Strings.LOG_RESET_FAILED + " " + GetUsbErrorMessage(error, code, device, volume, 0), string.Empty);
            }
            if (!hideerrors)
            {
                ShowUsbError(error, code, device, volume, 0);
            }
        }

        /// <summary>
        /// This method surface checks a USB storage device. It displays a message after 
        /// completion of this task if this option is active. The following options apply:
        /// device, bufferblocks, hideerrors, completionmsg.
        /// </summary>
        public void Check()
        {
            uint error = ERR_NULL;
            uint code = 0;
            // block is filled in by the library when a check fails. It is passed on to the message
            // so that a compare error can report its position, and it stays 0 if the library does
            // not set it.
            ulong block = 0;
            PostLogMessage(LogMessagetype.LogMessageTypeValue.Action, DateTime.Now, device, Strings.LOG_CHECK_STARTED, string.Empty);
            if (Usbit32.Check(device, bufferblocks, ref block, ref error, ref code))
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Action, DateTime.Now, device, Strings.LOG_CHECK_FINISHED, string.Empty);
                if (completionmsg)
                {
                    MessageBox.Show(string.Format(Strings.MSG_CHECK_COMPLETE_TEXT, device.ToString()), Strings.MSG_CHECK_COMPLETE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                CheckFailed(block, error, code); // Error messages sent to log.
            }
            if (finisher != null && !quitting)
            {
                finisher();
            }
        }

        // Show check error message, calling the delegate so that it shows on the UI.
        private void CheckFailed(ulong block, uint error, uint code)
        {
            if (quitting)
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Warning, DateTime.Now, device, Strings.LOG_CHECK_CANCELED, string.Empty);
                return;
            }
            if (error == ERR_CANCEL)
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Warning, DateTime.Now, device, Strings.LOG_CHECK_CANCELED, string.Empty);
            }
            else
            {
                // Only the check passes the failing block on. Every other task passes 0, so their
                // compare messages report block 0.
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Error, DateTime.Now, device, Strings.LOG_CHECK_FAILED + " " + GetUsbErrorMessage(error, code, device, volume, block), string.Empty);
            }
            if (!hideerrors)
            {
                ShowUsbError(error, code, device, volume, block);
            }
        }

        // Show verify error message, calling the delegate so that it shows on the UI.
        private void VerifyFailed(uint error, uint code)
        {
            if (quitting)
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Warning, DateTime.Now, device, Strings.LOG_VERIFY_CANCELED, string.Empty);
                return;
            }
            if (error == ERR_CANCEL)
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Warning, DateTime.Now, device, Strings.LOG_VERIFY_CANCELED, string.Empty);
            }
            else
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Error, DateTime.Now, device, Strings.LOG_VERIFY_FAILED + " " + GetUsbErrorMessage(error, code, device, volume, 0), string.Empty);
            }
            if (!hideerrors)
            {
                ShowUsbError(error, code, device, volume, 0);
            }
        }

        // Show fix GPT error message, calling the delegate so that it shows on the UI.
        private void FixGPTFailed(uint error, uint code)
        {
            if (quitting)
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Warning, DateTime.Now, device, Strings.LOG_FIXGPT_CANCELED, string.Empty);
                return;
            }
            if (error == ERR_CANCEL)
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Warning, DateTime.Now, device, Strings.LOG_FIXGPT_CANCELED, string.Empty);
            }
            else
            {
                PostLogMessage(LogMessagetype.LogMessageTypeValue.Error, DateTime.Now, device, Strings.LOG_FIXGPT_FAILED + " " + GetUsbErrorMessage(error, code, device, volume, 0), string.Empty);
            }
            if (!hideerrors)
            {
                ShowUsbError(error, code, device, volume, 0);
            }
        }

        // Show a modal error message popup.
        private void ShowUsbError(uint error, uint code, uint device, uint volume, ulong block)
        {
            // The popup is modal and blocks the calling thread until the user closes it.
            MessageBox.Show(GetUsbErrorMessage(error, code, device, volume, block), Strings.ERR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        
        // Construct an error message.
        private string GetUsbErrorMessage(uint error, uint code, uint device, uint volume, ulong block)
        {
            // The capacity of 500 matches the length given to GetLastErrorText. Change both
            // together, or the native call may write past the buffer.
            StringBuilder reason = new StringBuilder(500);
            // The system text is fetched only for a non-zero code. With code 0 the reason stays
            // empty, and the message ends with a bare new line.
            if (code > 0)
            {
                Usbit32.GetLastErrorText(code, reason, 500);
            }
            string message;
            switch (error)
            {
                case ERR_CREATE_IMAGE:
                    message = string.Format(Strings.ERR_CREATE_IMAGE_TEXT, code.ToString()) + Environment.NewLine + reason;
                    break;
                case ERR_CREATE_DEVICE:
                    message = string.Format(Strings.ERR_CREATE_DEVICE_TEXT, code.ToString()) + Environment.NewLine + reason;
                    break;
                case ERR_DEVICE_SIZE:
                    // Size, not-found, image-type, blocked and different errors come without a
                    // system code, so their messages have no code and no reason text.
                    message = Strings.ERR_DEVICE_SIZE_TEXT;
                    break;
                case ERR_DEVICE_NOT_FOUND:
                    message = Strings.ERR_DEVICE_NOT_FOUND_TEXT;
                    break;
                case ERR_WRITE_DEVICE:
                    message = string.Format(Strings.ERR_WRITE_DEVICE_TEXT, code.ToString()) + Environment.NewLine + reason;
                    break;
                case ERR_READ_DEVICE:
                    message = string.Format(Strings.ERR_READ_DEVICE_TEXT, code.ToString()) + Environment.NewLine + reason;
                    break;
                case ERR_WRITE_IMAGE:
                    message = string.Format(Strings.ERR_WRITE_IMAGE_TEXT, code.ToString()) + Environment.NewLine + reason;
                    break;
                case ERR_READ_IMAGE:
                    message = string.Format(Strings.ERR_READ_IMAGE_TEXT, code.ToString()) + Environment.NewLine + reason;
                    break;
                case ERR_LOCK_VOLUME:
                    message = string.Format(Strings.ERR_LOCK_VOLUME_TEXT, code.ToString()) + Environment.NewLine + reason;
                    break;
                case ERR_UNLOCK_VOLUME:
                    message = string.Format(Strings.ERR_UNLOCK_VOLUME_TEXT, code.ToString()) + Environment.NewLine + reason;
                    break;
                case ERR_DISMOUNT_VOLUME:
                    message = string.Format(Strings.ERR_DISMOUNT_VOLUME_TEXT, code.ToString()) + Environment.NewLine + reason;
                    break;
                case ERR_IMAGE_SIZE:
                    message = Strings.ERR_IMAGE_SIZE_TEXT;
                    break;
                case ERR_UPDATE_DISK:
                    message = string.Format(Strings.ERR_UPDATE_DISK_TEXT, code.ToString()) + Environment.NewLine + reason;
                    break;
                case ERR_FILE_NAME:
                    message = string.Format(Strings.ERR_FILE_NAME_TEXT, code.ToString()) + Environment.NewLine + reason;
                    break;
                case ERR_ZIP_SIZE:
                    message = Strings.ERR_ZIP_SIZE_TEXT;
                    break;
                case ERR_HASH_CONTEXT:
                    message = string.Format(Strings.ERR_HASH_CONTEXT_TEXT, code.ToString()) + Environment.NewLine + reason;
                    break;
                case ERR_HASH_CREATE:
                    message = string.Format(Strings.ERR_HASH_CREATE_TEXT, code.ToString()) + Environment.NewLine + reason;
                    break;
                case ERR_HASH_DATA:
                    message = string.Format(Strings.ERR_HASH_DATA_TEXT, code.ToString()) + Environment.NewLine + reason;
                    break;
                case ERR_HASH_FINISH:
                    message = string.Format(Strings.ERR_HASH_FINISH_TEXT, code.ToString()) + Environment.NewLine + reason;
                    break;
                case ERR_HASH_WRITE:
                    message = string.Format(Strings.ERR_HASH_WRITE_TEXT, code.ToString()) + Environment.NewLine + reason;
                    break;
                case ERR_IMAGE_TYPE:
                    message = Strings.ERR_IMAGE_TYPE_TEXT;
                    break;
                case ERR_DEVICE_BLOCKED:
                    message = Strings.ERR_DEVICE_BLOCKED_TEXT;
                    break;
                case ERR_DIFFERENT:
                    message = Strings.ERR_DIFFERENT_TEXT;
                    break;
                case ERR_SEEK_DEVICE:
                    message = string.Format(Strings.ERR_SEEK_DEVICE_TEXT, code.ToString()) + Environment.NewLine + reason;
                    break;
                case ERR_COMPARE:
                    // The byte offset is block × bufferblocks × 512. For example, block 10 with
                    // 128 buffer blocks gives 10 × 128 × 512 = 655,360 bytes. The sum is done in
                    // ulong so that large devices do not overflow, and "N0" adds culture-specific
                    // group separators.
                    message = string.Format(Strings.ERR_COMPARE_TEXT, block.ToString(), (block * bufferblocks * DEFAULT_BUFFER_BLOCK_SIZE).ToString("N0")) + Environment.NewLine + reason;
                    break;
                case ERR_CANCEL:
                    message = Strings.ERR_CANCEL_TEXT;
                    break;
                // Any value not listed here, ERR_NULL included, gets the undefined-error text with
                // the raw number, so unknown codes are still shown to the user.
                default:
                    message = string.Format(Strings.ERR_UNDEFINED_TEXT, error.ToString());
                    break;
            }
            return message;
        }

        // Send a message to the log. Log to the UI if delegate available.
        private void PostLogMessage(LogMessagetype.LogMessageTypeValue logType, DateTime timeStamp, uint device, string logMsgShort, string logMsgLong)
        {
            // When no logger is attached, messages are silently dropped.
            log?.Invoke(logType, timeStamp, device, logMsgShort, logMsgLong);
        }

        /// <summary>
        /// Called with no arguments once a task has finished, unless the tool is quitting.
        /// </summary>
        public delegate void Finished();
        /// <summary>
        /// Receives every log entry. The long text is always empty in this class.
        /// </summary>
        public delegate void Logger(LogMessagetype.LogMessageTypeValue logType, DateTime timeStamp, uint device, string logMsgShort, string logMsgLong);
    }
}
