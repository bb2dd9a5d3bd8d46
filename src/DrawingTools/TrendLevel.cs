/*
 * Declares a five-value text placement enum and a TrendLevel type that adds nothing to PriceLevel.
 */
using System.ComponentModel;

namespace NinjaTrader.NinjaScript.DrawingTools
{
	[TypeConverter("NinjaTrader.Custom.ResourceEnumConverter")]
	public enum TextPosition
	{
		BottomLeft = 0,
		BottomRight = 1,
		Center = 2,
		TopLeft = 3,
		TopRight = 4
	}

	public class TrendLevel : PriceLevel
	{
		public TrendLevel()
		{

		}
	}
}
