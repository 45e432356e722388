using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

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

		/// <summary>
		/// Moves the form with the mouse until the left button is released. It stands in for the
		/// WM_SYSCOMMAND move where user32 is missing (Mono on Linux: the P/Invoke above throws
		/// DllNotFoundException). The cursor is polled, so it works whichever control holds the
		/// mouse capture.
		/// </summary>
		public static void DragFormWithMouse(Form form)
		{
			Point start = Cursor.Position;
			Point origin = form.Location;
			Timer timer = new Timer();
			timer.Interval = 15;
			timer.Tick += delegate
			{
				if (form.IsDisposed || (Control.MouseButtons & MouseButtons.Left) == 0)
				{
					timer.Stop();
					timer.Dispose();
					return;
				}
				Point now = Cursor.Position;
				form.Location = new Point(origin.X + now.X - start.X, origin.Y + now.Y - start.Y);
			};
			timer.Start();
		}
	}
}
