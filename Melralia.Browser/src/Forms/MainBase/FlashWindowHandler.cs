/*
 * Flashes a window's caption and taskbar button through the Win32 FlashWindowEx call, filling its
 * FLASHWINFO structure in one of two preset ways.
 */
using System;
using System.Runtime.InteropServices;

namespace Melralia.Browser.Forms.MainBase
{
	/// <summary>
	/// FlashWindowHandler에 대한 요약 설명입니다.
	/// </summary>
	internal class FlashWindowHandler
	{

		public struct FLASHWINFO {



			public UInt32 cbSize;

			public IntPtr hwnd;

			public UInt32 dwFlags;

			public UInt32 uCount;

			public UInt32 dwTimeout;

		}

		public const UInt32 FLASHW_STOP = 0;

		public const UInt32 FLASHW_CAPTION = 0x00000001;

		public const UInt32 FLASHW_TRAY = 0x00000002;

		public const UInt32 FLASHW_ALL = 0x00000003;

		public const UInt32 FLASHW_TIMER = 0x00000004;

		public const UInt32 FLASHW_TIMERNOFG = 0x0000000C;

		[DllImport("user32.dll", EntryPoint = "FlashWindowEx")]

		private static extern int FlashWindowEx(ref FLASHWINFO pwfi);



		public static bool FlashWindowEx(IntPtr hWnd) {

            FLASHWINFO fInfo = new FLASHWINFO();



            // The native call requires cbSize to hold the structure's own byte size.
            fInfo.cbSize = Convert.ToUInt32(Marshal.SizeOf(fInfo));

            fInfo.hwnd = hWnd;

            // Caption and taskbar button flash until the window comes to the foreground, at the
            // default rate because dwTimeout is 0.
            fInfo.dwFlags = FLASHW_CAPTION | FLASHW_TRAY | FLASHW_TIMERNOFG;

            fInfo.uCount = UInt32.MaxValue;

            fInfo.dwTimeout = 0;



            // Returns true only when the native call returns zero.
            return (FlashWindowEx(ref fInfo) == 0);

		}



		public static void Flash(Boolean flashed, IntPtr hWnd) {

            FLASHWINFO fInfo = new FLASHWINFO();

            fInfo.cbSize = Convert.ToUInt32(Marshal.SizeOf(typeof(FLASHWINFO)));

            fInfo.hwnd = hWnd;

            // Passing true flashes caption and taskbar button ten times at 500 ms intervals;
            // passing false stops any flashing.
            fInfo.dwFlags = (flashed) ? FLASHW_ALL : FLASHW_STOP;

            fInfo.uCount = 10;

            fInfo.dwTimeout = 500;



            FlashWindowEx(ref fInfo);

		}



	}

}
