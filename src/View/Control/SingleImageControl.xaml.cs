/*
 * Drives the on-screen controls for one image in the viewer window. On load it finds its host
 * window, subscribes to the host's hide-controls timer and to the view model's image-change event,
 * and starts the storyboard for the current slideshow mode. Play, pause and forward each restart
 * the host's hide timer before acting, and play and pause keep the view model's image update timer
 * in step with the storyboard's speed ratio. The storyboard is looked up by name on every call, so
 * each handler acts on the one matching the current mode. Another button opens Explorer with the
 * current image files selected.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using cyneVex.Tools.SlideShow.Model;
using cyneVex.Tools.SlideShow.ViewModel;
using System.Diagnostics;


namespace cyneVex.Tools.SlideShow.View.Control
{
    public partial class SingleImageControl : ViewerControlBase
    {
        public SingleImageControl()
        {
            this.InitializeComponent();
            // Window.GetWindow only finds the host once the control is placed in a window, so the
            // host setup waits for Loaded.
            this.Loaded += new System.Windows.RoutedEventHandler(SingleImageControl_Loaded);

        }

        /// <summary>
        /// Set in the Loaded handler and used by the button handlers to restart the host's hide
        /// timer.
        /// </summary>
        protected ViewerHost ParentWindow { get; set; }

        #region Event Handlers

        private void SingleImageControl_Loaded(object sender, RoutedEventArgs e)
        {
            ParentWindow = (ViewerHost)Window.GetWindow(this);

            ParentWindow.HideCursorAndControlsTimerTicked += new cyneVex.Tools.SlideShow.View.ViewerHost.HideCursorAndControlsTimerTickHandler(ParentWindow_HideCursorAndControlsTimerTicked);
            ViewModelLocator.MainStatic.AfterChangeCurrentViewerImage += new MainViewModel.ChangeCurrentViewerImageEventHandler(MainStatic_AfterChangeCurrentViewerImage);
            // The view model is reached through a static member, so removing the handler when the
            // host closes stops it from calling this control after its window is gone.
            ParentWindow.Closed += (s, args) => ViewModelLocator.MainStatic.AfterChangeCurrentViewerImage -= MainStatic_AfterChangeCurrentViewerImage;

            // When the control loads, the StoryboardAction is not invoked. Hence Kick off the active storyboard
            GetCurrentPlayingStoryboard().Begin();
            // SetSpeedRatio acts on the clock that Begin creates, so it has to follow Begin.
            GetCurrentPlayingStoryboard().SetSpeedRatio(ViewModelLocator.MainStatic.StoryboardSpeedRatio);
        }

        private void MainStatic_AfterChangeCurrentViewerImage(MainViewModel sender, ImageFileContainer imageSource)
        {
            // The triggers begin the new picture's storyboard at speed 1; run it at the chosen
            // pan and zoom speed, as PlayButton_Click does.
            GetCurrentPlayingStoryboard().SetSpeedRatio(ViewModelLocator.MainStatic.StoryboardSpeedRatio);
        }

        /// <summary>
        /// When toShow is false the buttons are collapsed, so they also give up their layout space.
        /// </summary>
        private void ParentWindow_HideCursorAndControlsTimerTicked(object sender, bool toShow)
        {
            PauseButton.Visibility = toShow ? Visibility.Visible : Visibility.Collapsed;
            PlayButton.Visibility = toShow ? Visibility.Visible : Visibility.Collapsed;
            ForwardButton.Visibility = toShow ? Visibility.Visible : Visibility.Collapsed;
        }

        #endregion Event Handlers

        /// <summary>
        /// Stopping and then starting the timer restarts its countdown, which keeps the controls
        /// visible for a full interval after a click.
        /// </summary>
        private void PlayButton_Click(object sender, RoutedEventArgs e)
        {
            // Restart the HideCursorAndControlsTimer
            ParentWindow.HideCursorAndControlsTimer.Stop();
            ParentWindow.HideCursorAndControlsTimer.Start();
            // Now resume image timer 
            Storyboard crntStoryboard = GetCurrentPlayingStoryboard();
            if (crntStoryboard != null)
            {
                ViewModelLocator.MainStatic.ResumeImageUpdateTimer();
                crntStoryboard.SetSpeedRatio(ViewModelLocator.MainStatic.StoryboardSpeedRatio);
            }
        }

        private void PauseButton_Click(object sender, RoutedEventArgs e)
        {
            ParentWindow.HideCursorAndControlsTimer.Stop();
            ParentWindow.HideCursorAndControlsTimer.Start();
            // 0 speed ratio not allowed in .Net.i.e the minimum value is 1e-09
            Storyboard crntStoryboard = GetCurrentPlayingStoryboard();
            if (crntStoryboard != null)
            {
                ViewModelLocator.MainStatic.PauseImageUpdateTimer();
                // A near-zero ratio freezes the pan and zoom while the clock keeps its position,
                // so Play can resume from the same point by restoring the chosen ratio.
                crntStoryboard.SetSpeedRatio(0.000000001);
            }
        }

        private void BackwardButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void ForwardButton_Click(object sender, RoutedEventArgs e)
        {
            ParentWindow.HideCursorAndControlsTimer.Stop();
            ParentWindow.HideCursorAndControlsTimer.Start();
            ViewModelLocator.MainStatic.AdvanceToNextImage();

        }

        /// <summary>
        /// The name is rebuilt from the current mode on each call. In PanAndZoom the view model's
        /// RandomNumber picks a numbered storyboard (RandomNumber 2 gives "KenBurnStoryboard2"),
        /// and both simple modes share one storyboard. The as cast yields null when the resource is
        /// not a Storyboard, which Play and Pause check for.
        /// </summary>
        private Storyboard GetCurrentPlayingStoryboard()
        {
            string crntStoryboardName = "";
            switch (ViewModelLocator.MainStatic.AppSettings.SelectedSlideshowMode)
            {
                case SlideshowMode.PanAndZoom:
                    crntStoryboardName = "KenBurnStoryboard" + ViewModelLocator.MainStatic.RandomNumber;
                    break;

                case SlideshowMode.SimpleFilled:
                case SlideshowMode.SimpleFitted:
                    crntStoryboardName = "SimpleSlideStoryboard";
                    break;
            }

            return this.Resources[crntStoryboardName] as Storyboard;
        }

        private void OpenImagesButton_Click(object sender, RoutedEventArgs e)
        {
            string[] imagePaths = null;
            string arg;

            // With a background image shown, Explorer is started twice, once for each file.
            // "/select," opens the folder with that file highlighted, and the quotes keep a path
            // with spaces together as one argument.
            if (ViewModelLocator.MainStatic.AppSettings.ShowBackgroundImage)
            {
                imagePaths = new string[2] { ViewModelLocator.MainStatic.CurrentViewerImage.ImageSourcePath,
                                       ViewModelLocator.MainStatic.CurrentBackgroundImage.ImageSourcePath};
                arg = "/select, \"" + imagePaths[0] + "\"";
                Process.Start("explorer.exe", arg);
                arg = "/select, \"" + imagePaths[1] + "\"";
                Process.Start("explorer.exe", arg);
        }
            else
            {
               imagePaths = new string[1] { ViewModelLocator.MainStatic.CurrentViewerImage.ImageSourcePath};
                arg = "/select, \"" + imagePaths[0] + "\"";
                Process.Start("explorer.exe", arg);
            }
            
        }
       
    }
}
