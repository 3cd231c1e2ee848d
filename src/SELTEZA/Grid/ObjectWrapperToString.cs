namespace SELTEZA.Grid
{
	/// <summary>
	/// Gives a cell's display or sorting text from the wrapped row object.
	/// </summary>
	public delegate string ObjectWrapperToString(ObjectWrapper wrap);
}
