using System.Drawing;
using System.Runtime.InteropServices;


namespace USB_Image_Tool_Helper
{
	public class ShellIcon
	{
		/// <summary>
		/// The layout and the 260 and 80 character buffers must match the native structure, because
		/// its size is passed to shell32.
		/// </summary>
		public struct SHFILEINFO
		{
			public nint hIcon;
			public nint iIcon;
			public uint dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName;
		};


		private class Shell32
		{
			public const uint SHGFI_ICON = 0x100;
			public const uint SHGFI_LARGEICON = 0x0;
			public const uint SHGFI_SMALLICON = 0x1;

			[DllImport("shell32.dll", EntryPoint = "SHGetFileInfo")]
			public static extern nint SHGetFileInfo(
				string pszPath,
				uint dwFileAttributes,
				ref SHFILEINFO psfi,
				uint cbSizeFileInfo,
				uint uFlags
				);
		}


		private class User32
		{
			[DllImport("user32.dll", EntryPoint = "DestroyIcon")]
			public static extern bool DestroyIcon(nint hIcon);
		}


		/// <summary>
		/// This method returns a copy of the icon and destroys the handle, or the built-in warning
		/// icon when the lookup found no icon.
		/// </summary>
		public static Icon GetSmallIcon(string fileName)
		{
			SHFILEINFO	shinfo;
			shinfo =	new SHFILEINFO();

			Shell32.SHGetFileInfo(
				fileName,
				0,
				ref shinfo,
				(uint)Marshal.SizeOf(shinfo),
				Shell32.SHGFI_ICON | Shell32.SHGFI_SMALLICON
				);

			if (shinfo.hIcon == 0)
			{	// Return default icon when no icon is available
				return	SystemIcons.Warning;
			}

			Icon	icon;
			icon =	(Icon)Icon.FromHandle(shinfo.hIcon).Clone();
			User32.DestroyIcon(shinfo.hIcon);
			return	icon;
		}


		public static Icon GetLargeIcon(string fileName)
		{
			nint	iconHandle;
			var shinfo = new SHFILEINFO();
			uint timeout = 0;

			iconHandle = Shell32.SHGetFileInfo(
				fileName,
				0,
				ref shinfo,
				(uint)Marshal.SizeOf(shinfo),
				Shell32.SHGFI_LARGEICON | Shell32.SHGFI_ICON
				);

			// Each retry calls SHGetFileInfo again at once, with no delay, so the loop gives up
			// after 1000 further calls plus the first one.
			while ((iconHandle == 0) &&
				(timeout < 1000))
			{	// Retry while icon is not yet available

				iconHandle = Shell32.SHGetFileInfo(
					fileName,
					0,
					ref shinfo,
					(uint)Marshal.SizeOf(shinfo),
					Shell32.SHGFI_LARGEICON | Shell32.SHGFI_ICON
					);

				timeout++;
			}


			// A zero handle means no icon was found, and the built-in warning icon is returned in
			// its place, so callers never get null.
			if (iconHandle > 0)
			{
				var icon = (Icon)Icon.FromHandle(shinfo.hIcon).Clone();
				User32.DestroyIcon(shinfo.hIcon);
				return icon;
			}
			else
			{	// Return default icon when no icon is available
				return SystemIcons.Warning;
			}
		}
	}
}
