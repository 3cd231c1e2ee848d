/*
 * Holds the one font and the two left-aligned text layouts that grid cells draw and measure with;
 * the static constructor finishes both layouts before any member is used.
 */
using System.Drawing;

namespace SELTEZA.Histogram
{
	/// <summary>
	/// Font and text layouts shared by the grid cells.
	/// </summary>
	public class Util
	{
		public static Font FONT = new Font("Tahoma", 8);
		/// <summary>
		/// NoWrap with ellipsis trimming keeps long text on one line, cut short with an ellipsis.
		/// </summary>
		public static StringFormat STRING_FORMAT_LEFT = new StringFormat(StringFormatFlags.NoWrap);
		public static StringFormat STRING_FORMAT_LEFT_WRAP = new StringFormat();

		static Util()
		{
			STRING_FORMAT_LEFT.Alignment = StringAlignment.Near;
			STRING_FORMAT_LEFT.LineAlignment = StringAlignment.Center;
			STRING_FORMAT_LEFT.Trimming = StringTrimming.EllipsisCharacter;
			STRING_FORMAT_LEFT_WRAP.Alignment = StringAlignment.Near;
			STRING_FORMAT_LEFT_WRAP.LineAlignment = StringAlignment.Near;
			STRING_FORMAT_LEFT_WRAP.Trimming = StringTrimming.EllipsisWord;
		}
	}
}
