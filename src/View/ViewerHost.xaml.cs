/*
 * Hosts the slideshow viewer. On load it adds a SingleImageControl to the main panel, and when the
 * main view model reports that the slideshow has finished, it replaces the images with the
 * finished message. A dispatcher timer hides the cursor and the close, minimize and maximize
 * buttons after the configured number of seconds. Mouse movement in the base class and the button
 * handlers restart that timer, and each show or hide is passed on through
 * HideCursorAndControlsTimerTicked. Closing resets the view model if a search thread exists and
 * detaches the handlers.
 */
using cyneVex.Tools.SlideShow.Properties;
using cyneVex.Tools.SlideShow.View.Control;
using cyneVex.Tools.SlideShow.ViewModel;
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

namespace cyneVex.Tools.SlideShow.View
{
    /// <summary>
    /// Interaction logic for ViewerHost.xaml
    /// </summary>
    public partial class ViewerHost : ViewerWindowBase
    {
		#region Constructors and Destructors

		public ViewerHost()
        {
            this.InitializeComponent();
			
			// The view model outlives this window, so ViewerWindowBase_Closed removes this
			// subscription again.
			ViewModelLocator.MainStatic.SlideshowFinished += this.MainStatic_SlideshowFinished;
            this.Loaded += this.ViewerWindow_Loaded;
        }

        #endregion


        /// <summary>
        /// toShow is true when the cursor and buttons are being shown and false when they are being
        /// hidden.
        /// </summary>
        public delegate void HideCursorAndControlsTimerTickHandler(object sender, bool toShow);

        public event HideCursorAndControlsTimerTickHandler HideCursorAndControlsTimerTicked;



        private void ViewerWindow_Loaded(object sender, RoutedEventArgs e)
        {
            this.MainViewerControl.Children.Add(new SingleImageControl());
        }

        private void MainStatic_SlideshowFinished(object sender, EventArgs e)
        {
            // Clearing the background and hiding the image control leaves only the finished
            // message visible.
            this.Background = null;
            this.MainViewerControl.Visibility = Visibility.Collapsed;
            this.SlideshowFinishedTextMsg.Visibility = Visibility.Visible;
        }

        private void MainStatic_BeforeChangeCurrentViewerImage(
			MainViewModel sender, ImageSource imageSource)
        {
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
			// The interval is read from the setting once, here, so later changes to that setting
			// do not affect this timer. The button handlers and the base class's mouse handler
			// restart this timer, so they expect it to exist already.
			this.HideCursorAndControlsTimer = new DispatcherTimer
			{
				Interval = TimeSpan.FromSeconds(Settings.Default.AutoHideCursorAndControlsInSecs)
			};
			// The tick does not stop the timer, so while the mouse stays still, the hide and the
			// event repeat every interval.
			this.HideCursorAndControlsTimer.Tick +=
				(x, s) =>
				{
					this.ShowHideCursorAndControl(false);
				};
			this.HideCursorAndControlsTimer.Start();

		}

		private void ForwardButton_Click(object sender, RoutedEventArgs e)
		{
			// Stop followed by Start restarts the countdown, so the controls stay visible for a
			// full interval after the click.
			this.HideCursorAndControlsTimer.Stop();
			this.HideCursorAndControlsTimer.Start();
			ViewModelLocator.MainStatic.AdvanceToNextImage();
		}

		private void CloseButton_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		private void MinButton_Click(object sender, RoutedEventArgs e)
		{
			this.HideCursorAndControlsTimer.Stop();
			this.HideCursorAndControlsTimer.Start();
			// Only the setting changes here; the base class's bindings and settings handler turn
			// it into the window state and style.
			ViewModelLocator.MainStatic.AppSettings.FullScreen = false;
		}

		private void MaxButton_Click(object sender, RoutedEventArgs e)
		{
			this.HideCursorAndControlsTimer.Stop();
			this.HideCursorAndControlsTimer.Start();
			ViewModelLocator.MainStatic.AppSettings.FullScreen = true;
		}

		private void BackwardButton_Click(object sender, RoutedEventArgs e)
		{
		}

		protected override void ShowHideCursorAndControl(bool toShow)
		{
			if (toShow)
			{
				this.Cursor = System.Windows.Input.Cursors.Arrow;
			}
			else
			{
				this.Cursor = System.Windows.Input.Cursors.None;
			}
			this.CloseButton.Visibility = toShow ? Visibility.Visible : Visibility.Collapsed;
			this.MinButton.Visibility = toShow ? Visibility.Visible : Visibility.Collapsed;
			this.MaxButton.Visibility = toShow ? Visibility.Visible : Visibility.Collapsed;
			// Subscribers receive the same flag, so they can show or hide their own controls in
			// step with the cursor.
			HideCursorAndControlsTimerTicked?.Invoke(this,toShow);
		}

		private void ViewerWindowBase_Closed(object sender, EventArgs e)
		{
			// ResetState is called only when a search thread exists.
			if(ViewModelLocator.MainStatic.SearchThread != null)
			{
				ViewModelLocator.MainStatic.ResetState();
			}

			// A closed viewer neither hides controls nor shows the finished message any more, so
			// the view model and the dispatcher let go of it.
			ViewModelLocator.MainStatic.SlideshowFinished -= this.MainStatic_SlideshowFinished;
			this.HideCursorAndControlsTimer.Stop();
		}



	}
}
