using System.Windows.Controls;

namespace cyneVex.Tools.SlideShow.View.Control
{
    /// <summary>
    /// Base class for all image viewer controls.
    /// </summary>
    public class ViewerControlBase : UserControl
    {
    }
}
