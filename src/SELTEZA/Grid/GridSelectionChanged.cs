namespace SELTEZA.Grid
{
	/// <summary>
	/// Raised by SELTEZAGrid after a click has changed or cleared its row selection.
	/// </summary>
	public delegate void GridSelectionChanged();
}
