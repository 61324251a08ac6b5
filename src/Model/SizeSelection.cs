namespace cyneVex.Tools.SlideShow.Model
{
	/// <summary>
	/// A minimum file size in bytes with the text shown for it in the list.
	/// </summary>
	public class SizeSelection : Selection<int>
	{
		public SizeSelection(int size, string displayValue)
			: base(size, displayValue)
		{
		}
	}
}
