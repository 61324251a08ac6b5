using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace cyneVex.Tools.SlideShow.Helper
{
	public class WndProcHelper
	{
		/// <summary>
		/// HWND_BOTTOM places the window below all others in z-order.
		/// </summary>
		static readonly IntPtr HWND_BOTTOM = new IntPtr(1);

		const uint SWP_NOSIZE = 0x0001;
		const uint SWP_NOMOVE = 0x0002;
		const uint SWP_NOACTIVATE = 0x0010;
		const int WM_SYSCOMMAND = 0x0112;
		const int SC_SCREENSAVE = 0xF140;
		const int SC_MONITORPOWER = 0xF170;

		[DllImport("user32.dll", EntryPoint = "SetWindowPos")]
		private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy,
			uint uFlags);

		public static void SetBottom(Window window)
		{

			// Set Position
			IntPtr hWnd = new WindowInteropHelper(window).Handle;

			// Only the z-order changes; size, position and activation are left as they are.
			SetWindowPos(hWnd, HWND_BOTTOM,
				0, 0, 0, 0,
				SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE);
		}

		public static void SetUnInterruptibleWindow(Window window)
		{
			// The hook needs the HwndSource, which exists only after SourceInitialized, so the
			// work is deferred to that event. A window already shown has its source and gets the
			// hook at once; removing it first keeps a single hook however often this is called.
			var source = (PresentationSource.FromVisual(window) as HwndSource);
			if (source != null)
			{
				source.RemoveHook(Hook);
				source.AddHook(Hook);
				return;
			}
			window.SourceInitialized +=
				(sender, e) =>
				{
					var handle = (PresentationSource.FromVisual(window) as HwndSource);
					handle.AddHook(Hook);
				};
		}

		public static void SetInterruptibleWindow(Window window)
		{
			// SourceInitialized has already fired for a window already shown, so its hook is
			// removed at once.
			var source = (PresentationSource.FromVisual(window) as HwndSource);
			if (source != null)
			{
				source.RemoveHook(Hook);
				return;
			}
			window.SourceInitialized +=
				(sender, e) =>
				{
					var handle = (PresentationSource.FromVisual(window) as HwndSource);
					handle.RemoveHook(Hook);
				};
		}


		private static IntPtr Hook(
			IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{
			if (msg == WM_SYSCOMMAND)
			{
				// The low four bits of a WM_SYSCOMMAND command are used by the system, so they are
				// masked before comparing.
				long command = wParam.ToInt64() & 0xfff0;
				if (command == SC_SCREENSAVE || command == SC_MONITORPOWER)
				{
					// Marking these commands handled stops the screensaver and monitor power-off
					// while this window receives them.
					handled = true;
				}
			}

			return IntPtr.Zero;
		}
	}
}
