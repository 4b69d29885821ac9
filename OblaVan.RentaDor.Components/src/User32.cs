/*
 * Declares the Win32 SetWindowPos call and some of its constants for moving, sizing and reordering
 * a window by handle.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace OblaVan.RentaDor.Components
{
	public class User32
	{
		public User32()
		{
		}

		/// <summary>
		/// Flags are OR-ed into uFlags; SWP_NOSIZE ignores cx and cy, SWP_NOMOVE ignores X and Y.
		/// </summary>
		public const uint SWP_NOSIZE   = 0x0001;
		public const uint SWP_NOMOVE   = 0x0002;
		public const int  HWND_TOP     = 0;
		public const int  SWP_SHOWWINDOW = 0x0040;

		[DllImport("User32")]
		public static extern bool SetWindowPos(
			IntPtr hWnd,             // window handle
			IntPtr hWndInsertAfter,  // placement-order handle
			int X,                   // horizontal position
			int Y,                   // vertical position
			int cx,                  // width
			int cy,                  // height
			uint uFlags              // window-positioning options
			);
	}
}
