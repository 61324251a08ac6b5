/*
 * Runs the slideshow. LoadImageList fills FilePlayList on a background thread from the selected
 * files and directories and blocks for up to about ten seconds until a first entry appears. It
 * then starts a DispatcherTimer whose ticks call UpdateUIImages, which raises
 * BeforeChangeCurrentViewerImage, takes a viewer image and an optional background image through
 * GetBestFitImage, and raises AfterChangeCurrentViewerImage. GetBestFitImage removes picked
 * entries, and once the list is empty the show either raises SlideshowFinished or resets and
 * reloads. Setting changes are saved at once and adjust the timer interval, the sequential
 * position or the list, and any change to the selection clears the play list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Threading;
using System.Windows;
using cyneVex.Tools.SlideShow.Properties;
using cyneVex.Tools.SlideShow.Utility;
using cyneVex.Tools.SlideShow.Model;
using cyneVex.Tools.SlideShow.Helper;
using cyneVex.Tools.SlideShow.Model.Collection;
using System.Threading;
using System.Windows.Media;


namespace cyneVex.Tools.SlideShow.ViewModel
{
    public class MainViewModel : BaseVM
    {
        /// <summary>
        /// Handlers get this view model and CurrentViewerImage as it is when the event is raised:
        /// the outgoing image for the Before event and the new one for the After event.
        /// </summary>
        public delegate void ChangeCurrentViewerImageEventHandler(MainViewModel sender, ImageFileContainer imageSource);
        public event ChangeCurrentViewerImageEventHandler BeforeChangeCurrentViewerImage;
        public event ChangeCurrentViewerImageEventHandler AfterChangeCurrentViewerImage;

        /// <summary>
        /// SlideshowStarted is raised only after LoadImageList finds entries; SlideshowFinished is
        /// raised only when an update finds the list empty and restarting is off.
        /// </summary>
        public event EventHandler SlideshowStarted;
        public event EventHandler SlideshowFinished;
        private ImageFileContainer currentViewerImage;
        private ImageFileContainer currentBackgroundImage;
        /// <summary>
        /// Storyboard choice for the view: a random 1 to NumOfAnimation in pan-and-zoom mode, set
        /// to 100 in the simple modes.
        /// </summary>
        private int randomNumber;
        private DispatcherTimer viewerImageUpdateTimer;
        private FileCollection filePlayList;
        private FileSystemObjectCollection<FileSystemObject> selectedFileSystemObjectPaths;
        /// <summary>
        /// Size of the display area, set from outside; while either dimension is zero or less,
        /// GetBestFitImage skips orientation matching.
        /// </summary>
        private double displayableRealEstateWidth;
        private double displayableRealEstateHeight;
        /// <summary>
        /// Index used for picks in fixed order; ResetState, selection changes, switching order mode
        /// and an out-of-range index all set it back to 0.
        /// </summary>
        private int sequentialPlayCount;

        public MainViewModel()
        {
            // Every setting change goes through Settings_PropertyChanged, which saves the settings
            // before reacting.
            Settings.Default.PropertyChanged += new PropertyChangedEventHandler(Settings_PropertyChanged);
            // The storyboard generator uses the default seed; the image generator is seeded with
            // LaunchCount, so the random picture order changes from launch to launch but repeats
            // for the same count.
            RandomStoryboardGenerator = new Random();
            RandomImageGenerator = new Random(AppSettings.LaunchCount);
            ViewerImageUpdateTimer = new DispatcherTimer();
            // The timer runs only while a slideshow is loaded: LoadImageList starts it and
            // ResetState stops it.
            ViewerImageUpdateTimer.Interval = new TimeSpan(0, 0, 0, Settings.Default.TotalInterval);
            ViewerImageUpdateTimer.Tick += new EventHandler(ViewerImageUpdateTimer_Tick);

            // Minimum-size options in bytes; the 0 entry is labelled None.
            this.AvailableMinFileSizes = new List<SizeSelection>();
            this.AvailableMinFileSizes.Add(new SizeSelection(0, "None"));
            this.AvailableMinFileSizes.Add(new SizeSelection(10000, "10 kB"));
            this.AvailableMinFileSizes.Add(new SizeSelection(50000, "50 kB"));
            this.AvailableMinFileSizes.Add(new SizeSelection(100000, "100 kB"));
            this.AvailableMinFileSizes.Add(new SizeSelection(200000, "200 kB"));
            this.AvailableMinFileSizes.Add(new SizeSelection(500000, "500 kB"));
            this.AvailableMinFileSizes.Add(new SizeSelection(800000, "800 kB"));

            this.AvailableMinFileSizes.Add(new SizeSelection(1000000, "1 MB"));
            this.AvailableMinFileSizes.Add(new SizeSelection(1500000, "1.5 MB"));
            this.AvailableMinFileSizes.Add(new SizeSelection(2000000, "2 MB"));
            this.AvailableMinFileSizes.Add(new SizeSelection(3000000, "3 MB"));
            this.AvailableMinFileSizes.Add(new SizeSelection(4000000, "4 MB"));
            this.AvailableMinFileSizes.Add(new SizeSelection(6000000, "6 MB"));
            this.AvailableMinFileSizes.Add(new SizeSelection(8000000, "8 MB"));

            this.AvailableMinFileSizes.Add(new SizeSelection(10000000, "10 MB"));

            // Speed options in seconds; from 60 up the labels show minutes.
            this.AvailableKBSpeeds = new List<SpeedSelection>();
            this.AvailableKBSpeeds.Add(new SpeedSelection(1, "1 second"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(2, "2 seconds"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(3, "3 seconds"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(4, "4 seconds"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(5, "5 seconds"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(7, "7 seconds"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(10, "10 seconds"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(15, "15 seconds"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(20, "20 seconds"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(25, "25 seconds"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(30, "30 seconds"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(35, "35 seconds"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(40, "40 seconds"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(45, "45 seconds"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(50, "50 seconds"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(55, "55 seconds"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(60, "1 minute"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(90, "1.5 minutes"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(120, "2 minutes"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(180, "3 minutes"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(300, "5 minutes"));
            this.AvailableKBSpeeds.Add(new SpeedSelection(600, "10 minutes"));

            // The chosen mode decides MainViewerStretchMode and whether UpdateUIImages keeps its
            // random storyboard number.
            this.AvailableSlideshowSelections = new List<SlideshowSelection>();
            this.AvailableSlideshowSelections.Add(new SlideshowSelection(SlideshowMode.PanAndZoom, "Pan & Zoom"));
            this.AvailableSlideshowSelections.Add(new SlideshowSelection(SlideshowMode.SimpleFitted, "Simple Fitted"));
            this.AvailableSlideshowSelections.Add(new SlideshowSelection(SlideshowMode.SimpleFilled, "Simple Filled"));
        }
        /// <summary>
        /// Stops the picture timer and the folder search and empties the play list so the next
        /// load starts over.
        /// SearchThread must already exist when this is called.
        /// </summary>
        public void ResetState()
        {
            // The timer stops first so that no tick picks from the list while it is cleared, and
            // the search is aborted so it can't refill the emptied list.
            ViewerImageUpdateTimer.Stop();
            SearchThread.Abort();
            FilePlayList.Clear();
            CurrentViewerImage = null;
            CurrentBackgroundImage = null;
            this.SequentialPlayCount = 0;
        }
        /// <summary>
        /// Settings persist on every change, with no separate save step; only the properties listed
        /// below need more work.
        /// </summary>
        private void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Settings.Default.Save();
            switch (e.PropertyName)
            {
                // Slide length comes from TotalInterval, which is read again whenever this delay
                // changes.
                case "BackgroundImageDelay":
                    ViewerImageUpdateTimer.Interval = new TimeSpan(0, 0, 0, Settings.Default.TotalInterval);
                    break;

                case "IsRandomSlideShow":
                    // Switching between random and fixed order makes fixed order start again at
                    // the first entry.
                    SequentialPlayCount = 0;
                    break;

                case "MinPictureSize":
                    // The current list was filtered with the old minimum size, so it is dropped
                    // and the next LoadImageList applies the new one; the null check skips this
                    // before any list exists.
                    if (FilePlayList != null)
                        ResetState();
                    break;

                case "KBAnimationSpeed":
                    ViewerImageUpdateTimer.Interval = new TimeSpan(0, 0, 0, Settings.Default.TotalInterval);
                    // StoryboardSpeedRatio is derived from this setting, so bindings are told to
                    // read it again.
                    OnPropertyChanged("StoryboardSpeedRatio");
                    break;

                case "SelectedSlideshowMode":
                    // MainViewerStretchMode is derived from the mode, so bindings read it again.
                    OnPropertyChanged("MainViewerStretchMode");
                    break;
            }
        }
        private void ViewerImageUpdateTimer_Tick(object sender, EventArgs e)
        {
            UpdateUIImages();
        }
        /// <summary>
        /// The setter notifies on every assignment, including the null from ResetState and a repeat
        /// of the same value.
        /// </summary>
        public ImageFileContainer CurrentViewerImage
        {
            get { return currentViewerImage; }
            set
            {
                currentViewerImage = value;
                OnPropertyChanged("CurrentViewerImage");
            }
        }
        public ImageFileContainer CurrentBackgroundImage
        {
            get { return currentBackgroundImage; }
            set
            {
                currentBackgroundImage = value;
                OnPropertyChanged("CurrentBackgroundImage");
            }
        }
        public DispatcherTimer ViewerImageUpdateTimer
        {
            get
            {
                return viewerImageUpdateTimer;
            }
            private set
            {
                viewerImageUpdateTimer = value;
            }
        }
        public int RandomNumber
        {
            get { return randomNumber; }
            set
            {
                randomNumber = value;
                OnPropertyChanged("RandomNumber");
            }
        }
        public FileCollection FilePlayList
        {
            get { return filePlayList; }
            set
            {
                filePlayList = value;
                OnPropertyChanged("FilePlayList");
            }
        }

        /// <summary>
        /// The setter hooks the new collection so that any add, remove or clear on it empties the
        /// play list and resets the position, and the next load then rebuilds from the current
        /// selection.
        /// </summary>
        public FileSystemObjectCollection<FileSystemObject> SelectedFileSystemObjectPaths
        {
            get { return selectedFileSystemObjectPaths; }
            set
            {
                selectedFileSystemObjectPaths = value;
                this.SelectedFileSystemObjectPaths.CollectionChanged += (sender, e) =>
                {
                    if (FilePlayList != null)
                    {
                        FilePlayList.Clear();
                        this.SequentialPlayCount = 0;
                    }
                };
                OnPropertyChanged("SelectedFileSystemObjectPaths");
            }
        }
        /// <summary>
        /// Raises no change notification; GetBestFitImage reads it, along with the height, for
        /// orientation matching.
        /// </summary>
        public double DisplayableRealEstateWidth
        {
            get { return displayableRealEstateWidth; }
            set { displayableRealEstateWidth = value; }
        }

        public double DisplayableRealEstateHeight
        {
            get { return displayableRealEstateHeight; }
            set { displayableRealEstateHeight = value; }
        }

        /// <summary>
        /// A plain property without notification, written by ResetState, the selection handler,
        /// settings changes and GetBestFitImage.
        /// </summary>
        public int SequentialPlayCount
        {
            get { return sequentialPlayCount; }
            set { sequentialPlayCount = value; }
        }

        /// <summary>
        /// Both values are converted to double so the ratio keeps its fraction: an interval of 10
        /// and a speed of 4 give 2.5, not 2, and a speed of 0 gives infinity rather than an
        /// exception.
        /// </summary>
        public Double StoryboardSpeedRatio
        {
            get { return Convert.ToDouble(AppSettings.KBAnimationInterval) / Convert.ToDouble(AppSettings.KBAnimationSpeed); }
        }

        /// <summary>
        /// Points at the shared Settings.Default instance, so bindings can reach settings through
        /// the view model.
        /// </summary>
        public cyneVex.Tools.SlideShow.Properties.Settings AppSettings
        {
            get { return cyneVex.Tools.SlideShow.Properties.Settings.Default; }
        }

        public View.ViewerHost ViewerWindow { get; set; }
        private ThreadStart ThreadStart { get; set; }
        /// <summary>
        /// Null until the first LoadImageList; ResetState and LoadImageList abort whatever thread
        /// it holds.
        /// </summary>
        public Thread SearchThread { get; private set; }
        private Random RandomStoryboardGenerator { get; set; }
        private Random RandomImageGenerator { get; set; }
        /// <summary>
        /// Starts a new search and blocks the calling thread until the play list has an entry or
        /// about ten seconds pass. It returns false if the list stays empty and true after starting
        /// the timer and showing the first slide. After a false return the search goes on, so
        /// entries can still arrive.
        /// </summary>
        public bool LoadImageList()
        {
            // Aborting the earlier search keeps it from adding to the list alongside the new one.
            if (SearchThread != null)
                SearchThread.Abort();

            // The list must exist before the poll below reads its Count.
            if (FilePlayList == null)
                FilePlayList = new FileCollection();

            ThreadStart = new ThreadStart(
                () =>
                {
                    if (FilePlayList == null)
                        FilePlayList = new FileCollection();

                    // Walks the selection in order: directories are searched with the minimum size
                    // and the extensions from settings, and single files are added as they are,
                    // without those filters.
                    foreach (FileSystemObject current in SelectedFileSystemObjectPaths)
                    {
                        // Only objects whose runtime type is exactly Directory are searched; every
                        // other object takes the file branch.
                        if (current.GetType().Equals(typeof(Directory)))
                        {
                            String[] extensions = AppSettings.SearchFileExtensions.Cast<String>().ToArray();
                            FileHelper.TraverseDirectories(current.Path, true, FilePlayList, AppSettings.MinPictureSize, extensions);
                        }
                        else
                        {
                            FilePlayList.Add(current as Model.File);
                        }
                    }
                }
            );
            SearchThread = new Thread(ThreadStart);
            // A background thread doesn't keep the process alive on exit, and the lower priority
            // leaves the UI thread ahead of the search.
            SearchThread.IsBackground = true;
            SearchThread.Priority = ThreadPriority.BelowNormal;
            SearchThread.Start();

            // Polls in 100 ms steps, and the break comes only once counter passes 100, so an empty
            // search waits 102 sleeps, about 10.2 seconds.
            int counter = 0;
            while (FilePlayList.Count == 0)
            {
                Thread.Sleep(100);
                if (counter > 100)
                    break;
                counter++;
            }
            // Nothing was found in time, so no event is raised and the timer isn't started.
            if (FilePlayList.Count == 0)
            {
                return (false);
            }
            if (this.SlideshowStarted != null)
                this.SlideshowStarted(this, null);
            // Updating right after starting the timer shows the first picture now rather than
            // after one full interval.
            ViewerImageUpdateTimer.Start();
            UpdateUIImages();
            return (true);
        }
        /// <summary>
        /// Does nothing when the event has no handlers.
        /// </summary>
        public void OnChangeCurrentViewerImage(ChangeCurrentViewerImageEventHandler eventHandler)
        {
            if (eventHandler != null)
            {
                eventHandler(this, this.CurrentViewerImage);
            }
        }
        /// <summary>
        /// Stop followed by Start restarts the countdown, so the newly picked picture stays for a
        /// full interval.
        /// </summary>
        public void AdvanceToNextImage()
        {
            ViewerImageUpdateTimer.Stop();
            ViewerImageUpdateTimer.Start();
            UpdateUIImages();
        }
        public void BackToPreviousImage()
        {
            ViewerImageUpdateTimer.Stop();
            ViewerImageUpdateTimer.Start();
            UpdateUIImages();
        }
        /// <summary>
        /// Disabling stops the timer; enabling it again starts a fresh full interval, not the rest
        /// of the paused one.
        /// </summary>
        public void PauseImageUpdateTimer()
        {
            ViewerImageUpdateTimer.IsEnabled = false;
        }
        public void ResumeImageUpdateTimer()
        {
            ViewerImageUpdateTimer.IsEnabled = true;
        }
        /// <summary>
        /// Runs on each tick and after manual steps, and the Before event is raised in every case.
        /// With entries it sets a storyboard number, picks the viewer and background images and
        /// raises the After event. With an empty list it leaves the images alone, skips the After
        /// event, and ends or restarts the show.
        /// </summary>
        private void UpdateUIImages()
        {
            OnChangeCurrentViewerImage(this.BeforeChangeCurrentViewerImage);
            if (FilePlayList != null && FilePlayList.Count > 0)
            {
                // The upper bound of Next is exclusive, so a NumOfAnimation of 4 yields 1 to 4.
                RandomNumber = RandomStoryboardGenerator.Next(1, Settings.Default.NumOfAnimation + 1);
                switch (ViewModelLocator.MainStatic.AppSettings.SelectedSlideshowMode)
                {
                    case SlideshowMode.SimpleFilled:
                    case SlideshowMode.SimpleFitted:
                        RandomNumber = 100;
                        break;
                    case SlideshowMode.PanAndZoom:
                        break;
                }

                // The viewer and the background are separate picks, each removing its entry unless
                // repeats are allowed, so one tick can use two entries. With one entry left, the
                // viewer takes it and the background gets an empty container, because index 0 is
                // out of range for the emptied list.
                CurrentViewerImage = GetBestFitImage();
                if (Settings.Default.ShowBackgroundImage)
                {
                    CurrentBackgroundImage = GetBestFitImage(true);
                }
                else
                {
                    CurrentBackgroundImage = null;
                }
            }
            else
            {
                // Reached when the list is empty at the start of the update, for example after
                // every entry has been shown and removed.
                if (!AppSettings.RestartSlideshowAfterEnded)
                {
                    if (this.SlideshowFinished != null)
                        this.SlideshowFinished(this, null);
                }
                else
                {
                    // The reload uses the same selection and again blocks for up to ten seconds.
                    // On success it calls this method once more; if it finds nothing, the timer
                    // stays stopped.
                    this.ResetState();
                    this.LoadImageList();
                }
                return;
            }
            OnChangeCurrentViewerImage(this.AfterChangeCurrentViewerImage);
        }
        private ImageFileContainer GetBestFitImage()
        {
            return (GetBestFitImage(false));
        }
        /// <summary>
        /// Picks an image, by random or fixed order. If the screen size is known, it then tries up
        /// to IntelligentImageSelectionDepth random picks to find one whose orientation matches the
        /// screen. Unless repeats are allowed in random mode, the entry of the image returned is
        /// removed.
        /// </summary>
        private ImageFileContainer GetBestFitImage(bool useIntelligentImageSelectionOverride)
        {
            // Random.Next(0, Count) yields 0 to Count - 1, and 0 for an empty list.
            Int32 playListIndex = Settings.Default.IsRandomSlideShow ? RandomImageGenerator.Next(0, this.FilePlayList.Count) : this.SequentialPlayCount;
            Int32 bestFitIndex = playListIndex;
            ImageFileContainer bestFitImage = new ImageFileContainer();
            // An index outside the list, as with an empty list, leaves the container without an
            // image and sends the fixed-order position back to 0.
            if (playListIndex < this.FilePlayList.Count && playListIndex > -1)
            {
                bestFitImage.ImageSource = FileHelper.GetImageSource(this.FilePlayList[playListIndex].Path);
                bestFitImage.ImageSourcePath = this.FilePlayList[playListIndex].Path;
            }
            else
            {
                SequentialPlayCount = 0;
            }
            if (Settings.Default.UseIntelligentImageSelection || useIntelligentImageSelectionOverride)
            {
                // Matching runs only in random order with a known, positive display size.
                if (Settings.Default.IsRandomSlideShow && this.DisplayableRealEstateWidth > 0 && this.DisplayableRealEstateHeight > 0)
                {
                    // Tries at most IntelligentImageSelectionDepth times and never more often than
                    // there are entries: a depth of 5 with 3 entries gives 3 tries, and the tries
                    // may hit the same index twice.
                    for (int i = 0; i < Settings.Default.IntelligentImageSelectionDepth && i < this.FilePlayList.Count; i++)
                    {
                        playListIndex = Settings.Default.IsRandomSlideShow ? RandomImageGenerator.Next(0, this.FilePlayList.Count) : this.SequentialPlayCount + i;
                        ImageSource imageSource = null;
                        if (playListIndex < this.FilePlayList.Count)
                        {
                            imageSource = FileHelper.GetImageSource(this.FilePlayList[playListIndex].Path);
                        }
                        else
                            break;
                        // Square images, a square display area and a failed load never match, so
                        // the first pick stays if no try fits. On a 1920x1080 area, the first
                        // wider-than-tall image tried replaces the first pick.
                        if (imageSource != null)
                        {
                            if (imageSource.Width > imageSource.Height && this.DisplayableRealEstateWidth > this.DisplayableRealEstateHeight)
                            {
                                bestFitImage.ImageSource = imageSource;
                                bestFitImage.ImageSourcePath = this.FilePlayList[playListIndex].Path;
                                bestFitIndex = playListIndex;
                                break;
                            }
                            else if (imageSource.Width < imageSource.Height && this.DisplayableRealEstateWidth < this.DisplayableRealEstateHeight)
                            {
                                bestFitImage.ImageSource = imageSource;
                                bestFitImage.ImageSourcePath = this.FilePlayList[playListIndex].Path;
                                bestFitIndex = playListIndex;
                                break;
                            }
                        }
                    }
                }
            }


            // Removes the entry chosen last. Entries stay only when repeats are allowed and the
            // order is random, so fixed order always removes.
            if ((bestFitIndex < this.FilePlayList.Count && bestFitIndex > -1) && (!Settings.Default.RepeatRandomImage || !Settings.Default.IsRandomSlideShow))
            {
                this.FilePlayList.RemoveAt(bestFitIndex);
                // Removing an entry moves the next one into this index, so in fixed order the
                // index stays and the next pick takes the next picture.
            }

            return bestFitImage;
        }

        /// <summary>
        /// Each path becomes a Directory or File entry if it exists on disk, and paths that are
        /// neither are skipped. Every Add fires the selection handler, which clears the play list.
        /// Any exception ends the loop without a trace and keeps the paths added before it.
        /// </summary>
        public void AddSelectedFileSystemObjectPaths(String[] filePaths)
        {
            try
            {
                foreach (String newPath in filePaths)
                {
                    if (System.IO.Directory.Exists(newPath))
                    {
                        this.SelectedFileSystemObjectPaths.Add(
                            new cyneVex.Tools.SlideShow.Model.Directory() { Path = newPath }
                            );
                    }
                    else if (System.IO.File.Exists(newPath))
                    {
                        this.SelectedFileSystemObjectPaths.Add(
                            new cyneVex.Tools.SlideShow.Model.File() { Path = newPath }
                            );
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Adds paths straight to the play list, with no existence check and without touching the
        /// selection, so nothing is cleared. A null FilePlayList throws on the first Add, which is
        /// caught, so nothing is added.
        /// </summary>
        public void AddFilePlayListPaths(String[] filePaths)
        {
            try
            {
                foreach (String newPath in filePaths)
                {
                        this.FilePlayList.Add(
                            new cyneVex.Tools.SlideShow.Model.File() { Path = newPath }
                            );
                }
            }
            catch { }
        }

        public List<SizeSelection> AvailableMinFileSizes { get; set; }
        public List<SpeedSelection> AvailableKBSpeeds { get; set; }
        public List<SlideshowSelection> AvailableSlideshowSelections { get; set; }
        /// <summary>
        /// Pan-and-zoom and fitted both use Uniform, filled uses UniformToFill, and any other mode
        /// value falls back to None.
        /// </summary>
        public System.Windows.Media.Stretch MainViewerStretchMode
        {
            get
            {
                Stretch returnValue = Stretch.None;
                switch (ViewModelLocator.MainStatic.AppSettings.SelectedSlideshowMode)
                {
                    case SlideshowMode.PanAndZoom:
                        returnValue = Stretch.Uniform;
                        break;
                    case SlideshowMode.SimpleFilled:
                        returnValue = Stretch.UniformToFill;
                        break;
                    case SlideshowMode.SimpleFitted:
                        returnValue = Stretch.Uniform;
                        break;
                }
                return (returnValue);
            }
        }
        /// <summary>
        /// Both formatted delays just add " seconds" to the raw setting value.
        /// </summary>
        public String SelectedFormattedBackgroundImageDelay
        {
            get
            {
                return (this.AppSettings.BackgroundImageDelay.ToString() + " seconds");
            }
        }
        public String SelectedFormattedKBAnimationSpeed
        {
            get
            {
                return (this.AppSettings.KBAnimationSpeed.ToString() + " seconds");
            }
        }
        public String SelectedFormattedMinPictureSize
        {
            get
            {
                // The setting is in bytes; the size options count 1000 bytes to the kB.
                return ((this.AppSettings.MinPictureSize / 1000).ToString() + " KB");
            }
        }
    }
}
