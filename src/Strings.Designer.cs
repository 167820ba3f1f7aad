namespace USB_Image_Tool_Helper {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Strings {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("USB_Image_Tool_Helper.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

		public static string DLG_FILTER_OPEN {
            get {
                return ResourceManager.GetString("DLG_FILTER_OPEN", resourceCulture);
            }
        }

        public static string ERR_CANCEL_TEXT {
            get {
                return ResourceManager.GetString("ERR_CANCEL_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_COMPARE_TEXT {
            get {
                return ResourceManager.GetString("ERR_COMPARE_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_CREATE_DEVICE_TEXT {
            get {
                return ResourceManager.GetString("ERR_CREATE_DEVICE_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_CREATE_IMAGE_TEXT {
            get {
                return ResourceManager.GetString("ERR_CREATE_IMAGE_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_DATE_FORMAT_TEXT {
            get {
                return ResourceManager.GetString("ERR_DATE_FORMAT_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_DEVICE_BLOCKED_TEXT {
            get {
                return ResourceManager.GetString("ERR_DEVICE_BLOCKED_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_DEVICE_NOT_FOUND_TEXT {
            get {
                return ResourceManager.GetString("ERR_DEVICE_NOT_FOUND_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_DEVICE_SIZE_TEXT {
            get {
                return ResourceManager.GetString("ERR_DEVICE_SIZE_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_DIFFERENT_TEXT {
            get {
                return ResourceManager.GetString("ERR_DIFFERENT_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_DISMOUNT_VOLUME_TEXT {
            get {
                return ResourceManager.GetString("ERR_DISMOUNT_VOLUME_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_FAVS_ADD_TITLE {
            get {
                return ResourceManager.GetString("ERR_FAVS_ADD_TITLE", resourceCulture);
            }
        }
        
        public static string ERR_FAVS_DELETE_TITLE {
            get {
                return ResourceManager.GetString("ERR_FAVS_DELETE_TITLE", resourceCulture);
            }
        }
        
        public static string ERR_FAVS_RENAME_TITLE {
            get {
                return ResourceManager.GetString("ERR_FAVS_RENAME_TITLE", resourceCulture);
            }
        }
        
        public static string ERR_FAVS_RETRIEVE_TITLE {
            get {
                return ResourceManager.GetString("ERR_FAVS_RETRIEVE_TITLE", resourceCulture);
            }
        }
        
        public static string ERR_FILE_NAME_TEXT {
            get {
                return ResourceManager.GetString("ERR_FILE_NAME_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_HASH_CONTEXT_TEXT {
            get {
                return ResourceManager.GetString("ERR_HASH_CONTEXT_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_HASH_CREATE_TEXT {
            get {
                return ResourceManager.GetString("ERR_HASH_CREATE_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_HASH_DATA_TEXT {
            get {
                return ResourceManager.GetString("ERR_HASH_DATA_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_HASH_FINISH_TEXT {
            get {
                return ResourceManager.GetString("ERR_HASH_FINISH_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_HASH_WRITE_TEXT {
            get {
                return ResourceManager.GetString("ERR_HASH_WRITE_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_IMAGE_SIZE_TEXT {
            get {
                return ResourceManager.GetString("ERR_IMAGE_SIZE_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_IMAGE_TYPE_TEXT {
            get {
                return ResourceManager.GetString("ERR_IMAGE_TYPE_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_LOCK_VOLUME_TEXT {
            get {
                return ResourceManager.GetString("ERR_LOCK_VOLUME_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_NO_IMAGE_FOUND {
            get {
                return ResourceManager.GetString("ERR_NO_IMAGE_FOUND", resourceCulture);
            }
        }
        
        public static string ERR_READ_DEVICE_TEXT {
            get {
                return ResourceManager.GetString("ERR_READ_DEVICE_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_READ_IMAGE_TEXT {
            get {
                return ResourceManager.GetString("ERR_READ_IMAGE_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_SEEK_DEVICE_TEXT {
            get {
                return ResourceManager.GetString("ERR_SEEK_DEVICE_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_SETTINGS_DELETE_TITLE {
            get {
                return ResourceManager.GetString("ERR_SETTINGS_DELETE_TITLE", resourceCulture);
            }
        }
        
        public static string ERR_SETTINGS_READ_TITLE {
            get {
                return ResourceManager.GetString("ERR_SETTINGS_READ_TITLE", resourceCulture);
            }
        }
        
        public static string ERR_SETTINGS_SAVE_TITLE {
            get {
                return ResourceManager.GetString("ERR_SETTINGS_SAVE_TITLE", resourceCulture);
            }
        }
        
        public static string ERR_TIME_FORMAT_TEXT {
            get {
                return ResourceManager.GetString("ERR_TIME_FORMAT_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_TITLE {
            get {
                return ResourceManager.GetString("ERR_TITLE", resourceCulture);
            }
        }
        
        public static string ERR_UNDEFINED_TEXT {
            get {
                return ResourceManager.GetString("ERR_UNDEFINED_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_UNLOCK_VOLUME_TEXT {
            get {
                return ResourceManager.GetString("ERR_UNLOCK_VOLUME_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_UPDATE_DISK_TEXT {
            get {
                return ResourceManager.GetString("ERR_UPDATE_DISK_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_USBIT32_NOT_FOUND_TEXT {
            get {
                return ResourceManager.GetString("ERR_USBIT32_NOT_FOUND_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_USBIT32_WRONG_VERSION_TEXT {
            get {
                return ResourceManager.GetString("ERR_USBIT32_WRONG_VERSION_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_WINDOWS_VERSION {
            get {
                return ResourceManager.GetString("ERR_WINDOWS_VERSION", resourceCulture);
            }
        }
        
        public static string ERR_WRITE_DEVICE_TEXT {
            get {
                return ResourceManager.GetString("ERR_WRITE_DEVICE_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_WRITE_IMAGE_TEXT {
            get {
                return ResourceManager.GetString("ERR_WRITE_IMAGE_TEXT", resourceCulture);
            }
        }
        
        public static string ERR_ZIP_SIZE_TEXT {
            get {
                return ResourceManager.GetString("ERR_ZIP_SIZE_TEXT", resourceCulture);
            }
        }
        
        public static string LOG_BACKUP_CANCELED {
            get {
                return ResourceManager.GetString("LOG_BACKUP_CANCELED", resourceCulture);
            }
        }
        
        public static string LOG_BACKUP_FAILED {
            get {
                return ResourceManager.GetString("LOG_BACKUP_FAILED", resourceCulture);
            }
        }
        
        public static string LOG_BACKUP_FINISHED {
            get {
                return ResourceManager.GetString("LOG_BACKUP_FINISHED", resourceCulture);
            }
        }
        
        public static string LOG_BACKUP_STARTED {
            get {
                return ResourceManager.GetString("LOG_BACKUP_STARTED", resourceCulture);
            }
        }
        
        public static string LOG_CHECK_CANCELED {
            get {
                return ResourceManager.GetString("LOG_CHECK_CANCELED", resourceCulture);
            }
        }
        
        public static string LOG_CHECK_FAILED {
            get {
                return ResourceManager.GetString("LOG_CHECK_FAILED", resourceCulture);
            }
        }
        
        public static string LOG_CHECK_FINISHED {
            get {
                return ResourceManager.GetString("LOG_CHECK_FINISHED", resourceCulture);
            }
        }
        
        public static string LOG_CHECK_STARTED {
            get {
                return ResourceManager.GetString("LOG_CHECK_STARTED", resourceCulture);
            }
        }
        
        public static string LOG_DEVICEADDED {
            get {
                return ResourceManager.GetString("LOG_DEVICEADDED", resourceCulture);
            }
        }
        
        public static string LOG_DEVICECHANGED {
            get {
                return ResourceManager.GetString("LOG_DEVICECHANGED", resourceCulture);
            }
        }
        
        public static string LOG_FIXGPT_CANCELED {
            get {
                return ResourceManager.GetString("LOG_FIXGPT_CANCELED", resourceCulture);
            }
        }
        
        public static string LOG_FIXGPT_FAILED {
            get {
                return ResourceManager.GetString("LOG_FIXGPT_FAILED", resourceCulture);
            }
        }
        
        public static string LOG_FIXGPT_FINISHED {
            get {
                return ResourceManager.GetString("LOG_FIXGPT_FINISHED", resourceCulture);
            }
        }
        
        public static string LOG_FIXGPT_STARTED {
            get {
                return ResourceManager.GetString("LOG_FIXGPT_STARTED", resourceCulture);
            }
        }
        
        public static string LOG_RESET_CANCELED {
            get {
                return ResourceManager.GetString("LOG_RESET_CANCELED", resourceCulture);
            }
        }
        
        public static string LOG_RESET_FAILED {
            get {
                return ResourceManager.GetString("LOG_RESET_FAILED", resourceCulture);
            }
        }
        
        public static string LOG_RESET_FINISHED {
            get {
                return ResourceManager.GetString("LOG_RESET_FINISHED", resourceCulture);
            }
        }
        
        public static string LOG_RESET_STARTED {
            get {
                return ResourceManager.GetString("LOG_RESET_STARTED", resourceCulture);
            }
        }
        
        public static string LOG_RESTORE_CANCELED {
            get {
                return ResourceManager.GetString("LOG_RESTORE_CANCELED", resourceCulture);
            }
        }
        
        public static string LOG_RESTORE_FAILED {
            get {
                return ResourceManager.GetString("LOG_RESTORE_FAILED", resourceCulture);
            }
        }
        
        public static string LOG_RESTORE_FINISHED {
            get {
                return ResourceManager.GetString("LOG_RESTORE_FINISHED", resourceCulture);
            }
        }
        
        public static string LOG_RESTORE_STARTED {
            get {
                return ResourceManager.GetString("LOG_RESTORE_STARTED", resourceCulture);
            }
        }
        
        public static string LOG_VERIFY_CANCELED {
            get {
                return ResourceManager.GetString("LOG_VERIFY_CANCELED", resourceCulture);
            }
        }
        
        public static string LOG_VERIFY_FAILED {
            get {
                return ResourceManager.GetString("LOG_VERIFY_FAILED", resourceCulture);
            }
        }
        
        public static string LOG_VERIFY_FINISHED {
            get {
                return ResourceManager.GetString("LOG_VERIFY_FINISHED", resourceCulture);
            }
        }
        
        public static string LOG_VERIFY_STARTED {
            get {
                return ResourceManager.GetString("LOG_VERIFY_STARTED", resourceCulture);
            }
        }
        
        public static string MODE_CHECK_PREPARING_TEXT {
            get {
                return ResourceManager.GetString("MODE_CHECK_PREPARING_TEXT", resourceCulture);
            }
        }
        
        public static string MODE_CHECK_TESTING_TEXT {
            get {
                return ResourceManager.GetString("MODE_CHECK_TESTING_TEXT", resourceCulture);
            }
        }
        
        public static string MODE_FIXGPT_TEXT {
            get {
                return ResourceManager.GetString("MODE_FIXGPT_TEXT", resourceCulture);
            }
        }
        
        public static string MODE_PREPARING_TEXT {
            get {
                return ResourceManager.GetString("MODE_PREPARING_TEXT", resourceCulture);
            }
        }
        
        public static string MODE_READING_TEXT {
            get {
                return ResourceManager.GetString("MODE_READING_TEXT", resourceCulture);
            }
        }
        
        public static string MODE_VERIFYING_TEXT {
            get {
                return ResourceManager.GetString("MODE_VERIFYING_TEXT", resourceCulture);
            }
        }
        
        public static string MODE_WRITING_TEXT {
            get {
                return ResourceManager.GetString("MODE_WRITING_TEXT", resourceCulture);
            }
        }
        
        public static string MSG_BACKUP_COMPLETE_TEXT {
            get {
                return ResourceManager.GetString("MSG_BACKUP_COMPLETE_TEXT", resourceCulture);
            }
        }
        
        public static string MSG_BACKUP_COMPLETE_TITLE {
            get {
                return ResourceManager.GetString("MSG_BACKUP_COMPLETE_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_BACKUP_DEVICE_TITLE {
            get {
                return ResourceManager.GetString("MSG_BACKUP_DEVICE_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_CANCEL_TITLE {
            get {
                return ResourceManager.GetString("MSG_CANCEL_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_CHECK_COMPLETE_TEXT {
            get {
                return ResourceManager.GetString("MSG_CHECK_COMPLETE_TEXT", resourceCulture);
            }
        }
        
        public static string MSG_CHECK_COMPLETE_TITLE {
            get {
                return ResourceManager.GetString("MSG_CHECK_COMPLETE_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_CHECK_DEVICE_TEXT {
            get {
                return ResourceManager.GetString("MSG_CHECK_DEVICE_TEXT", resourceCulture);
            }
        }
        
        public static string MSG_CHECK_DEVICE_TITLE {
            get {
                return ResourceManager.GetString("MSG_CHECK_DEVICE_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_IO_PENDING_TEXT {
            get {
                return ResourceManager.GetString("MSG_IO_PENDING_TEXT", resourceCulture);
            }
        }
        
        public static string MSG_NO_DEVICE_SELECTED {
            get {
                return ResourceManager.GetString("MSG_NO_DEVICE_SELECTED", resourceCulture);
            }
        }
        
        public static string MSG_NO_FILE_SELECTED {
            get {
                return ResourceManager.GetString("MSG_NO_FILE_SELECTED", resourceCulture);
            }
        }
        
        public static string MSG_RESET_COMPLETE_TEXT {
            get {
                return ResourceManager.GetString("MSG_RESET_COMPLETE_TEXT", resourceCulture);
            }
        }
        
        public static string MSG_RESET_COMPLETE_TITLE {
            get {
                return ResourceManager.GetString("MSG_RESET_COMPLETE_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_RESET_DEVICE_TEXT {
            get {
                return ResourceManager.GetString("MSG_RESET_DEVICE_TEXT", resourceCulture);
            }
        }
        
        public static string MSG_RESET_DEVICE_TITLE {
            get {
                return ResourceManager.GetString("MSG_RESET_DEVICE_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_RESTORE_COMPLETE_TEXT {
            get {
                return ResourceManager.GetString("MSG_RESTORE_COMPLETE_TEXT", resourceCulture);
            }
        }
        
        public static string MSG_RESTORE_COMPLETE_TITLE {
            get {
                return ResourceManager.GetString("MSG_RESTORE_COMPLETE_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_RESTORE_IMAGE_TEXT {
            get {
                return ResourceManager.GetString("MSG_RESTORE_IMAGE_TEXT", resourceCulture);
            }
        }
        
        public static string MSG_RESTORE_IMAGE_TITLE {
            get {
                return ResourceManager.GetString("MSG_RESTORE_IMAGE_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_WRITE_IMAGE_TEXT {
            get {
                return ResourceManager.GetString("MSG_WRITE_IMAGE_TEXT", resourceCulture);
            }
        }
        
        public static string MSG_WRITE_IMAGE_TITLE {
            get {
                return ResourceManager.GetString("MSG_WRITE_IMAGE_TITLE", resourceCulture);
            }
        }
        
        public static string REG_CLICK_TO_EDIT {
            get {
                return ResourceManager.GetString("REG_CLICK_TO_EDIT", resourceCulture);
            }
        }
        
        public static string WARNING_TITLE {
            get {
                return ResourceManager.GetString("WARNING_TITLE", resourceCulture);
            }
        }
    }
}
