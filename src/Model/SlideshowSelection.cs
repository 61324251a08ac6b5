namespace cyneVex.Tools.SlideShow.Model
{
	/// <summary>
	/// A slideshow mode with the text shown for it in the list.
	/// </summary>
	public class SlideshowSelection : Selection<SlideshowMode>
	{
		public SlideshowSelection(SlideshowMode mode, string displayValue)
			: base(mode, displayValue)
		{
		}
	}
}
