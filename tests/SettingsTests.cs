/*
 * Checks that a saved list of folders and files survives into a new Settings instance, and that
 * Reset brings back the empty default.
 */
using System.Collections.Specialized;
using System.Linq;
using cyneVex.Tools.SlideShow.Properties;
using Xunit;

namespace cyneVex.Tools.SlideShow.Tests
{
    /// <summary>
    /// The chosen folders and pictures that App.OnExit saves and App.OnStartup restores.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void SavedSelectionIsReadByFreshSettingsAndResetGivesAnEmptyList()
        {
            Settings.Default.ImageFoldersAndFiles = new StringCollection();
            Settings.Default.ImageFoldersAndFiles.AddRange(new[] { "/pictures/holiday", "/pictures/cat.jpg" });
            Settings.Default.Save();
            Assert.Equal(new[] { "/pictures/holiday", "/pictures/cat.jpg" }, new Settings().ImageFoldersAndFiles.Cast<string>());

            // Reset clears the stored values too, so the new instance reads the default and later
            // runs start empty.
            Settings.Default.Reset();
            Assert.Empty(new Settings().ImageFoldersAndFiles);
        }
    }
}
