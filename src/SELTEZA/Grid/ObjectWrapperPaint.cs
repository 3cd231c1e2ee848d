using System.Drawing;

namespace SELTEZA.Grid
{
	/// <summary>
	/// Draws a cell itself instead of its display text.
	/// </summary>
	public delegate void ObjectWrapperPaint(ObjectWrapper wrap, Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush);
}
