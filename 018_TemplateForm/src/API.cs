using System;
using System.Runtime.InteropServices;

namespace TemplateForm
{
	/// <summary>
	/// Summary description for API.
	/// </summary>
	public class API
	{
		[DllImport("User32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern int SendMessage(IntPtr hwnd, int msg, int wParam, int lParam);
		[DllImport("user32.dll")]
		public static extern int ReleaseCapture();
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern int GetWindowLong(HandleRef hWnd, int nIndex);
		/// <summary>
		/// nIndex selects the slot, such as window styles. The previous slot value is returned.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SetWindowLong(HandleRef hWnd, int nIndex, int dwNewLong);
	}
}
