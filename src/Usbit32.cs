using System.Runtime.InteropServices;
using System.Text;

namespace USB_Image_Tool_Helper
{
    /// <summary>
    /// The calls into the native imaging library usbit32.dll. Each task returns false on failure,
    /// with error set to one of Working's ERR_* values and code to the system's error code.
    /// </summary>
    public class Usbit32
    {
        /// <summary>
        /// The library version read by UserInterface.InitCheck, 0 when the library was not found.
        /// </summary>
        public static uint Version;

        [DllImport("usbit32.dll")]
        public static extern uint CheckVersion();

        [DllImport("usbit32.dll")]
        public static extern int CheckWindows();

        [DllImport("usbit32.dll")]
        public static extern bool Backup(uint device, uint volume, string filename, string name, bool devmode, uint compression, bool sizeignore, bool checksum, bool verify, uint bufferblocks, ref uint error, ref uint code);

        [DllImport("usbit32.dll")]
        public static extern bool Restore(uint device, uint volume, string filename, bool devmode, bool sizeignore, bool truncate, bool zerotail, bool zerofillup, uint bufferblocks, ref uint error, ref uint code);

        [DllImport("usbit32.dll")]
        public static extern bool Verify(uint device, uint volume, string filename, bool devmode, bool sizeignore, bool zerotail, bool fullsize, uint bufferblocks, ref uint error, ref uint code);

        [DllImport("usbit32.dll")]
        public static extern bool FixGPT(uint device, ref uint error, ref uint code);

        [DllImport("usbit32.dll")]
        public static extern bool Reset(uint device, ref uint error, ref uint code);

        [DllImport("usbit32.dll")]
        public static extern bool Check(uint device, uint bufferblocks, ref ulong block, ref uint error, ref uint code);

        [DllImport("usbit32.dll")]
        public static extern void GetLastErrorText(uint code, StringBuilder text, uint size);
    }
}
