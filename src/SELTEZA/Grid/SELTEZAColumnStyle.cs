using System;
using System.Drawing;
using System.Windows.Forms;

namespace SELTEZA.Grid
{
	/// <summary>
	/// A read-only SELTEZAGrid column. Each cell holds an ObjectWrapper of the row's object; it is
	/// drawn by DelegatePaint when set, otherwise by the wrapper from DelegateToDisplayString (or
	/// DelegateToSortingString), and the view sorts on the wrapper's ToString. The Excel fields
	/// lay the column out in saveExcel.
	/// </summary>
	public class SELTEZAColumnStyle : DataGridColumnStyle
	{
		public bool fixedWidth;
		private int minWidth;
		public bool WrapCells;
		public int ExcelSubcols;
		public string[] ExcelSubcolLabels;
		public int ExcelColGapInFile;
		public int ExcelHeaderTitleHidden;
		public ObjectWrapperToString DelegateToDisplayString;
		public ObjectWrapperToString DelegateToSortingString;
		public ObjectWrapperToStringArray DelegateToSubcolArray;
		public ObjectWrapperPaint DelegatePaint;

		/// <summary>
		/// The width addColumn gives: a fixed-width column keeps it, the others get at least it
		/// when the grid shares out its width.
		/// </summary>
		public int MinWidth
		{
			get { return minWidth; }
			set { minWidth = value; Width = value; }
		}

		/// <summary>
		/// Fills the cell, then draws a square of the given colour inset by size at its left and
		/// the text beside it.
		/// </summary>
		public static void paintSquareText(Graphics g, Rectangle bounds, int size, Brush colour, string text, Brush backBrush, Brush foreBrush)
		{
			g.FillRectangle(backBrush, bounds);
			int side = Math.Max(Math.Min(bounds.Width, bounds.Height) - 2 * size, 1);
			Rectangle square = new Rectangle(bounds.X + size, bounds.Y + (bounds.Height - side) / 2, side, side);
			g.FillRectangle(colour, square);
			Rectangle rest = new Rectangle(square.Right + 2, bounds.Y, Math.Max(bounds.Right - square.Right - 2, 0), bounds.Height);
			g.DrawString(text, SELTEZA.Histogram.Util.FONT, foreBrush, rest, SELTEZA.Histogram.Util.STRING_FORMAT_LEFT);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			ObjectWrapper wrap = GetColumnValueAtRow(source, rowNum) as ObjectWrapper;
			if (wrap == null)
				g.FillRectangle(backBrush, bounds);
			else if (DelegatePaint != null)
				DelegatePaint(wrap, g, bounds, backBrush, foreBrush);
			else
				wrap.Paint(g, bounds, backBrush, foreBrush, alignToRight);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
		{
			Paint(g, bounds, source, rowNum, Brushes.White, Brushes.Black, alignToRight);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
		{
			Paint(g, bounds, source, rowNum, false);
		}

		protected override int GetMinimumHeight()
		{
			return SELTEZA.Histogram.Util.FONT.Height + 2;
		}

		protected override int GetPreferredHeight(Graphics g, object value)
		{
			return GetMinimumHeight();
		}

		protected override Size GetPreferredSize(Graphics g, object value)
		{
			Size size = g.MeasureString(value == null ? "" : value.ToString(), SELTEZA.Histogram.Util.FONT).ToSize();
			return new Size(size.Width + 4, size.Height + 2);
		}

		// The grid is read-only: cells are never edited.
		protected override void Abort(int rowNum)
		{
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			return true;
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
		{
		}
	}
}
