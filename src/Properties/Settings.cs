/*
 * Keeps the program's choices per user through ApplicationSettingsBase. Each property reads and
 * writes the base class's indexer under its own name. The DefaultSettingValue beside each property
 * gives the value used until something is saved, or again after Reset. Default hands out one
 * shared, synchronized instance. A separately created Settings reads the same saved store afresh,
 * which is how a saved value can be checked.
 */
using System.Collections.Specialized;
using System.Configuration;
using cyneVex.Tools.SlideShow.Model;

namespace cyneVex.Tools.SlideShow.Properties
{
    /// <summary>
    /// The user settings. Each is saved per user; the intervals are in seconds and the minimum
    /// picture size in bytes.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that access to its values is locked across threads;
        /// the field is set once, when the class is first used.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The picture timer's interval: the animation plus the delay before the next picture.
        /// It is derived, not stored.
        /// </summary>
        public int TotalInterval
        {
            // With the defaults, 10 + 2 gives 12. Both settings are read on every call, so a
            // change to either shows at once, whether saved or not.
            get { return this.KBAnimationSpeed + this.BackgroundImageDelay; }
        }

        /// <summary>
        /// The default is an empty string array in XML form, so a new user gets an empty
        /// collection, not null, and can add to it at once.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection ImageFoldersAndFiles
        {
            // The key must match the property name exactly, since the base class finds the setting
            // by it; a mismatch throws SettingsPropertyNotFoundException when accessed.
            get { return (StringCollection)this["ImageFoldersAndFiles"]; }
            set { this["ImageFoldersAndFiles"] = value; }
        }

        /// <summary>
        /// Each entry keeps its leading dot because FileHelper.TraverseDirectories compares entries
        /// with Path.GetExtension, which includes the dot; that comparison ignores case, so
        /// photo.JPG matches .jpg.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>.jpg</string>\r\n  <string>.jpeg</string>\r\n  <string>.png</string>\r\n  <string>.bmp</string>\r\n  <string>.gif</string>\r\n  <string>.tif</string>\r\n  <string>.tiff</string>\r\n</ArrayOfString>")]
        public StringCollection SearchFileExtensions
        {
            get { return (StringCollection)this["SearchFileExtensions"]; }
            set { this["SearchFileExtensions"] = value; }
        }

        /// <summary>
        /// The search keeps files whose length is at least this value, so 0 keeps every size; at
        /// 100 a 50-byte file would be dropped and a 200-byte one kept.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int MinPictureSize
        {
            get { return (int)this["MinPictureSize"]; }
            set { this["MinPictureSize"] = value; }
        }

        /// <summary>
        /// This is summed with BackgroundImageDelay into TotalInterval, so changing it also changes
        /// the picture timer's interval.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public int KBAnimationSpeed
        {
            get { return (int)this["KBAnimationSpeed"]; }
            set { this["KBAnimationSpeed"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public int KBAnimationInterval
        {
            get { return (int)this["KBAnimationInterval"]; }
            set { this["KBAnimationInterval"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("2")]
        public int BackgroundImageDelay
        {
            get { return (int)this["BackgroundImageDelay"]; }
            set { this["BackgroundImageDelay"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("30")]
        public int NumOfAnimation
        {
            get { return (int)this["NumOfAnimation"]; }
            set { this["NumOfAnimation"] = value; }
        }

        /// <summary>
        /// The default text is converted to the SlideshowMode member of that name, so it must stay
        /// a valid member name.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("PanAndZoom")]
        public SlideshowMode SelectedSlideshowMode
        {
            get { return (SlideshowMode)this["SelectedSlideshowMode"]; }
            set { this["SelectedSlideshowMode"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool IsRandomSlideShow
        {
            // Bool defaults are written as True or False, and the getter's cast unboxes, so the
            // stored value must be a bool, just as the int settings must hold an int.
            get { return (bool)this["IsRandomSlideShow"]; }
            set { this["IsRandomSlideShow"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool RepeatRandomImage
        {
            get { return (bool)this["RepeatRandomImage"]; }
            set { this["RepeatRandomImage"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool UseIntelligentImageSelection
        {
            get { return (bool)this["UseIntelligentImageSelection"]; }
            set { this["UseIntelligentImageSelection"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("5")]
        public int IntelligentImageSelectionDepth
        {
            get { return (int)this["IntelligentImageSelectionDepth"]; }
            set { this["IntelligentImageSelectionDepth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ShowBackgroundImage
        {
            get { return (bool)this["ShowBackgroundImage"]; }
            set { this["ShowBackgroundImage"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool RestartSlideshowAfterEnded
        {
            get { return (bool)this["RestartSlideshowAfterEnded"]; }
            set { this["RestartSlideshowAfterEnded"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool FullScreen
        {
            get { return (bool)this["FullScreen"]; }
            set { this["FullScreen"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ViewerStayOnBottom
        {
            get { return (bool)this["ViewerStayOnBottom"]; }
            set { this["ViewerStayOnBottom"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool AvoidScreenSaverAndPower
        {
            get { return (bool)this["AvoidScreenSaverAndPower"]; }
            set { this["AvoidScreenSaverAndPower"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("3")]
        public int AutoHideCursorAndControlsInSecs
        {
            get { return (int)this["AutoHideCursorAndControlsInSecs"]; }
            set { this["AutoHideCursorAndControlsInSecs"] = value; }
        }

        /// <summary>
        /// Reset brings this back to 0 like every other setting here, since each one declares a
        /// default.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int LaunchCount
        {
            get { return (int)this["LaunchCount"]; }
            set { this["LaunchCount"] = value; }
        }
    }
}
