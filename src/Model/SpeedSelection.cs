/*
 * Pairs a numeric speed with the text shown for it. ToString returns that text, so controls that
 * display items through ToString show the label instead of the type name.
 */
#region

using cyneVex.Tools.SlideShow.Properties;

#endregion

namespace cyneVex.Tools.SlideShow.Model
{
	public class SpeedSelection
    {
        #region Public Properties

		public int Speed { get; set; }

		public string DisplayValue { get; set; }

		#endregion

		#region Constructors and Destructors

		public SpeedSelection(int speed, string displayValue)
		{
			this.Speed = speed;
			this.DisplayValue = displayValue;
		}

		#endregion

		#region Public Methods and Operators

		public override string ToString()
        {
            return this.DisplayValue;
        }

		#endregion
	}
}
