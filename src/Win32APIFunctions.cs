/*
 * Declares native Windows functions and the structures they marshal, covering shell file
 * information and icons, drive type and free space, device-independent bitmaps, and loading or
 * freeing libraries; the class holds no state of its own.
 */
using System;
using System.Runtime.InteropServices;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class Win32APIFunctions
	{
		#region SHGetFileInfo
		/// <summary>
		/// Fills psfi with the icon, type name and display name for a path; cbSizeFileInfo should
		/// be the marshaled size of SHFILEINFO, and a returned hIcon must later be released with
		/// DestroyIcon.
		/// </summary>
		[DllImport("shell32.dll")]
		public static extern IntPtr SHGetFileInfo(string pszPath,
			uint dwFileAttributes,
			ref SHFILEINFO psfi,
			uint cbSizeFileInfo,
			uint uFlags);
		#endregion

		#region GetDriveType
		[DllImport("kernel32")]
		public static extern uint GetDriveType(string lpRootPathName);
		#endregion

		#region SHGetDiskFreeSpaceEx
		/// <summary>
		/// Free space for the caller can be lower than total free space when disk quotas apply.
		/// </summary>
		[DllImport("shell32.dll")]
		public static extern bool SHGetDiskFreeSpaceEx(
			string pszVolume, //String containing a disk volume.
			ref ulong pqwFreeCaller,//Byte value specifying the amount of free space available on the drive.
			ref ulong pqwTot, //Byte value specifying the total size of the drive in bytes.
			ref ulong pqwFree);//Byte value specifying the total number of free bytes on the drive pszVolume.

		#endregion

		#region RtlMoveMemory
		[DllImport("kernel32.dll")]
		private static extern bool RtlMoveMemory(IntPtr dest, IntPtr source, int dwcount);
		#endregion

		#region DestroyIcon
		[DllImport("user32.dll")]
		public static extern IntPtr DestroyIcon(IntPtr hIcon);
		#endregion

		#region CreateDIBSection
		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateDIBSection(
						IntPtr hdc,
						[In, MarshalAs(UnmanagedType.LPStruct)] BITMAPINFO pbmi,
						uint iUsage,
						out IntPtr ppvBits,
						IntPtr hSection,
						uint dwOffset
						);

		/// <summary>
		/// Passed by pointer through LPStruct; the fields follow the bitmap header order with one
		/// trailing colour entry, and biSize tells the API the header size.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public class BITMAPINFO
		{
			public Int32 biSize;
			public Int32 biWidth;
			public Int32 biHeight;
			public Int16 biPlanes;
			public Int16 biBitCount;
			public Int32 biCompression;
			public Int32 biSizeImage;
			public Int32 biXPelsPerMeter;
			public Int32 biYPelsPerMeter;
			public Int32 biClrUsed;
			public Int32 biClrImportant;
			public Int32 colors;
		}
		#endregion

		#region LoadLibrary
		/// <summary>
		/// SetLastError keeps the Windows error code for Marshal.GetLastWin32Error after a failure;
		/// a module loaded here stays mapped until FreeLibrary releases it.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern IntPtr LoadLibrary(IntPtr lpFileName);
		#endregion

		#region FreeLibrary
		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern bool FreeLibrary(IntPtr hModule);
		#endregion

		#region SHFILEINFO
		public struct SHFILEINFO
		{
			public IntPtr hIcon;
			public int iIcon;
			public uint dwAttributes;
			/// <summary>
			/// Fixed inline buffers of 260 and 80 characters match the native layout, so longer
			/// text is cut off.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName;
		};
		#endregion
	}
}
