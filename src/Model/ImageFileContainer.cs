/*
 * Pairs a loaded image with the path it came from, as two freely settable properties.
 */
#region

using System.Windows.Media;

#endregion

namespace cyneVex.Tools.SlideShow.Model
{
    public class ImageFileContainer
    {
        #region Public Properties

        public ImageSource ImageSource { get; set; }

        public string ImageSourcePath { get; set; }

        #endregion
    }
}
