/*
 * Base window for slideshow viewers that ties window behaviour to the user settings. FullScreen is
 * two-way bound to the window style and state through converters. Screensaver and monitor-power
 * blocking follows AvoidScreenSaverAndPower through WndProcHelper. The bottom-most option is
 * reapplied on resize, move, click, focus and activation. Size changes are passed to the main view
 * model as the displayable area, and mouse movement shows the cursor and controls through the
 * overridable ShowHideCursorAndControl and restarts the hide timer.
 */
using cyneVex.Tools.SlideShow.Helper;
using cyneVex.Tools.SlideShow.Properties;
using cyneVex.Tools.SlideShow.ViewModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using cyneVex.Tools.SlideShow.Converters;

namespace cyneVex.Tools.SlideShow.View
{
	public abstract class ViewerWindowBase : Window
	{
		public ViewerWindowBase()
		{
			// Any settings change reapplies size, bottom placement and screensaver blocking, not
			// just the changed one, until the window is closed.
			Settings.Default.PropertyChanged += AppSettings_PropertyChanged;
			// Settings.Default outlives the window, so without this unsubscription it would keep
			// the closed window alive and keep calling into it.
			this.Closed += (sender, e) => Settings.Default.PropertyChanged -= AppSettings_PropertyChanged;
			SetUnInterruptibleWindows();
			HandleFullScreen();
			// Full screen is a maximized window without border, and a maximized or restored window
			// writes the setting back. The style is bound first, so the border goes before the
			// window is maximized.
			this.SetBinding(WindowStyleProperty, new Binding("FullScreen") { Source = Settings.Default, Mode = BindingMode.TwoWay, Converter = new FullScreenToWindowStyle() });
			this.SetBinding(WindowStateProperty, new Binding("FullScreen") { Source = Settings.Default, Mode = BindingMode.TwoWay, Converter = new FullScreenToWindowState() });
			this.SizeChanged += this.Window_SizeChanged;
			this.MouseDown += this.Window_MouseDown;
			this.LocationChanged += this.Window_LocationChanged;
			this.KeyDown += this.Window_KeyDown;
			this.MouseMove += this.Window_MouseMove;
			this.GotFocus += this.Window_GotFocus;
			this.Activated += this.Window_Activated;
		}

		private void AppSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Null event args are harmless here because Window_SizeChanged only reads ActualWidth
			// and ActualHeight.
			this.Window_SizeChanged(sender, null);
			this.SetUnInterruptibleWindows();
			if (e.PropertyName == "FullScreen")
			{
				HandleFullScreen();
			}
		}

		/// <summary>
		/// FullScreen true gives Maximized and false gives Normal. It is called from the
		/// constructor and whenever the FullScreen setting changes.
		/// </summary>
		public void HandleFullScreen()
		{
			if(ViewModelLocator.MainStatic.AppSettings.FullScreen)
			{
				this.WindowState = WindowState.Maximized;
			}
			else
			{
				this.WindowState = WindowState.Normal;
			}
		}

		private void SetUnInterruptibleWindows()
		{
			if (Settings.Default.AvoidScreenSaverAndPower)
			{
				WndProcHelper.SetUnInterruptibleWindow(this);
			}
			else
			{
				WndProcHelper.SetInterruptibleWindow(this);
			}
		}

		private void SetBottomMostWindow()
		{
			// A bottom-most window is made unfocusable, and SetBottom is repeated on every event
			// that could bring it forward.
			if (Settings.Default.ViewerStayOnBottom)
			{
				this.Focusable = false;
				WndProcHelper.SetBottom(this);
			}
			else
			{
				this.Focusable = true;
			}
		}

		private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// tell the view model the new size of the displayable real estate
			ViewModelLocator.MainStatic.DisplayableRealEstateWidth = this.ActualWidth;
			ViewModelLocator.MainStatic.DisplayableRealEstateHeight = this.ActualHeight;
			this.SetBottomMostWindow();
		}



		private void Window_MouseDown(object sender, MouseButtonEventArgs e)
		{
			SetBottomMostWindow();
		}

		private void Window_LocationChanged(object sender, System.EventArgs e)
		{
			this.SetBottomMostWindow();
		}

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
			// Any key leaves full screen: converting false yields the same state and style that
			// FullScreen false would produce.
			this.WindowState = (WindowState)new FullScreenToWindowState().Convert(false, null, null, null);
			this.WindowStyle = (WindowStyle)new FullScreenToWindowStyle().Convert(false, null, null, null);
		}

		public DispatcherTimer StayBottomWindowTimer { get; protected set; }
		public DispatcherTimer HideCursorAndControlsTimer { get; protected set; }

		/// <summary>
		/// Last mouse position inside the window. MouseMove events at the same position are
		/// ignored, so they neither reshow the controls nor restart the timer.
		/// </summary>
		private Point PreviousCursorPosition { get; set; }

		private void Window_MouseMove(object sender, MouseEventArgs e)
		{
			var pos = e.GetPosition(this);
			if (pos != this.PreviousCursorPosition)
			{
				this.PreviousCursorPosition = pos;
				this.ShowHideCursorAndControl(true);
				this.HideCursorAndControlsTimer.Stop();
				this.HideCursorAndControlsTimer.Start();
			}

		}

		/// <summary>
		/// Does nothing here; ViewerHost overrides it to toggle the cursor and its buttons.
		/// </summary>
		protected virtual void ShowHideCursorAndControl(bool toShow)
		{
		}

		private void Window_GotFocus(object sender, RoutedEventArgs e)
		{
			this.SetBottomMostWindow();
		}

		private void Window_Activated(object sender, System.EventArgs e)
		{
			this.SetBottomMostWindow();
		}
    }
}
