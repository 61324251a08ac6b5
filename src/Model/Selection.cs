namespace cyneVex.Tools.SlideShow.Model
{
	/// <summary>
	/// Pairs a value with the text shown for it in a list, like SpeedSelection.
	/// </summary>
	public class Selection<TValue>
	{
		public TValue Value { get; set; }

		public string DisplayValue { get; set; }

		public Selection(TValue value, string displayValue)
		{
			this.Value = value;
			this.DisplayValue = displayValue;
		}

		public override string ToString()
		{
			// Lists without a template show the display text.
			return this.DisplayValue;
		}
	}
}
