/*
 * Names the three presentation modes the slideshow can be set to.
 */
#region

#endregion

namespace cyneVex.Tools.SlideShow.Model
{
    public enum SlideshowMode
    {
        PanAndZoom,

        SimpleFilled,

        SimpleFitted
    }
}
